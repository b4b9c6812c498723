/*
 * Builds one window that shows each EvvaTo control: a fader with tick labels in thousands, a knob,
 * an LED toggled by a button, a file name edit, a numeric up-down and a list of recent files. The
 * recent-file list is loaded once at start. The Remember button inserts the current file name and
 * rebinds the list box. The Ask button shows a yes/no message box and writes the answer into a
 * label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvaTo.Example
{
    /// <summary>
    /// Each EvvaTo control once.
    /// </summary>
    public class ExampleForm : Form
    {
        private readonly RecentFileList recentFiles = new RecentFileList();

        public ExampleForm()
        {
            Text = "EvvaTo example";
            ClientSize = new Size(420, 300);

            var fader = new AVFader { Location = new Point(10, 10), Size = new Size(56, 200), Maximum = 10000, MaxRange = 10000, TickFrequency = 1000 };
            // Labels each tick with the value in thousands, so 7000 shows as 7 and the range
            // 0..10000 reads 0..10, with a tick every 1000.
            fader.CustomTickLabel += (object sender, double value, ref bool major) => (value / 1000).ToString("0");
            var knob = new KnobCtl { Location = new Point(80, 10), Size = new Size(120, 110), TextBoxVisible = true };
            var led = new BRANELORControlLED { Location = new Point(220, 14), Size = new Size(16, 16) };
            var ledButton = new Button { Location = new Point(245, 10), Size = new Size(90, 23), Text = "LED on/off" };
            ledButton.Click += (s, e) => led.On = !led.On;
            var fileName = new BRANELORFilenameEdit { Location = new Point(80, 140), Size = new Size(330, 20) };
            // A Minimum of -100 lets the up-down go below zero.
            var upDown = new BRANELORNumericUpDown { Location = new Point(80, 170), Size = new Size(80, 20), Minimum = -100 };
            var recent = new ListBox { Location = new Point(250, 170), Size = new Size(160, 60) };
            var remember = new Button { Location = new Point(80, 200), Size = new Size(160, 23), Text = "Remember file name" };
            var ask = new Button { Location = new Point(80, 230), Size = new Size(160, 23), Text = "Ask Yes or No" };
            var answer = new Label { Location = new Point(250, 240), AutoSize = true };

            recentFiles.Load();
            // The list box gets an array, and the Remember handler below sets DataSource again
            // after each insert so that the new entry appears.
            recent.DataSource = recentFiles.Items.ToArray();
            fileName.Filename = "/usr/share/doc/example/a/rather/long/path/to/the/measurement-2026-12-13.dat";
            remember.Click += (s, e) =>
            {
                recentFiles.Insert(fileName.Filename);
                recent.DataSource = recentFiles.Items.ToArray();
            };
            // Shows the dialog with this form as its owner and puts the text of the returned
            // result into the label.
            ask.Click += (s, e) => answer.Text = BranelorMessageBox.Show(this, "Keep the settings?", "EvvaTo", MessageBoxButtons.YesNo).ToString();

            Controls.AddRange(new Control[] { fader, knob, led, ledButton, fileName, upDown, recent, remember, ask, answer });
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
