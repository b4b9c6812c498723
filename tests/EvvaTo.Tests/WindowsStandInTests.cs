/*
 * Checks two Windows Forms controls by driving them as a user would and reading back what they
 * show. The filename edit sits on a form next to a button, so it starts unfocused, and focus
 * changes are raised directly through Ui.Raise. The message box tests show a real modal box. A
 * Windows Forms timer, whose ticks run inside that box's own message loop, reads the box's layout
 * and clicks one button, after which Show returns the chosen result.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvvaTo.Tests
{
    public class FilenameEditTests
    {
        /// <summary>
        /// Long enough not to fit the 160-pixel-wide edit below, so the unfocused text must be
        /// shortened.
        /// </summary>
        const string LongPath = "/usr/share/doc/example/a/rather/long/path/to/the/data.dat";

        [Fact]
        public void ShowsTheShortenedPathUnfocusedTheFullPathFocusedAndTakesTheEditedText()
        {
            // Only the width matters to the checks, because the shortened text is measured against
            // the client width.
            var edit = new BRANELORFilenameEdit { Size = new Size(160, 20) };
            // The button takes the focus when the form shows.
            using (Ui.Host(new Button(), edit))
            {
                edit.Filename = LongPath;
                Assert.StartsWith("/usr/", edit.Text);
                // The shortened form keeps the root folder and the file name and replaces the
                // middle with "...", giving at least "/usr/.../data.dat" when nothing more fits.
                Assert.True(edit.Text.EndsWith(".../data.dat"), edit.Text);
                Assert.True(edit.Text.Length < LongPath.Length);
                Assert.True(TextRenderer.MeasureText(edit.Text, edit.Font).Width <= edit.ClientSize.Width, edit.Text);

                // Raised directly, since the button holds the real focus; once focused, the box
                // shows the full path for editing.
                Ui.Raise(edit, "OnGotFocus", EventArgs.Empty);
                Assert.Equal(LongPath, edit.Text);
                edit.Text = "/tmp/short.dat";
                // Losing focus takes the typed text as the new Filename.
                Ui.Raise(edit, "OnLostFocus", EventArgs.Empty);
                Assert.Equal("/tmp/short.dat", edit.Filename);
                // A path that fits stays whole.
                Assert.Equal("/tmp/short.dat", edit.Text);

                // A single name too long for the box has no middle to drop, so it is expected cut
                // at the end instead, starting with the name and without the leading slash.
                edit.Filename = "/" + new string('x', 60) + ".dat";
                Assert.EndsWith("...", edit.Text);
                Assert.StartsWith("xxx", edit.Text);
                // Wider, the box shows more of the path again.
                edit.Filename = LongPath;
                string narrow = edit.Text;
                // Resizing alone must redo the shortening, without Filename being set again.
                edit.Width = 300;
                Assert.True(edit.Text.Length > narrow.Length);
            }
        }
    }

    public class BranelorMessageBoxTests
    {
        /// <summary>
        /// Returns three values, all read in the tick while the box still shows: the result of
        /// Show, the visible buttons ordered left to right, and the box's client width.
        /// </summary>
        static (DialogResult, Button[], int) ShowAndClick(MessageBoxButtons buttons, string click)
        {
            Button[] visible = null;
            int width = 0;
            // Ticks run on the UI thread while the modal Show below is still pumping messages;
            // ticks that come before the box is open just return.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.OfType<BranelorMessageBox>().FirstOrDefault();
                if (box == null)
                    return;
                // Stopped before clicking, so that a later tick can't click again while the box
                // closes or the next call opens one.
                timer.Stop();
                // The box is disposed once Show returns, so its width is taken while it shows.
                width = box.ClientSize.Width;
                visible = box.Controls.OfType<Button>().Where(b => b.Visible).OrderBy(b => b.Left).ToArray();
                visible.First(b => b.Text == click).PerformClick();
            };
            timer.Start();
            var result = BranelorMessageBox.Show("Keep the settings of this measurement?", "Question", buttons);
            timer.Dispose();
            return (result, visible, width);
        }

        [Fact]
        public void OkShowsOneCentredButton()
        {
            var (result, buttons, width) = ShowAndClick(MessageBoxButtons.OK, "OK");
            Assert.Equal(DialogResult.OK, result);
            var ok = Assert.Single(buttons);
            // Centred to within a pixel: with a width of 300 and a 75-wide button at 112, 112 + 37
            // - 150 gives -1.
            Assert.InRange(ok.Left + ok.Width / 2 - width / 2, -1, 1);
        }

        [Fact]
        public void YesNoShowsTwoButtonsSideBySideAndReturnsTheChosenOne()
        {
            var (result, buttons, width) = ShowAndClick(MessageBoxButtons.YesNo, "No");
            Assert.Equal(DialogResult.No, result);
            Assert.Equal(new[] { "Yes", "No" }, buttons.Select(b => b.Text));
            Assert.Equal(buttons[0].Top, buttons[1].Top);
            // The step from one left edge to the next is the button width plus a 10-pixel gap.
            Assert.Equal(buttons[0].Width + 10, buttons[1].Left - buttons[0].Left);
            int middle = width / 2;
            // The pair sits centred: the space from the middle to the Yes button's right edge
            // equals, within a pixel, the space from the middle to the No button's left edge.
            Assert.InRange(middle - buttons[0].Right - (buttons[1].Left - middle), -1, 1);
        }

        [Fact]
        public void ThreeButtonsShowSideBySideInsideTheBox()
        {
            var (result, buttons, width) = ShowAndClick(MessageBoxButtons.YesNoCancel, "Cancel");
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal(new[] { "Yes", "No", "Cancel" }, buttons.Select(b => b.Text));
            Assert.Equal(buttons[0].Width + 10, buttons[1].Left - buttons[0].Left);
            Assert.Equal(buttons[0].Width + 10, buttons[2].Left - buttons[1].Left);
            // Three buttons with their gaps must still fit within the client width.
            Assert.True(buttons[0].Left >= 0 && buttons[2].Right <= width);
            // Hidden buttons are left out by ShowAndClick, so only the two shown are listed.
            Assert.Equal(new[] { "Retry", "Cancel" }, ShowAndClick(MessageBoxButtons.RetryCancel, "Retry").Item2.Select(b => b.Text));
            Assert.Equal(DialogResult.Ignore, ShowAndClick(MessageBoxButtons.AbortRetryIgnore, "Ignore").Item1);
        }
    }
}
