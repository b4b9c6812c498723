/*
 * Tests the pump window against two pumps described by a DevicesFile, reading its private controls
 * and its pump object through reflection. Each test instance makes a random prefix for the serial
 * numbers, so the Settings sections written to the shared ini file named by Paths don't meet those
 * of other tests or runs. The assertions show three scales for a speed. A text box holds the fader
 * value / 1000, the fader value is saved as LastSpeed, and the motor gets the fader value /
 * SpeedUnit, negated on some channels. Every test ends in Quit inside finally, and xUnit then
 * calls Dispose, which releases the file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Branelor.Usb;
using Branelor.Usb.Tests;
using EvvaTo;
using EvvaTo.Tests;
using Xunit;

namespace PPS5.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>Two pumps whose serial numbers start with the test's own prefix.</summary>
        static string Pumps(string p) => $@"
[one]
SerialNumber={p}1
ProductId=50187
Type=BRANELOR_PPS5_DEVICE
Motor1_0_MaxSpeed=5000
Motor1_0_SpeedUnit=10
Motor2_0_MaxSpeed=2500
Motor2_0_SpeedUnit=10
Motor2_1_MaxSpeed=2500
Motor2_1_SpeedUnit=10
Motor2_1_Speed=-1200
Motor2_1_Output=1
Motor2_1_Rotation=1
Motor3_0_MaxSpeed=2500
Motor3_0_SpeedUnit=10
Motor3_1_MaxSpeed=2500
Motor3_1_SpeedUnit=10
PumpMode4=4
[two]
SerialNumber={p}2
ProductId=50185
Type=BRANELOR_PPS5_DEVICE
Motor1_0_MaxSpeed=3000
Motor2_0_MaxSpeed=3000
Motor2_1_MaxSpeed=3000
Motor3_0_MaxSpeed=3000
Motor3_1_MaxSpeed=3000
";

        /// <summary>
        /// Per instance: xUnit builds a new instance for each test and calls Dispose after it.
        /// </summary>
        readonly DevicesFile file;
        readonly string prefix;

        public MainFormTests()
        {
            // "T" plus six hex digits of a new Guid and a dash, for example "Tab12cd-", which
            // makes the pumps "Tab12cd-1" and "Tab12cd-2".
            prefix = "T" + Guid.NewGuid().ToString("N").Substring(0, 6) + "-";
            file = new DevicesFile(Pumps(prefix));
        }

        public void Dispose() => file.Dispose();

        /// <summary>
        /// Reads a private instance field by name from the object's own runtime type.
        /// </summary>
        static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// The motor control of the pump object the form holds; tests read speeds and outputs back
        /// from it by three indices, such as (0, 1, 0) for channel A.
        /// </summary>
        static CBranelorBus_MotorControlNet Motors(MainForm form) => Field<CPPSDeviceNet>(form, "PPS").BranelorBus_MotorControl;

        static ComboBox Pumps(MainForm form) => Field<ComboBox>(form, "cbSerialNumbers");

        /// <summary>
        /// Matches the full serial text exactly. The selection change makes the form connect its
        /// pump object to that pump.
        /// </summary>
        static void Choose(MainForm form, string serial) =>
            Pumps(form).SelectedItem = Pumps(form).Items.Cast<object>().First(o => o.ToString() == serial);

        static MainForm Start()
        {
            var form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Ends the program as the process exit would: closes the window and lets go of the pump.</summary>
        static void Quit(MainForm form)
        {
            form.Close();
            Field<CPPSDeviceNet>(form, "PPS").Dispose();
            form.Dispose();
        }

        static void Enter(TextBox box, string text)
        {
            box.Text = text;
            // A carriage-return key press stands for Enter, which takes the typed speed.
            Ui.Raise(box, "OnKeyPress", new KeyPressEventArgs('\r'));
        }

        /// <summary>Runs open, closing the modal window it shows; returns that window's texts.</summary>
        static string CloseDialog(Action open)
        {
            string seen = null;
            // Ticks run inside the modal loop that open starts; the first modal form found is read
            // and closed, and the timer stops so no later dialog is touched.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                timer.Stop();
                // Private string fields are joined as well, so a text the dialog keeps in a field
                // counts as shown even if no control's Text holds it.
                var fields = dialog.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(dialog));
                seen = string.Join("|", new[] { dialog.Text }.Concat(dialog.Controls.Cast<Control>().Select(c => c.Text)).Concat(fields));
                dialog.Close();
            };
            timer.Start();
            open();
            timer.Dispose();
            // Stays null when open returns before a modal form is seen.
            return seen;
        }

        [Fact]
        public void StartConnectsTheFirstPumpAndShowsItsChannels()
        {
            var settings = Paths.GetCommonApplicationDataIniFileName();
            // Appends a settings section for the first pump. Its fader value 2500 for channel A
            // shows as "2.5", and 700 for B3 shows as "0.7".
            File.AppendAllText(settings, $"\n[Settings{prefix}1]\nLastSpeed_0_0 = 2500\nLastSpeed_1_3 = 700\n");
            var form = Start();
            try
            {
                // Both pumps from the file are listed in order, and the first is chosen and
                // connected, with the LED on.
                Assert.Equal(new[] { prefix + "1", prefix + "2" }, Pumps(form).Items.Cast<object>().Select(o => o.ToString()));
                Assert.Equal(0, Pumps(form).SelectedIndex);
                Assert.True(Field<BRANELORControlLED>(form, "branelorControlLED1").On);
                var single = Field<AVFader>(form, "avFaderA");
                // 50000 is the first pump's Motor1_0_MaxSpeed of 5000 times its SpeedUnit of 10,
                // used as both Maximum and MaxRange.
                Assert.Equal((50000.0, 50000.0, 1000, 10), (single.Maximum, single.MaxRange, single.TickFrequency, single.MinorTicks));
                // Multi channel 2 runs (bus address 2, motor 1, reversed): On, 12 ml/min.
                Assert.True(Field<CheckBox>(form, "cbOnB2").Checked);
                // Comes from Motor2_1_Speed=-1200: 1200 × SpeedUnit 10 = 12000, which shows as
                // 12000 / 1000 = "12.0".
                Assert.Equal("12.0", Field<TextBox>(form, "tbSpeedB2").Text);
                Assert.False(Field<CheckBox>(form, "cbOnA").Checked);
                Assert.Equal("2.5", Field<TextBox>(form, "tbSpeedA").Text);
                Assert.Equal("0.7", Field<TextBox>(form, "tbSpeedB3").Text);
                // B0 has no saved speed and no Speed key, so it reads zero.
                Assert.Equal("0.0", Field<TextBox>(form, "tbSpeedB0").Text);
            }
            finally { Quit(form); }
        }

        [Fact]
        public void WithoutAPumpTheSingleFaderSpansTheRangeOfTheMultiFaders()
        {
            // An empty file leaves no pump to connect to.
            file.Write("");
            var form = Start();
            try
            {
                Assert.False(Field<BRANELORControlLED>(form, "branelorControlLED1").On);
                foreach (var name in new[] { "avFaderA", "avFaderB0" })
                {
                    var fader = Field<AVFader>(form, name);
                    // Dragging from y 300 to far above the top pins each fader at its maximum.
                    // Both reach 10000, so without a pump the single fader's range matches the
                    // multi fader's.
                    Ui.Mouse(fader, "OnMouseDown", 20, 300);
                    Ui.Mouse(fader, "OnMouseMove", 20, -2000);
                    Assert.Equal(10000, fader.Value);
                }
            }
            finally { Quit(form); }
        }

        [Fact]
        public void TypedSpeedsRunAndStopAndLeavingSendsOnlyToARunningChannel()
        {
            var form = Start();
            try
            {
                var motors = Motors(form);
                Enter(Field<TextBox>(form, "tbSpeedA"), "3.5");
                Assert.True(Field<CheckBox>(form, "cbOnA").Checked);
                // 3.5 gives a fader value of 3500, sent as 3500 / SpeedUnit 10 = 350; the current
                // speed is expected to match the set speed.
                Assert.Equal((350, true, 350), (motors.GetMCSpeed(0, 1, 0), motors.GetMCOutputOnOff(0, 1, 0), motors.GetMCCurrentSpeed(0, 1, 0)));
                Enter(Field<TextBox>(form, "tbSpeedA"), "0");
                // A speed of zero also switches the channel off.
                Assert.False(Field<CheckBox>(form, "cbOnA").Checked);
                Assert.Equal((0, false), (motors.GetMCSpeed(0, 1, 0), motors.GetMCOutputOnOff(0, 1, 0)));

                var idle = Field<TextBox>(form, "tbSpeedB0");
                idle.Text = "4";
                Ui.Raise(idle, "OnLeave", EventArgs.Empty);
                // Leaving the box moves the fader (4 → 4000) but sends nothing, since this channel
                // is off, so the motor read at (0, 3, 1) keeps 0.
                Assert.Equal(4000, Field<AVFader>(form, "avFaderB0").Value);
                Assert.Equal(0, motors.GetMCSpeed(0, 3, 1));
                var running = Field<TextBox>(form, "tbSpeedB2");
                running.Text = "5";
                Ui.Raise(running, "OnLeave", EventArgs.Empty);
                // This channel is on, so leaving sends 5000 / 10 = 500, negated as for its
                // reversed motor.
                Assert.Equal(-500, motors.GetMCSpeed(0, 2, 1));
                // Above the fader's maximum the speed is limited to it.
                Enter(running, "99");
                // The limit is Motor2_1_MaxSpeed 2500 × 10 = 25000, shown as "25.0" and sent as
                // -2500.
                Assert.Equal("25.0", running.Text);
                Assert.Equal(-2500, motors.GetMCSpeed(0, 2, 1));
            }
            finally { Quit(form); }
        }

        [Fact]
        public void AReleasedFaderRunsItsChannelAtValueOverSpeedUnit()
        {
            var form = Start();
            try
            {
                var fader = Field<AVFader>(form, "avFaderB0");
                // Value is set directly, and then only the release is raised; 8000 / SpeedUnit 10
                // gives the 800 sent, negated for this channel.
                fader.Value = 8000;
                Ui.Mouse(fader, "OnMouseUp", 5, 5);
                Assert.True(Field<CheckBox>(form, "cbOnB0").Checked);
                Assert.Equal("8.0", Field<TextBox>(form, "tbSpeedB0").Text);
                Assert.Equal((-800, true), (Motors(form).GetMCSpeed(0, 3, 1), Motors(form).GetMCOutputOnOff(0, 3, 1)));
            }
            finally { Quit(form); }
        }

        [Fact]
        public void OnOffSwitchesAndFastRunsAtMaxSpeedWhileHeld()
        {
            var form = Start();
            try
            {
                var motors = Motors(form);
                Field<AVFader>(form, "avFaderA").Value = 2000;
                var on = Field<CheckBox>(form, "cbOnA");
                Ui.Raise(on, "OnClick", EventArgs.Empty);
                // Clicking On sends the fader value 2000 / 10 = 200 and turns the output on.
                Assert.Equal((200, true), (motors.GetMCSpeed(0, 1, 0), motors.GetMCOutputOnOff(0, 1, 0)));
                var fast = Field<Button>(form, "btFastA");
                Ui.Mouse(fast, "OnMouseDown", 5, 5);
                // While held, Fast sends Motor1_0_MaxSpeed of 5000; release goes back to the
                // fader's 200.
                Assert.Equal(5000, motors.GetMCSpeed(0, 1, 0));
                Ui.Mouse(fast, "OnMouseUp", 5, 5);
                Assert.Equal(200, motors.GetMCSpeed(0, 1, 0));
                Ui.Raise(on, "OnClick", EventArgs.Empty);
                Assert.Equal((0, false), (motors.GetMCSpeed(0, 1, 0), motors.GetMCOutputOnOff(0, 1, 0)));
                // Fast runs a channel that is off, which stops again on release.
                var fastMulti = Field<Button>(form, "btFastB3");
                Ui.Mouse(fastMulti, "OnMouseDown", 5, 5);
                // -2500 is Motor2_0_MaxSpeed of 2500, with the sign this channel's motor runs
                // with.
                Assert.Equal((-2500, true), (motors.GetMCSpeed(0, 2, 0), motors.GetMCOutputOnOff(0, 2, 0)));
                Ui.Mouse(fastMulti, "OnMouseUp", 5, 5);
                Assert.Equal((0, false), (motors.GetMCSpeed(0, 2, 0), motors.GetMCOutputOnOff(0, 2, 0)));
            }
            finally { Quit(form); }
        }

        [Fact]
        public void DigInWritesThePumpModeOnFx2LpAndIsDisabledOnFx2()
        {
            var form = Start();
            try
            {
                var digInA = Field<CheckBox>(form, "cbDigInA");
                var digInB0 = Field<CheckBox>(form, "cbDigInB0");
                // The first pump's section sets PumpMode4=4, and the A box reads checked and
                // enabled at start.
                Assert.True(digInA.Checked && digInA.Enabled);
                Assert.False(digInB0.Checked);
                digInA.Checked = false;
                digInB0.Checked = true;
                // A separate function object on the same pump object reads the modes back.
                // Unchecking A set mode 4 to continuous, and checking B0 set mode 0 to profile.
                var modes = new CPPS_FunctionNet(Field<CPPSDeviceNet>(form, "PPS"));
                Assert.Equal(PP_Pump_Mode_Type_EnumNet.PP_PUMP_MODE_TYPE_CONTINUOUS, modes.GetPumpModeType(4));
                Assert.Equal(PP_Pump_Mode_Type_EnumNet.PP_PUMP_MODE_TYPE_PROFILE, modes.GetPumpModeType(0));

                Choose(form, prefix + "2");
                // On the second pump, the box is disabled and unchecked; returning to the first
                // shows the states written above again.
                Assert.False(digInA.Enabled || digInA.Checked);
                Choose(form, prefix + "1");
                Assert.False(digInA.Checked);
                Assert.True(digInB0.Checked);
            }
            finally { Quit(form); }
        }

        [Fact]
        public void SpeedsAreKeptPerPumpAcrossSwitchingAndRestart()
        {
            var form = Start();
            try
            {
                var box = Field<TextBox>(form, "tbSpeedB1");
                box.Text = "1.5";
                Ui.Raise(box, "OnLeave", EventArgs.Empty);
                Choose(form, prefix + "2");
                // Choosing the second pump reconnects the form's pump object to it.
                Assert.Equal(prefix + "2", Field<CPPSDeviceNet>(form, "PPS").SerialNumber);
                // Each pump keeps its own speeds; the second has none saved, so the box reads
                // zero.
                Assert.Equal("0.0", box.Text);
                box.Text = "2.25";
                Ui.Raise(box, "OnLeave", EventArgs.Empty);
                Choose(form, prefix + "1");
                Assert.Equal("1.5", box.Text);
            }
            finally { Quit(form); }

            // Read after Quit. The second pump's 2.25 is stored as the fader value 2250 under that
            // pump's own Settings section.
            var source = new Nini.Config.IniConfigSource(Paths.GetCommonApplicationDataIniFileName());
            Assert.Equal(2250, source.Configs["Settings" + prefix + "2"].GetInt("LastSpeed_1_1"));
            // A new form starts on the first pump and shows its saved 1.5.
            form = Start();
            try
            {
                Assert.Equal("1.5", Field<TextBox>(form, "tbSpeedB1").Text);
            }
            finally { Quit(form); }
        }

        [Fact]
        public void APumpThatCannotBeConnectedShowsTheErrorText()
        {
            var form = Start();
            // A second holder of a pump, outside the form.
            var holder = new CBelneVia();
            try
            {
                var list = new CBranelorUsbListNet();
                list.Initialize(DeviceEnumNet.BRANELOR_PPS5_DEVICE);
                // The test relies on list entry 1 being the pump it chooses next, and expects
                // Connect to return 0 for this holder.
                Assert.Equal(0u, holder.Connect(list.GetUsbListEntry(1)));
                // With that pump held elsewhere, choosing it shows a modal message; its texts are
                // collected and the dialog is closed.
                string shown = CloseDialog(() => Choose(form, prefix + "2"));
                Assert.Contains("in use", shown);
                // The LED stays off, because the form is not connected.
                Assert.False(Field<BRANELORControlLED>(form, "branelorControlLED1").On);
            }
            finally { holder.Dispose(); Quit(form); }
        }

        [Fact]
        public void AboutShowsTheConnectedPumpAndPumpsOnTheBusAreFollowed()
        {
            var form = Start();
            try
            {
                // About is modal, so CloseDialog reads and closes it.
                string shown = CloseDialog(() => Field<Button>(form, "btAbout").PerformClick());
                Assert.Contains("PPS5 Version 1.0.0", shown);
                Assert.Contains(prefix + "1", shown);

                var pumps = Pumps(prefix);
                // Leaves only the second pump's section. The form must notice without any click
                // and connect to the remaining pump.
                file.Write(pumps.Substring(pumps.IndexOf("[two]")));
                WaitFor(() => Pumps(form).Items.Count == 1);
                Assert.Equal(prefix + "2", Field<CPPSDeviceNet>(form, "PPS").SerialNumber);
                Assert.True(Field<BRANELORControlLED>(form, "branelorControlLED1").On);
                // Changing the remaining pump's serial makes it a different pump, and the form
                // follows it to prefix + "3".
                file.Write(pumps.Substring(pumps.IndexOf("[two]")).Replace($"SerialNumber={prefix}2", $"SerialNumber={prefix}3"));
                WaitFor(() => Pumps(form).Items.Count == 1 && Pumps(form).Items[0].ToString() == prefix + "3");
                Assert.Equal(prefix + "3", Field<CPPSDeviceNet>(form, "PPS").SerialNumber);
            }
            finally { Quit(form); }
        }

        /// <summary>
        /// Pumps the message loop for up to five seconds, then asserts once more so a timeout fails
        /// with the last result.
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
