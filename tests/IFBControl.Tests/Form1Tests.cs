/*
 * Tests the board window against a board list held by a DevicesFile built from the text below,
 * from which the form lists boards, slots and images. Each test starts a fresh Form1, reads its
 * private controls by field name through reflection, and acts on them with PerformClick, Ui.Raise
 * or by setting the combo box's selected item. xUnit makes a new instance per test, so each test
 * gets its own file, disposed by the outer using block after the form. Text written to the file
 * later is picked up either by the Refresh button or, for boards added or removed, within the
 * polling window of WaitFor.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Branelor.Usb.Tests;
using EvvaTo.Tests;
using Xunit;

namespace IFBControl.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Five sections. A, B and D are listed at start, C only after the extra types are added,
        /// and the section with serial IT-4 is never expected in the list.
        /// </summary>
        const string Boards = @"
[a]
SerialNumber=IT-1
Name=Board A
ProductId=0xC544
BcdDevice=0x0310
Headstage0=2
Headstage0Active=1
Headstage1=0
Image0=IFB2_MEA2100_1_4
Image1=
Image2=IFB_RAW_0_1
SelectedImage=2
[b]
SerialNumber=IT-2
Name=Board B
ProductId=0xC541
BcdDevice=768
Headstage0=17
Headstage1=33
Headstage1Active=1
Image0=IFB_SCU_1_1
[c]
SerialNumber=IT-3
Name=Board C
ProductId=0xC542
HeadstageSlots=1
Headstage0=9
[d]
SerialNumber=IT-7
Name=Board D
ProductId=0xC546
Headstage0=2
ImageSlots=0
[wrong bcd]
SerialNumber=IT-4
ProductId=0xC541
BcdDevice=0x0200
";

        /// <summary>
        /// Built per test, since xUnit creates a new test class instance for each test.
        /// </summary>
        readonly DevicesFile file = new DevicesFile(Boards);

        /// <summary>
        /// Looks the field up on Form1 itself, since the controls are private instance fields.
        /// </summary>
        static T Field<T>(Form form, string name) =>
            (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        static ComboBox Boxes(Form form) => Field<ComboBox>(form, "cbDeviceList");

        static string[] Listed(Form form) => Boxes(form).Items.Cast<object>().Select(o => o.ToString()).ToArray();

        static RadioButton[] Images(Form form) => new[] { "rbMultibootImage1", "rbMultibootImage2", "rbMultibootImage3" }.Select(n => Field<RadioButton>(form, n)).ToArray();

        /// <summary>
        /// One entry per image button: "-" if hidden, otherwise its text with "*" when checked. For
        /// example, board A's selected third image reads "IFB_RAW_0_1*".
        /// </summary>
        static string[] Shown(Form form) => Images(form).Select(r => r.Visible ? r.Text + (r.Checked ? "*" : "") : "-").ToArray();

        /// <summary>
        /// Matches the serial at the end of the listed text, such as "Board B IT-2"; setting
        /// SelectedItem raises the selection change handlers just as a user's choice does.
        /// </summary>
        static void Select(Form form, string serial) =>
            Boxes(form).SelectedItem = Boxes(form).Items.Cast<object>().First(o => o.ToString().EndsWith(serial));

        static Form1 Start()
        {
            // Showing the form and then pumping messages lets its start-up work fill the lists
            // before a test reads them.
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void StartListsTheBoardsAndThreeLabelClicksAddTheExtraTypes()
        {
            using (file)
            using (var form = Start())
            {
                Assert.Equal(new[] { "Board A IT-1", "Board B IT-2", "Board D IT-7" }, Listed(form));
                Assert.Equal(0, Boxes(form).SelectedIndex);
                var label = Field<Label>(form, "label1");
                // Two clicks leave the list unchanged; only the third adds board C, listed between
                // B and D.
                Ui.Raise(label, "OnClick", EventArgs.Empty);
                Ui.Raise(label, "OnClick", EventArgs.Empty);
                Assert.Equal(3, Listed(form).Length);
                Ui.Raise(label, "OnClick", EventArgs.Empty);
                Assert.Equal(new[] { "Board A IT-1", "Board B IT-2", "Board C IT-3", "Board D IT-7" }, Listed(form));
                Assert.EndsWith(" - Version 1.0.0", form.Text);
            }
        }

        [Fact]
        public void SlotsShowNameAndStateAndAFailingSlotReadsUnknown()
        {
            using (file)
            using (var form = Start())
            {
                var first = Field<TextBox>(form, "tbHeadstage1");
                var second = Field<TextBox>(form, "tbHeadstage2");
                // Board A's slot 0 has id 2 and is active, so it reads by name on green. Slot 1
                // has id 0 and reads "none" on the control colour.
                Assert.Equal(("MEA2100", Color.LawnGreen), (first.Text, first.BackColor));
                Assert.Equal(("none", SystemColors.Control), (second.Text, second.BackColor));
                Select(form, "IT-2");
                // Board B's slot 0 (id 17) is not marked active and shows pink. Slot 1 is active
                // and has id 33, which is shown as the bare number.
                Assert.Equal(("W2100", Color.LightPink), (first.Text, first.BackColor));
                Assert.Equal(("33", Color.LawnGreen), (second.Text, second.BackColor));
                for (int i = 0; i < 3; i++)
                    Ui.Raise(Field<Label>(form, "label1"), "OnClick", EventArgs.Empty);
                // Board C can be selected only after the three clicks. Its section declares one
                // slot, so the second box reads "unknown".
                Select(form, "IT-3");
                Assert.Equal("CMOS-MEA5000", first.Text);
                Assert.Equal(("unknown", SystemColors.Control), (second.Text, second.BackColor));
            }
        }

        [Fact]
        public void ImagesShowTheirNamesAndClickingOneSelectsItOnTheBoard()
        {
            using (file)
            using (var form = Start())
            {
                // Named from BranelorUsbUpdate.ini without " (USB3.0)"; an unknown id stays raw.
                Assert.Equal(new[] { "MEA2100", "-", "IFB_RAW_0_1*" }, Shown(form));
                Assert.True(Field<Button>(form, "btRefresh").Enabled);

                // Chooses the first image before leaving the board; coming back to IT-1 shows that
                // choice kept.
                Images(form)[0].PerformClick();
                Select(form, "IT-7");
                // A board that can't report its images shows none, and no slots.
                Assert.Equal(new[] { "-", "-", "-" }, Shown(form));
                // Board D's section sets ImageSlots=0. With it, Refresh is disabled and the first
                // slot box is left blank rather than reading "none".
                Assert.False(Field<Button>(form, "btRefresh").Enabled);
                Assert.Equal("", Field<TextBox>(form, "tbHeadstage1").Text);
                Select(form, "IT-1");
                Assert.Equal(new[] { "MEA2100*", "-", "IFB_RAW_0_1" }, Shown(form));
            }
        }

        [Fact]
        public void RefreshRescansTheSlots()
        {
            using (file)
            using (var form = Start())
            {
                // Makes board A's slot 1 active with id 4 and renames the board; Refresh is
                // expected to reread both the slots and the listed name.
                file.Write(Boards.Replace("Headstage1=0", "Headstage1=4\nHeadstage1Active=1").Replace("Board A", "Board A2"));
                Field<Button>(form, "btRefresh").PerformClick();
                Assert.Equal("Multiwell-MEA", Field<TextBox>(form, "tbHeadstage2").Text);
                Assert.Equal("Board A2 IT-1", Listed(form)[0]);
            }
        }

        [Fact]
        public void BoardsAddedToOrRemovedFromTheBusAppearAndDisappear()
        {
            using (file)
            using (var form = Start())
            {
                // Adds a board with serial IT-5 and clicks nothing; the form must notice the
                // change on its own, so WaitFor polls.
                file.Write(Boards.Replace("[d]", "[e]\nSerialNumber=IT-5\nName=Board D\nProductId=0xC550\n[d]"));
                WaitFor(() => Listed(form).Length == 4);
                // IT-5 is listed third, ahead of IT-7, and both are named "Board D".
                Assert.Equal("Board D IT-5", Listed(form)[2]);
                // Written from the original text, so IT-5 is gone again and board A's serial
                // becomes IT-6 with Bus=2. Neither IT-1 nor IT-6 is expected in the list.
                file.Write(Boards.Replace("SerialNumber=IT-1", "SerialNumber=IT-6\nBus=2"));
                WaitFor(() => Listed(form).Length == 2);
                Assert.Equal(new[] { "Board B IT-2", "Board D IT-7" }, Listed(form));
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            using (file)
            using (var form = Start())
            {
                Field<Button>(form, "btnExit").PerformClick();
                // After Exit the window is no longer visible; the using block still disposes the
                // form.
                Assert.False(form.Visible);
            }
        }

        /// <summary>
        /// Pumps the message loop for up to five seconds so timers and events on the UI thread can
        /// run, then asserts once more so a timeout fails the test.
        /// </summary>
        static void WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
                Application.DoEvents();
            Assert.True(condition());
        }
    }
}
