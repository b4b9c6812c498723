/*
 * Draws and drives a rotary knob control: a gradient disc, a pointer dot, a linear or decade-based
 * logarithmic scale with labels, a focus rectangle and an optional numeric text box. Conversion
 * between values and angles goes through the knobCalc object, which the LogarithmicScale setter
 * replaces and the Minimum and Maximum setters update. Every drawing helper turns those angles
 * into points on circles around the center of rKnob, and the resize handler recomputes rKnob.
 * Input comes from mouse drags relative to the grab point, arrow and page keys, and Enter in the
 * text box. All of it ends in the Value setter, which repaints, refreshes the text box and raises
 * ValueChanged, while ValueChangeFinished marks the end of each gesture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Security.Permissions;

namespace EvvaTo
{
    /// <summary>
    /// DefaultEvent makes the designer open a ValueChanged handler when the control is
    /// double-clicked.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    [ToolboxBitmap(typeof(KnobCtl), "KnobCtl.bmp")]
    public class KnobCtl : Control
    {
        /// <summary>
        /// Bounds of the knob disc; every pointer, tick and label position is computed from its
        /// center and half its width. The constructor gives it a placeholder size, and
        /// KnobCtl_Resize replaces it with a square fitted into the client area.
        /// </summary>
        private Rectangle rKnob;
        private bool isKnobRotating;
        /// <summary>
        /// Angle offset between where the mouse grabbed the knob and the pointer's angle at that
        /// moment. KnobCtl_MouseDown sets it, and it is subtracted during the drag so the value
        /// doesn't jump to the cursor.
        /// </summary>
        private double startRotatingPos;
        /// <summary>
        /// Set by OnEnter and cleared by OnLeave; only the paint handler reads it, to decide
        /// whether to draw the focus rectangle.
        /// </summary>
        private bool isFocused;
        /// <summary>
        /// Maps values to angles and back. It is replaced with a linear or logarithmic calculator
        /// whenever LogarithmicScale changes, and the Minimum and Maximum setters pass it new
        /// bounds.
        /// </summary>
        private KnobCalc knobCalc;
        private NumericTextBox textBox;
        /// <summary>
        /// Number format used by SetTextBoxText; the constructor explains why its group separator
        /// is emptied.
        /// </summary>
        private NumberFormatInfo nfi;
        private bool textBoxVisible;
        private bool logarithmicScale;

        /// <summary>
        /// Pointer geometry in pixels: the pointer dot's center sits PointerMargin inside the knob
        /// rim, and PointerSize is the dot's diameter.
        /// </summary>
        private int pointerMargin = 8;
        private int pointerSize = 6;
        private Color pointerColor = Color.Red;
        private Color knobCenterColor = Color.Cornsilk;
        private Color knobSurroundColor = Color.Tan;

        private bool scaleVisible = true;
        private bool labelsVisible = true;

        /// <summary>
        /// Major tick geometry in pixels; GetScaleMarkerPosMajorInner shows how length and margin
        /// become radii, and the width is the pen width of major ticks.
        /// </summary>
        private int majorTickLength = 6;
        private int majorTickMargin = 4;
        private int majorTickWidth = 2;
        private UInt32 numMajorTickIntervals = 5;

        private int minorTickLength = 4;
        private int minorTickMargin = 4;
        private bool minorTicksVisible = true;
        private UInt32 numMinorTickIntervals = 5;

        /// <summary>
        /// Current value. Only the LogarithmicScale setter writes it directly; everything else goes
        /// through Value, so the repaint, the text box and ValueChanged stay in step.
        /// </summary>
        private double val = 0;

        private double minimum = 0;
        private double maximum = 100;

        /// <summary>
        /// Scale between Value and the number shown and typed in the text box: the box shows Value
        /// * ValueFactor, and Enter divides the typed number by it again.
        /// </summary>
        private int valueFactor = 1;

        private Font labelFont;

        private bool labelRectVisible;
        /// <summary>
        /// Step sizes for arrow keys and page keys; their initial values match the DefaultValue
        /// attributes on CursorKeyIncrement and PageKeyIncrement.
        /// </summary>
        private double cursorkeyincrement = 1;
        private double pagekeyincrement = 10;

        public KnobCtl()
        {
            // Wires all mouse, key, paint and resize handlers. Size is set there before Resize is
            // attached, so the placeholder rKnob below holds until the next resize.
            InitializeComponent();

            //double buffering settings:
            SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.Selectable |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer,
                true);

            MinimumSize = new Size(80, 60);

            // logarithmicScale still holds its default false here, so this picks the linear
            // calculator; the log calculator is created by the LogarithmicScale setter.
            if (LogarithmicScale)
            {
                knobCalc = new KnobCalcLog(Minimum, Maximum);
            }
            else
            {
                knobCalc = new KnobCalcLin(Minimum, Maximum);
            }

            // Placeholder bounds used until KnobCtl_Resize fits a square knob into the client
            // area.
            rKnob = new Rectangle(new Point(0, 0), new Size(100, 82));

            //set up of the textbox
            textBox = new NumericTextBox();
            // The text box gets a fixed position and size; nothing in this class moves or resizes
            // it later.
            textBox.Location = new Point(43, 73);
            textBox.Size = new Size(30, 14);
            textBox.Margin = new Padding(2);
            textBox.AutoSize = false;
            textBox.TextAlign = HorizontalAlignment.Right;
            float current_fontsize = textBox.Font.Size;
            // Rebuilds the font 1.2 units smaller, in the font's own unit, keeping its name and
            // style.
            textBox.Font = new Font(textBox.Font.Name, current_fontsize - 1.2f, textBox.Font.Style, textBox.Font.Unit);
            // Hidden at first, because textBoxVisible is still false; TextBoxVisible shows it
            // later.
            textBox.Visible = textBoxVisible;
            Controls.Add(textBox);

            // A writable copy of the current culture's number format with the group separator
            // removed, so N0 writes 12345 without a separator. That keeps the displayed text
            // readable by the Int32.TryParse in ProcessCmdKey.
            nfi = new CultureInfo(CultureInfo.CurrentCulture.Name, true).NumberFormat;
            nfi.NumberGroupSeparator = string.Empty;


        }

        #region public properties
        
        
        /// <summary>
        /// No clamping happens here; the key handlers and the Enter handling clamp before they set
        /// it. Setting an equal value does nothing: no repaint and no ValueChanged. A changed value
        /// invalidates, updates the text box, then raises ValueChanged with this control as sender.
        /// </summary>
        public double Value
        {
            get
            {
                return val;
            }
            set
            {
                if (val != value)
                {
                    val = value;

                    Invalidate();

                    SetTextBoxText(val);

                    OnValueChanged(this);

                }
            }
        }

        /// <summary>
        /// Changing the factor does not refresh the text box; the new factor shows at the next
        /// value update.
        /// </summary>
        public int ValueFactor
        {
            get
            {
                return valueFactor;
            }
            set 
            { 
                valueFactor = value; 
            }
        }

        /// <summary>
        /// Designer reset for Value: 1 on a log scale and 0 on a linear one, the same values the
        /// LogarithmicScale setter starts from.
        /// </summary>
        public void ResetValue()
        {
            if (LogarithmicScale)
            {
                Value = 1;
            }
            else
            {
                Value = 0;
            }
        }

        /// <summary>
        /// The designer writes Value only when it differs from the ResetValue default for the
        /// current scale.
        /// </summary>
        public bool ShouldSerializeValue()
        {
            bool retVal;

            if (LogarithmicScale)
            {
                retVal = !(Value == 1);
            }
            else
            {
                retVal = !(Value == 0);
            }

            return retVal;
        }

        /// <summary>
        /// Switching scale resets the range to 1..100 (log) or 0..100 (linear) and the value to
        /// that minimum, discarding earlier Minimum, Maximum and Value. Setting the same mode again
        /// changes nothing.
        /// </summary>
        public bool LogarithmicScale
        { 
            get 
            { 
                return logarithmicScale;
            }
            set 
            {
                bool oldval = logarithmicScale;
                logarithmicScale = value;

                if (oldval != logarithmicScale)
                {
                    if (logarithmicScale)
                    {
                        // val is assigned first, so the Value assignment below sees no change and
                        // neither invalidates nor raises ValueChanged; the explicit SetTextBoxText
                        // call is what updates the box.
                        val = 1;
                        minimum = 1;
                        maximum = 100;
                        knobCalc = new KnobCalcLog(minimum, maximum);
                        Value = val;
                        SetTextBoxText(Value);
                    }
                    else
                    {
                        // Same order as the log branch, so again only SetTextBoxText updates the
                        // box.
                        val = 0;
                        minimum = 0;
                        maximum = 100;
                        knobCalc = new KnobCalcLin(minimum, maximum);
                        Value = val;
                        SetTextBoxText(Value);
                    }
                }
            }
        }


        public bool ScaleVisible
        {
            get
            {
                return scaleVisible;
            }

            set
            {
                scaleVisible = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Only repaints; GetScaleMargin depends on this flag, so the knob's margin follows at the
        /// next resize.
        /// </summary>
        public bool LabelsVisible
        {
            get
            {
                return labelsVisible;
            }
            set
            {
                labelsVisible = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The stored flag and the child box's visibility change together.
        /// </summary>
        public bool TextBoxVisible
        {
            get
            {
                return textBoxVisible;
            }
            set
            {
                textBoxVisible = value;
                textBox.Visible = value;
            }
        }

        /// <summary>
        /// Values not greater than the current minimum are ignored: with minimum 0, setting 0 or -5
        /// leaves Maximum unchanged. Value is not re-clamped into the new range. Refresh repaints
        /// at once, unlike Invalidate.
        /// </summary>
        public double Maximum
        {
            get
            {
                return maximum;
            }
            set
            {
                if (value > minimum)
                {
                    maximum = value;
                    knobCalc.SetMax(maximum);                    
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Accepted as given and passed to knobCalc; Value is left where it is.
        /// </summary>
        public double Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                minimum = value;
                knobCalc.SetMin(minimum);                    
                Refresh();
            }
        }


        /// <summary>
        /// Tick geometry setters repaint through Refresh; rKnob is not recomputed.
        /// </summary>
        [Category("Behavior")]
        public int MajorTickMargin
        {
            get
            {
                return majorTickMargin;
            }
            set
            {
                majorTickMargin = value;
                Refresh();
            }
        }

        [Category("Behavior")]
        public int MajorTickLength
        {
            get
            {
                return majorTickLength;
            }

            set
            {
                majorTickLength = value;
                Refresh();
            }
        }

        [Category("Behavior")]
        public int MajorTickWidth
        {
            get
            {
                return majorTickWidth;
            }
            set
            {
                majorTickWidth = value;
                Refresh();
            }
        }

        /// <summary>
        /// cursor key or tab increment 
        /// </summary>
        [DefaultValue(1d)]
        [Description("Increments by this value on cursor up, down, left or right")]
        [Category("Behavior")]
        public double CursorKeyIncrement
        {
            get
            {
                return cursorkeyincrement;
            }
            set
            {
                cursorkeyincrement = value;
            }
        }

        /// <summary>
        /// page keys increment
        /// </summary>
        [DefaultValue(10d)]
        [Description("Increments by this value on page up or down")]
        [Category("Behavior")]
        public double PageKeyIncrement
        {
            get
            {
                return pagekeyincrement;
            }
            set
            {
                pagekeyincrement = value;
            }
        }

        /// <summary>
        /// Designer reset and serialize pair for MajorTickWidth; 2 matches the field's initial
        /// value.
        /// </summary>
        public void ResetMajorTickWidth()
        {
            MajorTickWidth = 2;
        }

        public bool ShouldSerializeMajorTickWidth()
        {
            return !(MajorTickWidth == 2);
        }

        [Category("Behavior")]
        public int MinorTickMargin
        {
            get
            {
                return minorTickMargin;
            }
            set
            {
                minorTickMargin = value;
                Refresh();
            }
        }

        /// <summary>
        /// Number of equal steps between Minimum and Maximum on the linear scale; 5 gives 6 major
        /// ticks. The log scale doesn't use it and draws one major per decade.
        /// </summary>
        [Category("Appearance")]
        public UInt32 NumMajorTickIntervals
        {
            get
            {
                return numMajorTickIntervals;
            }
            set
            {
                numMajorTickIntervals = value;
                Refresh();
            }
        }

        public bool MinorTicksVisible
        {
            get
            {
                return minorTicksVisible;
            }

            set
            {
                minorTicksVisible = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Minor steps per major interval on the linear scale; the log scale doesn't use it and
        /// draws j = 1..9 in each decade.
        /// </summary>
        [Category("Appearance")]
        public UInt32 NumMinorTickIntervals
        {
            get
            {
                return numMinorTickIntervals;
            }
            set
            {
                numMinorTickIntervals = value;
                Refresh();
            }
        }

        public int PointerSize
        {
            get
            {
                return pointerSize;
            }

            set
            {
                pointerSize = value;
                Invalidate();
            }
        }

        public int PointerMargin
        {
            get
            {
                return pointerMargin;
            }
            set
            {
                pointerMargin = value;
                Invalidate();
            }

        }

        public Color PointerColor
        {
            get
            {
                return pointerColor;
            }

            set
            {
                pointerColor = value;
                Invalidate();
            }
        }

        public Color KnobSurroundColor
        {
            get { return knobSurroundColor; }
            set
            {
                knobSurroundColor = value;
                Invalidate();
            }
        }

        public Color KnobCenterColor
        {
            get { return knobCenterColor; }

            set
            {
                knobCenterColor = value;
                Invalidate();
            }
        }



        /// <summary>
        /// While no font has been set, reads fall back to the parent's font, then to
        /// Control.DefaultFont. The fallback is computed on each read, so a later change of the
        /// parent font shows through.
        /// </summary>
        public Font LabelFont
        {
            get
            {
                if (this.labelFont != null)
                {
                    return labelFont;
                }

                if (this.Parent != null)
                {
                    return Parent.Font;
                }
                else
                {
                    return Control.DefaultFont;
                }
            }
            set
            {
                labelFont = value;
                Refresh();
            }
        }

        /// <summary>
        /// Clearing the field restores the fallback chain; ShouldSerializeLabelFont then reports
        /// false, so the designer writes nothing.
        /// </summary>
        private void ResetLabelFont()
        {
            labelFont = null;
        }

        public bool ShouldSerializeLabelFont()
        {
            bool retVal = true;

            if (labelFont == null)
            {
                retVal = false;
            }
            return retVal;
        }


        /// <summary>
        /// Draws each label's computed rectangle in red (see DrawLabel), which shows where
        /// CalcLabelTextRect places the labels.
        /// </summary>
        [Category("Debug")]
        public bool LabelRectVisible
        {
            get
            {
                return labelRectVisible;
            }
            set
            {
                labelRectVisible = value;
                Refresh();
            }
        }

        #endregion public properties

        #region public events


        /// <summary>
        /// Raised from the Value setter on every actual change, including each step of a drag.
        /// </summary>
        [Category("Action")]
        [Description("Invoked each time value changes")]
        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Raised when an input ends: on mouse up, on each arrow or page key press, and on Enter
        /// with integer text. It is raised even when the value didn't change, for example on a key
        /// press at the limit.
        /// </summary>
        [Category("Action")]
        [Description("Value change finished")]
        public event ValueChangeFinishedEventHandler ValueChangeFinished;

        #endregion public events


        /// <summary>
        /// Handlers receive only the sender and read Value from it.
        /// </summary>
        protected virtual void OnValueChanged(object sender)
        {
            if (ValueChanged != null)
            {
                ValueChanged(sender);
            }
        }

        protected virtual void OnValueChangeFinished(object sender)
        {
            if (ValueChangeFinished!= null)
            {
                ValueChangeFinished(sender);
            }
        }

        /// <summary>
        /// Projects the value's angle, in radians as Cos and Sin use it, onto a circle
        /// PointerMargin inside the rim. Sin is negated because screen y grows downward, so angles
        /// run counterclockwise. Example: a square knob at 0,0 of width 100, margin 8 and angle 0
        /// gives radius 42 and point (92, 50).
        /// </summary>
        private Point GetPointerPosition()
        {
            Double degree = knobCalc.DegFromValRad(Value);

            Point p = new Point();
            p.X = (int)(Math.Cos(degree) * (rKnob.Width / 2 - PointerMargin) + rKnob.X + rKnob.Width/2);
            p.Y = (int)(-Math.Sin(degree) * (rKnob.Width / 2 - PointerMargin) + rKnob.Y + rKnob.Height/2);
            
            return p;
        }

        /// <summary>
        /// Returns the angle of p around the knob center in degrees, counterclockwise from the
        /// right-hand horizontal. The right half gives values between -90 and 90, the left half 90
        /// to 270. Examples: a point straight right gives 0, up-right at 45 degrees gives 45,
        /// straight left gives 180 and down-left gives 225.
        /// </summary>
        private double GetDegreeFromPosition(Point p)
        {
            double degree = 0;
            Point origin = new Point( rKnob.X + rKnob.Width/2, rKnob.Y + rKnob.Height/2);

            // A point directly above or below the center lands here with a zero divisor. Double
            // division then gives an infinite ratio, Atan returns plus or minus 90, and the result
            // is 90 for straight up and 270 for straight down. At the center itself the ratio is
            // NaN.
            if (p.X <= origin.X)
            {
                degree = (double) (origin.Y - p.Y) / (origin.X - p.X);
                degree = Math.Atan(degree);
                degree = degree/Math.PI*180;
                degree = degree - 180;
                degree = -degree;
            }
            else
            {
                degree = (double) (p.Y - origin.Y)/(p.X - origin.X);
                degree = Math.Atan(degree);
                degree = degree/Math.PI*180;
                degree = -degree;
            }

            return degree;
        }

        /// <summary>
        /// refDeg is the grab offset from MouseDown; subtracting it moves the value by how far the
        /// cursor turned, not to the cursor's absolute angle.
        /// </summary>
        private double GetValueFromPosition(Point p, double refDeg)
        {
            return knobCalc.ValFromDeg(GetDegreeFromPosition(p) - refDeg);
        }

        /// <summary>
        /// The radius is half the knob width plus tick length plus margin, the far end of a major
        /// tick. The Outer variant's radius works out to half the width plus the margin, the near
        /// end. Example: width 130, length 6 and margin 4 give 75 and 69, so the tick spans 6
        /// pixels starting 4 outside the rim. Both round to the nearest pixel.
        /// </summary>
        private Point GetScaleMarkerPosMajorInner(double degree)
        {
            Point p = new Point();
            p.X = (int)Math.Round(Math.Cos(degree) * ((rKnob.Width / 2d) + (majorTickLength + majorTickMargin)) + rKnob.X + rKnob.Width / 2);
            p.Y = (int)Math.Round(-Math.Sin(degree) * ((rKnob.Width / 2d) + (majorTickLength + majorTickMargin)) + rKnob.Y + rKnob.Height / 2);
            return p;
        }

        private Point GetScaleMarkerPosMajorOuter(double degree)
        {
            Point p = new Point();
            p.X = (int)Math.Round(Math.Cos(degree) * (rKnob.Width / 2d - majorTickLength + ( majorTickLength + majorTickMargin)) + rKnob.X + rKnob.Width / 2);
            p.Y = (int)Math.Round(-Math.Sin(degree) * (rKnob.Width / 2d - majorTickLength + (majorTickLength + majorTickMargin)) + rKnob.Y + rKnob.Height / 2);

            return p;
        }

        /// <summary>
        /// Same radii as the major pair, but with minor length and margin; these truncate toward
        /// zero instead of rounding.
        /// </summary>
        private Point GetScaleMarkerPosMinorInner(double degree)
        {
            Point p = new Point();
            p.X = (int)(Math.Cos(degree) * ((rKnob.Width / 2d) + (minorTickLength + minorTickMargin)) + rKnob.X + rKnob.Width / 2);
            p.Y = (int)(-Math.Sin(degree) * ((rKnob.Width / 2d) + (minorTickLength + minorTickMargin)) + rKnob.Y + rKnob.Height / 2);
            return p;
        }

        private Point GetScaleMarkerPosMinorOuter(double degree)
        {
            Point p = new Point();
            p.X = (int)(Math.Cos(degree) * (rKnob.Width / 2d - minorTickLength + (minorTickLength + minorTickMargin)) + rKnob.X + rKnob.Width / 2);
            p.Y = (int)(-Math.Sin(degree) * (rKnob.Width / 2d - minorTickLength + (minorTickLength + minorTickMargin)) + rKnob.Y + rKnob.Height / 2);

            return p;
        }


        /// <summary>
        /// Value-based wrappers: each converts a value to its angle through knobCalc, then to a
        /// point.
        /// </summary>
        private Point GetScaleMarkerPointMajorInner(double v)
        {
            return GetScaleMarkerPosMajorInner(knobCalc.DegFromValRad(v));
        }

        private Point GetScaleMarkerPointMajorOuter(double v)
        {
            return GetScaleMarkerPosMajorOuter(knobCalc.DegFromValRad(v));
        }

        private Point GetScaleMarkerPointMinorInner(double v)
        {
            return GetScaleMarkerPosMinorInner(knobCalc.DegFromValRad(v));
        }

        private Point GetScaleMarkerPointMinorOuter(double v)
        {
            return GetScaleMarkerPosMinorOuter(knobCalc.DegFromValRad(v));
        }

        /// <summary>
        /// The disc is painted first so the pointer, ticks and labels draw over it; the scale mode
        /// picks between decade drawing and equal-step drawing.
        /// </summary>
        private void KnobCtl_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            DrawKnob(g);
            DrawPointer(g);

            if (LogarithmicScale)
            {
                if (ScaleVisible)
                {
                    DrawScaleLog(g);
                }

                if (LabelsVisible)
                {
                    DrawLabelsLog(g);
                }

            }
            else
            {
                if (ScaleVisible)
                {
                    DrawScale(g);
                }

                if (LabelsVisible)
                {
                    DrawLabels(g);
                }
            }

            // The focus rectangle is inset 2 pixels and is left out in the designer.
            if (isFocused && !DesignMode)
            {
                Rectangle rctFocus = ClientRectangle;
                rctFocus.Inflate(-2, -2);
                ControlPaint.DrawFocusRectangle(g, rctFocus);
            }
        }

        /// <summary>
        /// Fits a square knob into the client area: a GetScaleMargin inset on the sides and three
        /// quarters of it top and bottom, then the height is set to the width. Example: a 200x180
        /// client with labels gives margin 35 and vertical inset 26, so the knob sits at (35, 26)
        /// sized 130x130.
        /// </summary>
        private void KnobCtl_Resize(object sender, EventArgs e)
        {
            rKnob = new Rectangle();
            Rectangle rThis = ClientRectangle;
            rThis.Inflate(-GetScaleMargin(), - ((3 * GetScaleMargin()) / 4));
            rThis.Height = rThis.Width;
            rKnob = rThis;
            Invalidate();
        }

        /// <summary>
        /// Space reserved around the knob for ticks and labels. The first branch is taken whenever
        /// minimum is at most 1000 or maximum at least 1000 and gives 35 pixels with labels, 10
        /// without; the other branch gives 25 with labels.
        /// </summary>
        private int GetScaleMargin()
        {
            int scalemargin;

            if ((minimum <= 1000) || (maximum >= 1000))
            {
                if (LabelsVisible)
                {
                    scalemargin = 35;                    
                }
                else
                {
                    scalemargin = 10;                    
                }
            }
            else
            {
                if (LabelsVisible)
                {
                    scalemargin = 25;                    
                }
                else
                {
                    scalemargin = 10;
                }

            }
            return scalemargin;
        }

        /// <summary>
        /// Nothing is drawn while the knob has zero width or height.
        /// </summary>
        private void DrawKnob(Graphics g)
        {
            GraphicsPath path = new GraphicsPath();
            if ((rKnob.Height == 0) || (rKnob.Width == 0))
            {
                return;
            }
            
            path.AddEllipse(rKnob);

            // The gradient runs from KnobCenterColor at the lit spot to KnobSurroundColor along
            // the ellipse edge.
            PathGradientBrush pthGrBrush = new PathGradientBrush(path);

            // the lit spot of the knob lies up and left of its center
            pthGrBrush.CenterPoint = new Point(rKnob.X + 5 * rKnob.Width / 15, rKnob.Y + 4 * rKnob.Height / 15);
            pthGrBrush.CenterColor = knobCenterColor;
            pthGrBrush.SurroundColors = new Color[] { knobSurroundColor };

            g.FillEllipse(pthGrBrush, rKnob);

            //draw a border in the background color of the control
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // SmoothingMode stays AntiAlias on this Graphics for the rest of the paint pass, so
            // the pointer, ticks and labels drawn after DrawKnob are anti-aliased too.
            g.DrawEllipse(
                 new Pen(this.BackColor),
                 rKnob);

            //draw an outer border in the background color, too
            Rectangle rOuter = new Rectangle();
            rOuter = rKnob;
            rOuter.Inflate(1, 1);
            g.DrawEllipse(
                        new Pen(this.BackColor),
                        rOuter);
        }

        /// <summary>
        /// Builds a PointerSize square centered on the pointer point; with odd sizes the integer
        /// halving loses a pixel, so 7 gives a 6-pixel square. The one-pixel BackColor pen sets the
        /// bevel colors in DrawInsetCircle.
        /// </summary>
        private void DrawPointer(Graphics g)
        {
            Point pointerPos = GetPointerPosition();
            
            Rectangle rPointer = new Rectangle(pointerPos.X, pointerPos.Y, 0, 0);
            rPointer.Inflate(pointerSize/2, pointerSize/2);
            DrawInsetCircle(g, rPointer, new Pen(this.BackColor));
        }

        /// <summary>
        /// Subtracts delta from each channel, with 0 as the floor, and returns an opaque color
        /// because alpha is not carried over. Example: (120, 40, 200) with delta 50 gives (70, 0,
        /// 150).
        /// </summary>
        public static Color getDarkColor(Color c, byte delta)
        {
            byte r = 0;
            byte g = 0;
            byte b = 0;

            if (c.R > delta)
            {
                r = (byte)(c.R - delta);
            }
            
            if (c.G > delta)
            {
                g = (byte)(c.G - delta);
            }

            if (c.B > delta)
            {
                b = (byte)(c.B - delta);
            }

            Color dc = Color.FromArgb(r, g, b);
            return dc;
        }

        /// <summary>
        /// Mirror of getDarkColor: adds delta to each channel and uses 255 when the sum reaches 255
        /// or more. Example: (230, 100, 10) with delta 50 gives (255, 150, 60).
        /// </summary>
        public static Color getLightColor(Color c, byte delta)
        {
            byte r = 255;
            byte g = 255;
            byte b = 255;

            if (c.R + delta < 255)
            {
                r = (byte)(c.R + delta);
            }

            if (c.G + delta < 255)
            {
                g = (byte)(c.G + delta);
            }

            if (c.B + delta < 255)
            {
                b = (byte)(c.B + delta);
            }

            Color dc = Color.FromArgb(r, g, b);
            return dc;
        }

        /// <summary>
        /// Draws one ring per unit of pen width, each a pixel further in: a light half from -45
        /// degrees and a dark half from 135. DrawArc angles run clockwise on screen, so light
        /// covers the lower right and dark the upper left. The interior, shrunk by a pixel, is
        /// filled with pointerColor, not the pen's color. If a ring shrinks to zero size, the
        /// method returns before filling.
        /// </summary>
        public void DrawInsetCircle(Graphics g, Rectangle r, Pen p)
        {

            Pen darkPen = new Pen(getDarkColor(p.Color, 50));
            Pen lightPen = new Pen(getLightColor(p.Color, 50));
            
            for(int i=0; i<p.Width; i++)
            {
                Rectangle r1 = new Rectangle(r.X+i, r.Y+i, r.Width-i*2, r.Height-i*2);
                if ((r1.Height == 0) || (r1.Width == 0))
                {
                    return;
                }
                g.DrawArc(lightPen, r1, -45, 180);
                g.DrawArc(darkPen, r1, 135, 180);
            }

            r.Inflate(-1, -1);
            SolidBrush sb = new SolidBrush(pointerColor);

            g.FillEllipse(sb, r);            
        }

        /// <summary>
        /// Collects tick end points in inner/outer pairs on an integer grid. The major step is the
        /// truncated range over the interval count, at least 1, and the minor step is truncated the
        /// same way. Example: 0..100 with 5 and 5 gives majors every 20 and minors at 4, 8, 12 and
        /// 16 between them.
        /// </summary>
        void CalcTickPoints( List<Point> major, List<Point> minor)
        {
            int increment = (int)((Maximum - Minimum) / NumMajorTickIntervals);
            increment = Math.Max(1, increment);

            for (int i = (int)Minimum; i <= (int)Maximum; )
            {                
                Point major_i = GetScaleMarkerPointMajorInner(i);
                Point major_o = GetScaleMarkerPointMajorOuter(i);
                major.Add(major_i);
                major.Add(major_o);

                if (MinorTicksVisible && (i < ((int)Maximum)))
                {
                    double increm = Math.Abs((Maximum - Minimum)/NumMajorTickIntervals/NumMinorTickIntervals);
                    increm = Math.Max(1, increm);

                    for(int j = i+(int)increm; j < (i + increment); j += (int)increm)
                    {
                        Point min_i = GetScaleMarkerPointMinorInner(j);
                        Point min_o = GetScaleMarkerPointMinorOuter(j);
                        minor.Add(min_i);
                        minor.Add(min_o);
                    }
                }
                i += increment;

            }
        }

        /// <summary>
        /// There are NumMajorTickIntervals + 1 majors from Minimum, with a step of (Max - Min) /
        /// intervals. The minors sit at v + (j + 1) * increm, so the last minor of each
        /// interval falls on the next major. For example, 0..100 gives minors at 4..20.
        /// </summary>
        private void DrawScale(Graphics g)
        {
            // The step stays a double, so a 0..7 range with 5 intervals puts majors at 0, 1.4,
            // 2.8, 4.2, 5.6 and 7.
            double increment = (Maximum - Minimum) / NumMajorTickIntervals;
            for (int i = 0; i <= NumMajorTickIntervals; i++)
            {
                double v = Minimum + i * increment;
                Point p = GetScaleMarkerPointMajorInner(v);
                {
                    Point major_i = GetScaleMarkerPointMajorInner(v);
                    Point major_o = GetScaleMarkerPointMajorOuter(v);

                    {
                        // A 2x2 cyan square marks the far end of each major tick, drawn before the
                        // tick line.
                        Rectangle rectPoint = new Rectangle(p.X, p.Y, 0, 0);
                        rectPoint.Inflate(1, 1);
                        g.FillRectangle(new SolidBrush(Color.Cyan), rectPoint);
                    }

                    g.DrawLine(new Pen(ForeColor, majorTickWidth), major_i, major_o);

                    if (MinorTicksVisible && (i < NumMajorTickIntervals))
                    {
                        double increm = Math.Abs((Maximum - Minimum) / NumMajorTickIntervals / NumMinorTickIntervals);

                        for (int j = 0; j < NumMinorTickIntervals; j++)
                        {
                            // This local val shadows the field and holds only the minor tick's
                            // value.
                            double val = v + increm + j * increm;
                            {
                                Point min_i = GetScaleMarkerPointMinorInner(val);
                                Point min_o = GetScaleMarkerPointMinorOuter(val);
                                g.DrawLine(
                                    new Pen(ForeColor),
                                    min_i,
                                    min_o);
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Computes label rectangles at the same integer steps DrawLabels uses, one rectangle per
        /// label.
        /// </summary>
        private List<Rectangle> CalcLabelsRects()
        {
            List<Rectangle> rectList = new List<Rectangle>();

            int increment = (int)((Maximum - Minimum) / NumMajorTickIntervals);
            increment = Math.Max(1, increment);

            for (int i = (int)Minimum; i <= (int)Maximum; )
            {
                Point major = GetScaleMarkerPointMajorInner(i);
                Rectangle rectT = CalcLabelTextRect(major, i);
                rectList.Add(rectT);

                i += increment;

            } 

            return rectList;
        }

        /// <summary>
        /// Places a label box next to the major tick point p. On the right half the box starts 2
        /// pixels right of p; on the left it ends at p. It is then pulled back toward the tick by
        /// |sin| of the angle times half its width, so labels near the top or bottom center over
        /// the tick and labels at the sides sit beside it.
        /// </summary>
        private Rectangle CalcLabelTextRect(Point p, double v)
        {
            // Formatted with the current culture, like the text its callers pass to DrawLabel, so
            // the measured size fits the drawn string.
            string strVal = String.Format("{0}", v);
            Point pdask;

            pdask = new Point();
            pdask = p;

            Size sz = TextRenderer.MeasureText(strVal, LabelFont);
            sz.Width = sz.Width - 2;

            Point origin = new Point(rKnob.X + rKnob.Width / 2, rKnob.Y + rKnob.Height / 2);
            double degree = knobCalc.DegFromValRad(v);

            if (p.X >= origin.X)
            {
                p.X += 2;
                pdask.X = p.X - (int)(Math.Abs(Math.Sin(degree)) * (sz.Width / 2));

            }
            else
            {
                p.X -= sz.Width;
                pdask.X = p.X + (int)(Math.Abs(Math.Sin(degree)) * (sz.Width / 2));
            }

            // The threshold is the center's y minus half the measured text width. Points above it
            // get the box above them, 2 pixels clear and moved down by |cos| times a third of the
            // height. Other boxes hang below p, lifted by |cos| times half the height when |cos|
            // exceeds 0.8 (near the horizontal), and by a tenth of the height otherwise.
            if (p.Y <= origin.Y - sz.Width / 2)
            {
                p.Y -= 2;
                p.Y -= sz.Height;
                pdask.Y = p.Y + (int)(Math.Abs(Math.Cos(degree)) * 1 * sz.Height / 3.0);
            }
            else
            {
                if (Math.Abs(Math.Cos(degree)) > 0.8)
                {
                    pdask.Y = p.Y - (int)(Math.Abs(Math.Cos(degree)) * 1 * sz.Height / 2.0);
                }
                else
                {
                    pdask.Y = p.Y - (int)(Math.Abs(Math.Cos(degree)) * 1 * sz.Height / 10.0);
                }
            }

            Rectangle rectFormat = new Rectangle(pdask.X, pdask.Y, sz.Width, sz.Height);
            return rectFormat;
        }

        /// <summary>
        /// Labels follow an integer grid from the truncated Minimum, stepping by the truncated
        /// range over NumMajorTickIntervals, never less than 1; 0..100 with 5 intervals gives 0,
        /// 20, 40, 60, 80 and 100.
        /// </summary>
        private void DrawLabels(Graphics g)
        {
            int increment = (int)((Maximum - Minimum) / NumMajorTickIntervals);
            increment = Math.Max(1, increment);

            for (int i = (int)Minimum; i <= (int)Maximum; )
            {
                Point p = GetScaleMarkerPointMajorInner(i);
                string strVal = String.Format("{0}", i);

                DrawLabel(g, p, i, strVal);

                i += increment;

            } 
        }

        /// <summary>
        /// The text is drawn in black regardless of ForeColor, at the top-left corner of the box
        /// from CalcLabelTextRect.
        /// </summary>
        private void DrawLabel(Graphics g, Point p, double v, string text)
        {
            Rectangle rectFormat = CalcLabelTextRect(p, v);
            
            if (labelRectVisible)
            {
                g.DrawRectangle(new Pen(Color.Red), rectFormat);
            }

            g.DrawString(
                text,
                LabelFont,
                new SolidBrush(Color.Black),
                new Point(rectFormat.Left, rectFormat.Top));
        }

        /// <summary>
        /// Draws one major per decade from Minimum. totalI is the truncated number of decades, so
        /// 1..100 gives majors at 1, 10 and 100, and 1..500 also stops at 100. Minimum must be
        /// positive for Log10 to be finite.
        /// </summary>
        private void DrawScaleLog(Graphics g)
        {
            double dMax = Math.Log10(Maximum);
            double dMin = Math.Log10(Minimum);

            int totalI = (int)(dMax - dMin);
            for (int i = 0; i < (totalI+ 1); i++)
            {
                Point p = GetScaleMarkerPointMajorInner(Math.Pow(10, i + dMin));
                Point o = GetScaleMarkerPointMajorOuter(Math.Pow(10, i + dMin));

                g.DrawLine(new Pen(ForeColor, majorTickWidth), p, o);

                Rectangle rectPoint = new Rectangle(p.X, p.Y, 0, 0);
                rectPoint.Inflate(1, 1);
                g.FillRectangle(new SolidBrush(Color.Cyan), rectPoint);

                if (MinorTicksVisible && (i < totalI))
                {                    
                    // Minors sit at j times the decade's start for j = 1..9: 1, 2, ..., 9 in the
                    // first decade and 10, 20, ..., 90 in the next, with j = 1 falling on the
                    // major. The angle is computed here, so the angle-based helpers are used.
                    for (int j = 1; j < 10; j++)
                    {
                        double sval = Math.Log10(j);
                        double degree = knobCalc.DegFromValRad(Math.Pow(10, i + sval + dMin));

                        Point min_i = GetScaleMarkerPosMinorInner(degree);
                        Point min_o = GetScaleMarkerPosMinorOuter(degree);

                        g.DrawLine(new Pen(ForeColor, 1), min_i, min_o);
                    }
                }

            } 
        }


        private void DrawLabelsLog(Graphics g)
        {
            double dMax = Math.Log10(Maximum);
            double dMin = Math.Log10(Minimum);

            int totalI = (int)(dMax - dMin);

            for (int i = 0; i < (totalI + 1); i++)
            {
                Point p = GetScaleMarkerPointMajorInner(Math.Pow(10, i + dMin));
                string strVal = String.Format("{0}", Math.Pow(10, i + dMin));

                DrawLabel(g, p, Math.Pow(10, i + dMin), strVal);
            } 
        }

        /// <summary>
        /// Arrow and page keys step the value and clamp it to the range; the step is applied only
        /// when the value is not already at that end. Example: Value 98, Maximum 100 and page
        /// increment 10 give 108, clamped to 100. Each handled key raises ValueChangeFinished.
        /// </summary>
        private void KnobCtl_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Right))
            {
                double v = Value;
                if (v < Maximum)
                {
                    v += cursorkeyincrement;
                }

                if (v > Maximum)
                {
                    v = Maximum;
                }
                Value = v;

                SetTextBoxText(Value);

                Refresh();

                OnValueChangeFinished(this);
                return;
            }

            if ((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Left))
            {
                double v = Value;
                if (v > Minimum)
                {
                    v -= cursorkeyincrement;
                }

                if (v < Minimum)
                {
                    v = Minimum;
                }
                Value = v;

                SetTextBoxText(Value);

                Refresh();
                OnValueChangeFinished(this);
                return;
            }

            if (e.KeyCode == Keys.PageUp)
            {
                double v = Value;
                if (v < Maximum)
                {
                    v += pagekeyincrement;
                }

                if (v > Maximum)
                {
                    v = Maximum;
                }
                Value = v;

                SetTextBoxText(Value);

                Refresh();

                OnValueChangeFinished(this);
                return;
            }

            if (e.KeyCode == Keys.PageDown)
            {
                double v = Value;
                if (v > Minimum)
                {
                    v -= pagekeyincrement;
                }

                if (v < Minimum)
                {
                    v = Minimum;
                }
                Value = v;

                SetTextBoxText(Value);

                Refresh();
                OnValueChangeFinished(this);
                return;
            }

            // Return is swallowed so it produces no key press; the value entry itself happens in
            // ProcessCmdKey.
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                return;
            }
        }

        /// <summary>
        /// Return reaches this override even while the child text box has focus, since command keys
        /// pass up the parent chain. Integer text is clamped to Minimum and Maximum times
        /// ValueFactor, written back if clamped, and divided back into Value. Example: factor 10,
        /// range 0..100 and typed 1500 give 1000 in the box and Value 100. Non-integer text changes
        /// nothing, but Return is still consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                int tmp;

                if (Int32.TryParse(textBox.Text, out tmp))
                {
                    if (tmp < (Minimum * ValueFactor))
                    {
                        tmp = (int)Minimum * ValueFactor;
                        textBox.Text = ((int)Minimum * ValueFactor).ToString();
                    }
                    else if (tmp > (Maximum * ValueFactor))
                    {
                        tmp = (int)Maximum * ValueFactor;
                        textBox.Text = ((int)Maximum * valueFactor).ToString();
                    }

                    Value = (double)tmp / ValueFactor;
                    OnValueChangeFinished(this);
                }
                return true; //indicate that you handled this keystroke
            }

            // Call the base class
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Focus() lets the keys work after a click. The offset between the click's angle and the
        /// value's angle is kept so the drag turns the knob relative to the grab. Example: value at
        /// 100 degrees and click at 130 give offset 30; moving to 110 asks knobCalc for the value
        /// at 80 degrees.
        /// </summary>
        private void KnobCtl_MouseDown(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y);

            //Set focus
            Focus();

            double degree = knobCalc.DegFromVal(Value);
            double pointerpos = GetDegreeFromPosition(p);
            startRotatingPos = pointerpos - degree;

            isKnobRotating = true;
        }

        /// <summary>
        /// Ends the drag, sets the final value from the release point, then raises
        /// ValueChangeFinished; this runs on every MouseUp the control receives.
        /// </summary>
        private void KnobCtl_MouseUp(object sender, MouseEventArgs e)
        {
            isKnobRotating = false;
            Value = GetValueFromPosition(new Point(e.X, e.Y), startRotatingPos);
            SetTextBoxText(Value);
            OnValueChangeFinished(this);
        }

        /// <summary>
        /// Moves the value only while a drag begun in MouseDown is active; each move can raise
        /// ValueChanged through the Value setter.
        /// </summary>
        private void KnobCtl_MouseMove(object sender, MouseEventArgs e)
        {
            if (isKnobRotating)
            {
                Value = GetValueFromPosition(new Point(e.X, e.Y), startRotatingPos);
                SetTextBoxText(Value);
            }
        }

        /// <summary>
        /// N0 rounds to a whole number: Value 12.6 with factor 1 shows 13.
        /// </summary>
        private void SetTextBoxText(double val)
        {
            textBox.Text = (val * ValueFactor).ToString("N0", nfi);
        }

        /// <summary>
        /// Arrow keys are navigation keys by default; returning true delivers them to
        /// KnobCtl_KeyDown instead of letting them move focus.
        /// </summary>
        protected override bool IsInputKey(Keys key)
        {
            switch (key)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    return true;

                default:
                    return base.IsInputKey(key);
            }
        }

        /// <summary>
        /// Refresh repaints at once, so the focus rectangle appears or disappears without delay.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            isFocused = true;
            Refresh();

            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            isFocused = false;
            Refresh();

            base.OnLeave(e);
        }


       
        #region IDisposable implementation

        private IContainer components;

        /// <summary>
        /// Disposes the designer container if there is one, then the base control, which also
        /// disposes child controls such as the text box.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region  Windows Forms Designer generated code 

        /// <summary>
        /// Size is assigned before the Resize handler is attached, so that assignment does not run
        /// KnobCtl_Resize.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            this.Name = "KnobCtl";
            Size = new System.Drawing.Size(100, 80);
            MouseDown += new MouseEventHandler(KnobCtl_MouseDown);
            MouseMove += new MouseEventHandler(KnobCtl_MouseMove);
            Resize += new EventHandler(KnobCtl_Resize);
            Paint += new PaintEventHandler(KnobCtl_Paint);
            MouseUp += new MouseEventHandler(KnobCtl_MouseUp);
            KeyDown += new KeyEventHandler(KnobCtl_KeyDown);
            ResumeLayout(false);

        }

        #endregion
    }
}
