/*
 * Numeric spinner that, after each text update, puts the current Value back into an empty or lone
 * "-" box and then selects the text.
 */
using System.Windows.Forms;

namespace EvvaTo
{
	public class BRANELORNumericUpDown : NumericUpDown
	{
		private System.ComponentModel.IContainer components;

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
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
            // BRANELORNumericUpDown
			// 
			this.Size = new System.Drawing.Size(150, 20);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

		public BRANELORNumericUpDown()
		{
			InitializeComponent();
		}

		protected override void UpdateEditText()
		{
			base.UpdateEditText();
			// A cleared box or a bare minus sign is rewritten to Value, for example "0".
			if (Text == "" || Text == "-")
				Text = Value.ToString();
			Select(0, 100);
		}
	}
}
