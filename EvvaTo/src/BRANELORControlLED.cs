/*
 * Draws an LED as three stacked filled circles: a border disc, an "off" disc inset by one pixel,
 * and, when On is true, an "on" disc inset by two pixels, topped by a short reflection stroke.
 * Each appearance setter stores its value and calls Refresh, so the control repaints from the
 * fields at once. The Paint handler is attached only in InitializeComponent, so every constructor
 * must call it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace EvvaTo
{
	/// <summary>
	/// Toolbox icon comes from the BRANELORControlLED.bmp resource next to this type.
	/// </summary>
	[ToolboxBitmap(typeof(BRANELORControlLED),"BRANELORControlLED.bmp")]
	[DefaultEvent("Click")]
	public class BRANELORControlLED : Control
	{
		private IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// BRANELORControlLED
			//
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.BRANELORControlLED_Paint);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Drawn size in pixels; the Paint handler never reads the control's Size, so the LED stays
		/// 16x16 at the top-left corner however large the control is.
		/// </summary>
		float LEDsize = 16;
		Color m_LEDColor = Color.Red;
		Color m_LEDOffColor = Color.Gray;
		Color m_BorderColor = Color.Black;
		Color m_ReflectionColor = Color.White;
		Boolean m_On = true;

		public BRANELORControlLED()
		{
			// Without this call BRANELORControlLED_Paint is never attached and no LED is drawn.
			InitializeComponent();
		}

		public BRANELORControlLED(System.ComponentModel.IContainer container)
		{
			// Registering with the container lets it dispose this control along with its other
			// components.
			container.Add(this);
			InitializeComponent();
		}

		[Category("Appearance")]
		public Color LEDColor
		{
			get { return m_LEDColor; }
			set
			{
				m_LEDColor = value;
				// Refresh invalidates and repaints at once; the other appearance setters below do
				// the same.
				this.Refresh();
			}
		}

		[Category("Appearance")]
		public Color LEDOffColor
		{
			get { return m_LEDOffColor; }
			set
			{
				m_LEDOffColor = value;
				this.Refresh();
			}
		}

		[Category("Appearance")]
		public Color BorderColor
		{
			get { return m_BorderColor; }
			set
			{
				m_BorderColor = value;
				this.Refresh();
			}
		}

		[Category("Appearance")]
		public Color ReflectionColor
		{
			get { return m_ReflectionColor; }
			set
			{
				m_ReflectionColor = value;
				this.Refresh();
			}
		}

		[Category("Appearance")]
		public Boolean On
		{
			get { return m_On; }
			set
			{
				// When false, the inner disc is skipped and the off-coloured disc shows through.
				m_On = value;
				this.Refresh();
			}
		}

		private void BRANELORControlLED_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Brush brush_Border = new SolidBrush(m_BorderColor);
			Brush brush_Off = new SolidBrush(m_LEDOffColor);
			Brush brush_On = new SolidBrush(m_LEDColor);
			
			Pen pen_Border = new Pen(m_BorderColor, 1);
			Pen pen_Off = new Pen(m_LEDOffColor, 1);
			Pen pen_On = new Pen(m_LEDColor, 1);
			Pen pen_Reflection = new Pen(m_ReflectionColor, 1);

			RectangleF rect;

			// With LEDsize 16: the border disc spans 0..16, the off disc starts at (1,1) with size
			// 14, and the on disc starts at (2,2) with size 12, leaving a one-pixel ring of each
			// colour around the next.
			rect = new RectangleF(0, 0, LEDsize, LEDsize);
			e.Graphics.DrawEllipse(pen_Border, rect);
			e.Graphics.FillEllipse(brush_Border, rect);

			rect = new RectangleF(1, 1, LEDsize-2, LEDsize-2);
			e.Graphics.DrawEllipse(pen_Off, rect);
			e.Graphics.FillEllipse(brush_Off, rect);

			if(m_On)
			{
				rect = new RectangleF(2, 2, LEDsize-4, LEDsize-4);
				e.Graphics.DrawEllipse(pen_On, rect);
				e.Graphics.FillEllipse(brush_On, rect);
			}

			// ...and a small reflection section to make it look a little more realistic.
			e.Graphics.DrawLine(pen_Reflection, LEDsize/4, LEDsize/2, LEDsize/2, LEDsize/4);
			// A second stroke one pixel up thickens the reflection; with size 16 the first runs
			// (4,8) to (8,4) and this one runs (4,7) to (7,4).
			e.Graphics.DrawLine(pen_Reflection, LEDsize/4, (LEDsize/2)-1, (LEDsize/2)-1, LEDsize/4);

			// New pens and brushes are made on every paint and hold GDI+ handles, so each one is
			// released here.
			brush_Border.Dispose();
			brush_Off.Dispose();
			brush_On.Dispose();
			pen_Border.Dispose();
			pen_Off.Dispose();
			pen_On.Dispose();
			pen_Reflection.Dispose();
		}
	}
}
