/*
 * Drives the WinForms controls through keys, mouse handlers, typed text and painting into bitmaps,
 * checking value limits, event counts and drawn pixels. Knob drags are placed around the centre of
 * the private rKnob rectangle, so an angle maps to a value over the knob's 270 degree sweep. The
 * RecentFileList test goes through the user's application registry data and removes the
 * MRU\Settings key it adds.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvvaTo.Tests
{
    public class AVFaderTests
    {
        [Fact]
        public void KeysMoveValueWithinLimitsAndRaiseEvents()
        {
            // Up raises and Left lowers by SmallChange, PageUp and PageDown move by BigChange, and
            // results clamp to Minimum and Maximum.
            var fader = new AVFader { Minimum = 0, Maximum = 100, SmallChange = 1, BigChange = 10, Value = 50 };
            int changed = 0, finished = 0;
            fader.ValueChanged += s => changed++;
            fader.ValueChangeFinished += s => finished++;

            Ui.Key(fader, Keys.Up);
            Assert.Equal(51, fader.Value);
            Ui.Key(fader, Keys.Left);
            Ui.Key(fader, Keys.Left);
            Assert.Equal(49, fader.Value);
            Ui.Key(fader, Keys.PageDown);
            Assert.Equal(39, fader.Value);
            fader.Value = 95;
            Ui.Key(fader, Keys.PageUp);
            // 95 + 10 is clamped to 100.
            Assert.Equal(100, fader.Value);
            Ui.Key(fader, Keys.Right);
            // Right at the maximum changes nothing.
            Assert.Equal(100, fader.Value);
            fader.Value = 3;
            Ui.Key(fader, Keys.PageDown);
            Assert.Equal(0, fader.Value);
            // Eight changes: six key presses that moved the value plus the two direct Value
            // assignments; Right at 100 added none.
            Assert.Equal(8, changed);
            // Every key press ends with ValueChangeFinished, even at a limit.
            Assert.Equal(7, finished);
        }

        [Fact]
        public void DragMovesValueClampedToMinimumAndMaximum()
        {
            // Minimum 20 and Maximum 80 lie inside the 0 to 100 range, and dragging is clamped to
            // them rather than to the range.
            var fader = new AVFader { Size = new Size(56, 120), MinRange = 0, MaxRange = 100, Minimum = 20, Maximum = 80, Value = 50 };
            using (Ui.Host(fader))
            {
                int finished = 0;
                fader.ValueChangeFinished += s => finished++;
                Ui.Mouse(fader, "OnMouseDown", 20, 60);
                Ui.Mouse(fader, "OnMouseMove", 20, 50);
                // Moving 10 pixels up raises the value; the band allows for the fader's pixel
                // scale.
                Assert.InRange(fader.Value, 55, 65);
                Ui.Mouse(fader, "OnMouseMove", 20, -500);
                Assert.Equal(80, fader.Value);
                Ui.Mouse(fader, "OnMouseMove", 20, 900);
                Assert.Equal(20, fader.Value);
                Ui.Mouse(fader, "OnMouseUp", 20, 900);
                // The release ends the drag with a single ValueChangeFinished, and the moves
                // raised none.
                Assert.Equal(1, finished);
                // Without a press, moving changes nothing.
                Ui.Mouse(fader, "OnMouseMove", 20, -500);
                Assert.Equal(20, fader.Value);
            }
        }

        [Fact]
        public void CustomTickLabelSuppliesTheTickText()
        {
            var asked = new List<double>();
            // Paints a fresh default-sized fader whose tick label handler records every value
            // asked and returns the given text.
            Bitmap Paint(string label)
            {
                var fader = new AVFader { Size = new Size(56, 120) };
                fader.CustomTickLabel += (object s, double v, ref bool major) => { asked.Add(v); return label; };
                var bmp = new Bitmap(56, 120);
                fader.DrawToBitmap(bmp, new Rectangle(0, 0, 56, 120));
                return bmp;
            }
            var narrow = Paint("1");
            // The default scale asks for labels from 100 down to 0 in steps of 5, 21 values;
            // Distinct keeps first-seen order.
            Assert.Equal(Enumerable.Range(0, 21).Select(i => 100.0 - 5 * i), asked.Distinct());
            var wide = Paint("88888");
            // The wider text must darken more pixels from x = 40 rightward.
            Assert.True(Dark(wide, 40) > Dark(narrow, 40), "the wider label moves into the tick area");
        }

        /// <summary>
        /// Counts pixels with brightness below 0.3, from column fromX to the right edge.
        /// </summary>
        static int Dark(Bitmap bmp, int fromX)
        {
            int n = 0;
            for (int x = fromX; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).GetBrightness() < 0.3f) n++;
            return n;
        }
    }

    public class KnobCtlTests
    {
        [Fact]
        public void KeysMoveValueByTheirIncrementsWithinLimits()
        {
            // Value starts at 0, as the first Up gives 2.
            var knob = new KnobCtl { Minimum = 0, Maximum = 100, CursorKeyIncrement = 2, PageKeyIncrement = 25 };
            int finished = 0;
            knob.ValueChangeFinished += s => finished++;
            Ui.Key(knob, Keys.Up);
            Assert.Equal(2, knob.Value);
            Ui.Key(knob, Keys.PageUp);
            Assert.Equal(27, knob.Value);
            Ui.Key(knob, Keys.Down);
            Assert.Equal(25, knob.Value);
            Ui.Key(knob, Keys.PageDown);
            Ui.Key(knob, Keys.PageDown);
            // 25 - 25 reaches 0 and the second PageDown clamps at 0.
            Assert.Equal(0, knob.Value);
            knob.Value = 90;
            Ui.Key(knob, Keys.PageUp);
            Assert.Equal(100, knob.Value);
            // Six presses raise six events, the PageDown at 0 included.
            Assert.Equal(6, finished);
        }

        [Fact]
        public void DragTurnsAlongTheLinearScale()
        {
            var knob = new KnobCtl { Size = new Size(100, 80), Minimum = 0, Maximum = 100 };
            knob.Value = 50;
            using (Ui.Host(knob))
            {
                var centre = Centre(knob);
                // The pointer of 50 stands straight up; a quarter turn to the right is 50 + 100 / 3.
                Ui.Mouse(knob, "OnMouseDown", centre.X, centre.Y - 20);
                Ui.Mouse(knob, "OnMouseUp", centre.X + 20, centre.Y);
                // A quarter turn is 90 of 270 degrees, a third of the range 0 to 100: 50 + 33.3,
                // checked to one decimal.
                Assert.Equal(50 + 100.0 / 3, knob.Value, 1);
            }
        }

        /// <summary>
        /// With 1 to 5, half of the sweep lands at the logarithmic midpoint 10^(log10 5 / 2), which
        /// is √5 ≈ 2.236.
        /// </summary>
        [Fact]
        public void DragTurnsAlongTheLogarithmicScale()
        {
            // From the start at 225 degrees to straight up (90) is 135 degrees: one and a half
            // decades of 90, so 10^1.5.
            Assert.Equal(System.Math.Pow(10, 1.5), HalfTurn(1, 1000), 1);
            // A minimum that is no power of ten starts the sweep all the same.
            Assert.Equal(2 * System.Math.Pow(10, 1.5), HalfTurn(2, 2000), 1);
            // A range of less than a decade spreads over the whole sweep.
            Assert.Equal(System.Math.Sqrt(5), HalfTurn(1, 5), 2);
        }

        /// <summary>Turns a logarithmic knob from its start at Minimum to straight up.</summary>
        static double HalfTurn(double minimum, double maximum)
        {
            // Maximum is set before Minimum, then Value is put at Minimum, the start of the sweep.
            var knob = new KnobCtl { Size = new Size(100, 80), LogarithmicScale = true };
            knob.Maximum = maximum;
            knob.Minimum = minimum;
            knob.Value = minimum;
            using (Ui.Host(knob))
            {
                var centre = Centre(knob);
                // Press below and left of the centre, at the 225 degree start of the sweep.
                Ui.Mouse(knob, "OnMouseDown", centre.X - 20, centre.Y + 20);
                // Release straight above the centre, at 90 degrees.
                Ui.Mouse(knob, "OnMouseUp", centre.X, centre.Y - 20);
                return knob.Value;
            }
        }

        [Fact]
        public void MajorTicksOfARangeNarrowerThanItsIntervalsSpreadOverTheSweep()
        {
            // Each major tick is marked by a cyan point: 0..4 in five intervals has as many, at
            // the same places, as 0..100.
            Assert.Equal(CyanPixels(0, 100), CyanPixels(0, 4));
        }

        static int CyanPixels(double minimum, double maximum)
        {
            var knob = new KnobCtl { Size = new Size(160, 140), Minimum = minimum, Maximum = maximum };
            var bmp = new Bitmap(160, 140);
            knob.DrawToBitmap(bmp, new Rectangle(0, 0, 160, 140));
            // Counts only pixels whose ARGB value is exactly Color.Cyan.
            int n = 0;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == Color.Cyan.ToArgb()) n++;
            return n;
        }

        [Fact]
        public void NumberTypedInItsBoxAndReturnSetsValueClamped()
        {
            var knob = new KnobCtl { Minimum = 0, Maximum = 100, TextBoxVisible = true };
            // With TextBoxVisible set, the text box is the knob's first child control.
            var box = (TextBox)knob.Controls[0];
            int finished = 0;
            knob.ValueChangeFinished += s => finished++;
            box.Text = "42";
            // Return is handled, so ProcessCmdKey reports true, and 42 is taken.
            Assert.True(Return(knob));
            Assert.Equal(42, knob.Value);
            box.Text = "500";
            Return(knob);
            // 500 is clamped to 100, and the box is rewritten with the clamped value.
            Assert.Equal(100, knob.Value);
            Assert.Equal("100", box.Text);
            box.Text = "abc";
            Return(knob);
            // Text that is no number leaves the value at 100.
            Assert.Equal(100, knob.Value);
            // Two events, for 42 and for 100; the rejected text raised none.
            Assert.Equal(2, finished);
        }

        static bool Return(KnobCtl knob)
        {
            var msg = new Message();
            var args = new object[] { msg, Keys.Return };
            // ProcessCmdKey is not public, so reflection calls it with an empty Message and the
            // Return key.
            return (bool)typeof(KnobCtl).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(knob, args);
        }

        static Point Centre(KnobCtl knob)
        {
            // Its centre, found by integer division, anchors every drag.
            var r = (Rectangle)typeof(KnobCtl).GetField("rKnob", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(knob);
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }
    }

    public class SmallControlTests
    {
        [Fact]
        public void NumericUpDownShowsTheValueWhenEmptiedOrALoneMinus()
        {
            var upDown = new BRANELORNumericUpDown { Minimum = -10, Maximum = 10, Value = 7 };
            using (Ui.Host(upDown))
            {
                upDown.Text = "";
                // Emptied text is replaced by the current Value, 7.
                Assert.Equal("7", upDown.Text);
                upDown.Text = "-";
                Assert.Equal("7", upDown.Text);
            }
        }

        [Fact]
        public void LedPaintsItsColourWhenOnAndTheOffColourWhenOff()
        {
            var led = new BRANELORControlLED { Size = new Size(20, 20), LEDColor = Color.Red, LEDOffColor = Color.Blue };
            Color Centre()
            {
                var bmp = new Bitmap(20, 20);
                led.DrawToBitmap(bmp, new Rectangle(0, 0, 20, 20));
                // Pixel (12, 12) lies near the middle of the 20 by 20 LED.
                return bmp.GetPixel(12, 12);
            }
            led.On = true;
            var on = Centre();
            led.On = false;
            var off = Centre();
            // On shows more red than blue, and off shows more blue than red; the colour is printed
            // when an assert fails.
            Assert.True(on.R > on.B, on.ToString());
            Assert.True(off.B > off.R, off.ToString());
        }

        [Fact]
        public void RecentFileListKeepsNewestFirstWithoutRepeatsUpToMaxAcrossSaveAndLoad()
        {
            var list = new RecentFileList();
            list.Load();
            list.MaxItems = 3;
            foreach (var name in new[] { "a", "b", "a" })
                list.Insert(name);
            // Names saved earlier may follow, so only the first two are checked; inserting a again
            // moves it to the front instead of adding it twice.
            Assert.Equal(new[] { "a", "b" }, list.Items.Take(2));
            list.Insert("c");
            list.Insert("d");
            // With MaxItems 3, inserting c and d pushes b out.
            Assert.Equal(new[] { "d", "c", "a" }, list.Items);

            var again = new RecentFileList();
            // Insert saved the list, so a new list loads the same names.
            again.Load();
            // Load keeps MaxItems - 1 names (default 5), leaving room for one Insert.
            Assert.Equal(new[] { "d", "c", "a" }, again.Items);
            again.Remove("c");
            var third = new RecentFileList();
            third.Load();
            // Remove also saves, so c is gone after a fresh Load.
            Assert.Equal(new[] { "d", "a" }, third.Items);

            // A maximum set under MRU\Settings outlives every save.
            using (var settings = Application.UserAppDataRegistry.CreateSubKey(@"MRU\Settings"))
                settings.SetValue("Max", 2);
            // The finally removes the key even when an assert fails; false lets the delete pass if
            // the key is already missing.
            try
            {
                third.Load();
                third.Insert("e");
                var fourth = new RecentFileList();
                fourth.Load();
                Assert.Equal(2, fourth.MaxItems);
                // With Max 2, Load keeps 2 - 1 = 1 name, the newest, e.
                Assert.Equal(new[] { "e" }, fourth.Items);
            }
            finally { Application.UserAppDataRegistry.DeleteSubKeyTree(@"MRU\Settings", false); }
        }
    }
}
