using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvvaTo
{
	public delegate String CustomTickLabelEventHandler(Object Sender, Double value, ref Boolean major);
	public delegate void ValueChangeFinishedEventHandler(Object Sender);
	public delegate void ValueChangedEventHandler(Object Sender);

	/// <summary>
	/// Maps knob value to angle and back. Min sits at 225 degrees and Max at -45, over a 270-degree
	/// sweep. The angle falls as the value rises.
	/// </summary>
	abstract class KnobCalc
	{
		/// <summary>
		/// Used to calculate value.
		/// </summary>
		protected Double Min;
		/// <summary>
		/// Used to calculate value.
		/// </summary>
		protected Double Max;
		/// <summary>
		/// Calculate knob value from angle in degree.
		/// </summary>
		/// <param name="deg">Angle in degrees.</param>
		/// <returns>Knob value at angle.</returns>
		public abstract Double ValFromDeg(Double deg);
		/// <summary>
		/// Calculates the angle of the knob from the given value.
		/// </summary>
		public abstract Double DegFromVal(Double val);
		/// <summary>
		/// Constructor that takes bounds.
		/// </summary>
		public KnobCalc(Double min, Double max)
		{
			Min = min;
			Max = max;
		}
		public void SetMin(Double min)
		{
			Min = min;
		}

		public void SetMax(Double max)
		{
			Max = max;
		}

		public Double DegFromValRad(Double val)
		{
			Double deg = DegFromVal(val);

			return deg * Math.PI / 180;
		}
	}

	class KnobCalcLog : KnobCalc
	{
		/// <summary>
		/// Constructor that takes bounds.
		/// </summary>
		public KnobCalcLog(Double min, Double max)
			: base(min, max)
		{
		}

		public override Double ValFromDeg(Double deg)
		{
			// Brings the angle into -90..270 before converting.
			for (; deg > 270; deg -= 360)
				;
			for (; deg < -90; deg += 360)
				;

			Double deg_pos = 225 - deg;
			// Example with Min=1 and Max=1000: there are 3 decades of 90 degrees each. At deg=0,
			// deg_pos=225 gives decade 2 with 45 left over, so val=10^0.5*100≈316.
			Int32 decade = (Int32)(deg_pos / DegDecade());
			Double deg_mod = deg_pos - decade * DegDecade();

			Double log10 = deg_mod / DegDecade();

			Double val = Math.Pow(10, log10);
			Double log10_min = Math.Log10(Min);
			Double mul = Math.Pow(10, log10_min + decade);
			val *= mul;

			if (val > Max)
				val = Max;
			if (val < Min)
				val = Min;

			return val;
		}

		public Double DegDecade()
		{
			Double log10max = Math.Log10(Max);
			Double log10min = Math.Log10(Min);
			// Counts decades, a partial one included, so Max sits at the end of the sweep. Log10
			// needs Min and Max above zero.
			Double decades = log10max - log10min;
			return 270.0 / decades;
		}

		public override Double DegFromVal(Double val)
		{
			// This is the decade's start angle minus the offset within the decade. For 316 that is
			// 225-180=45, minus log10(3.16)*90=45, giving 0.
			return DegMajorDecade(val) - DegFromValRel(val);
		}

		private Double DegFromValRel(Double val)
		{
			Int32 decade = (Int32)Math.Floor(Math.Log10(val));
			Double degdecade = DegDecade();
			Double valrel = val * Math.Pow(10, -decade);
			return Math.Log10(valrel) * degdecade;
		}

		private Double DegMajorDecade(Double val)
		{
			Int32 decade = (Int32)Math.Floor(Math.Log10(val));
			Double log10max = Math.Log10(Max);
			Double log10min = Math.Log10(Min);
			Double decades = log10max - log10min;
			Double majorDecade = decade - log10min;

			Double deg = 270.0 * majorDecade / decades;
			deg = 225 - deg;
			return deg;
		}
	}

	class KnobCalcLin : KnobCalc
	{
		/// <summary>
		/// Constructor that takes bounds.
		/// </summary>
		public KnobCalcLin(Double min, Double max)
			: base(min, max)
		{
		}

		public override Double ValFromDeg(Double deg)
		{
			for (; deg > 270; deg -= 360)
				;
			for (; deg < -90; deg += 360)
				;

			// Example with Min=0 and Max=100: deg=90 gives 135*100/270=50.
			Double val = (225 - deg) * (Max - Min) / 270.0;
            val += Min;

            if (val > Max)
                val = Max;
            if (val < Min)
                val = Min;

			return val;
		}

		public override Double DegFromVal(Double val)
		{
			Double deg = 270 * (val - Min) / (Max - Min);
			return 225 - deg;
		}
	}
}
