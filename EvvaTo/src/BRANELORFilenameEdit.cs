using System.Runtime.InteropServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace EvvaTo
{
	/// <summary>
	/// Summary description for BRANELORFilenameEdit.
	/// </summary>
	public class BRANELORFilenameEdit : TextBox
	{
		private System.ComponentModel.IContainer components;

		protected string filename = "";

		#region Dll import
		[DllImport("shlwapi.dll", CharSet = CharSet.Auto)]
		private static extern bool PathCompactPath(
			IntPtr hDC,
			[In, Out] StringBuilder pszPath,
			int dx);

		[DllImport("shlwapi.dll", CharSet = CharSet.Auto)]
		private static extern bool PathCompactPathEx(
			[Out] StringBuilder pszOut,
			string szPath,
			int cchMax,
			int dwFlags);
		
		[DllImport("gdi32.dll")]
		private static extern IntPtr SelectObject(   
			IntPtr hdc,
			IntPtr hgdiobj);

		[DllImport("gdi32.dll")]
		private static extern bool DeleteObject(
			IntPtr hObject);
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the control
		/// </summary>
		public BRANELORFilenameEdit()
			: base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary>
		/// Initializes a new instance of the control
		/// </summary>
		/// <param name="container">The container</param>
		public BRANELORFilenameEdit(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Gets/Sets the filename to be diplayed
		/// </summary>
		public string Filename
		{
			// Filename holds the full path; Text shows it shortened while the box is unfocused.
			get{return filename;}
			set
			{
				filename = value;
				if(this.Focused)
					this.Text = filename;
				else
					this.Text = GetElipseFilename();
			}
		}
		#endregion

		#region Eventhandling
		protected override void OnGotFocus(EventArgs e)
		{
			this.Text = filename;
			base.OnGotFocus (e);
		}

		/// <summary>
		/// The edited text becomes the new full path before it is shortened for display.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			filename = this.Text;
			this.Text = GetElipseFilename();
			base.OnLostFocus (e);
		}

		/// <summary>
		/// The shortened text depends on the width, so it is rebuilt on resize, but not while the
		/// full path is being edited.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			if(!this.Focused)
				this.Text =GetElipseFilename();
			base.OnSizeChanged (e);
		}
		#endregion

		#region Helper function

		/// <summary>
		/// Shortens the full path with an ellipsis so it fits the client width when drawn in the
		/// control's font.
		/// </summary>
		protected string GetElipseFilename()
		{
			Graphics graphics = this.CreateGraphics();
			IntPtr h = graphics.GetHdc();

			// Select the control's current font into the device context
			IntPtr hFont = this.Font.ToHfont();
			IntPtr old = SelectObject(h, hFont);

			// Call the API...
			StringBuilder sb = new StringBuilder(filename);
			// Two pixels are kept back from the client width as a margin.
			int wid = this.ClientSize.Width-2;

			PathCompactPath(h,sb, wid);

			// Restore the old font to the device context
			SelectObject(h, old);
			DeleteObject(hFont);
			graphics.ReleaseHdc(h);
			graphics.Dispose();
			return sb.ToString();
		}
		#endregion

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
