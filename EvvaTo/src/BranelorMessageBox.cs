/*
 * Modal message box built as a Form. Every Show overload fills in defaults and ends in the
 * four-argument Show. That overload creates the form, sets the label and caption, and lays out the
 * buttons, then shows the form as a dialog and disposes it. The three buttons start hidden.
 * DoButtonLayout reveals those the MessageBoxButtons value needs, and CenterButton resizes the
 * client area and places them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace EvvaTo
{
	public class BranelorMessageBox : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button button1;

		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label label;

		/// <summary>
		/// Private, so instances come only from Show.
		/// </summary>
		private BranelorMessageBox()
		{
			InitializeComponent();
		}

		[DllImport("user32")]
		public extern static int RemoveMenu(IntPtr systemMenu,int itemPosition,int flag);
    
		[DllImport("user32")]
		public extern static IntPtr GetSystemMenu(IntPtr systemMenu,bool revert);
    
		[DllImport("user32")]
		public extern static int GetMenuItemCount(IntPtr systemMenu);
    
		[DllImport ("user32")]
		public extern static int DrawMenuBar(IntPtr currentWindow);

		public static void RemoveMenuItems(IntPtr window)
		{
			int MF_BYPOSITION = 0x00000400;
			int MF_REMOVE = 0x2;
			// Item positions count from zero, so count-1 addresses the last system-menu item.
			IntPtr intptrSystemMenu=GetSystemMenu(window,false);
 
			int n_IntPtrMenuItem=GetMenuItemCount(intptrSystemMenu);
	
			RemoveMenu(intptrSystemMenu,n_IntPtrMenuItem-1,MF_REMOVE|MF_BYPOSITION);
			// Redraws the window's menu bar so the menu change is shown.
			DrawMenuBar(window);
		}

		/// <summary>
		/// Shows the button with the answer it gives; its text is the answer's name, e.g. "Retry".
		/// </summary>
		private static void ShowButton(Button button,DialogResult result)
		{
			button.Visible=true;
			// The caption is the enum name, e.g. DialogResult.Retry shows "Retry".
			button.Text=result.ToString();
			button.DialogResult=result;
		}

		private void DoButtonLayout(MessageBoxButtons buttons)
		{
			// Only these six values are handled; any other leaves every button hidden and keeps
			// the designer size 292x217.
			if(buttons==MessageBoxButtons.OK)
			{
				ShowButton(button1,DialogResult.OK);
				CenterButton(1);
			}
			else if(buttons==MessageBoxButtons.OKCancel)
			{
				ShowButton(button1,DialogResult.OK);
				ShowButton(button2,DialogResult.Cancel);
				CenterButton(2);
			}
			else if(buttons == MessageBoxButtons.YesNo)
			{
				ShowButton(button1,DialogResult.Yes);
				ShowButton(button2,DialogResult.No);
				CenterButton(2);	
				// Only YesNo strips the last system-menu item; reading Handle creates the window
				// before ShowDialog runs.
				RemoveMenuItems(Handle);	
			}
			else if(buttons == MessageBoxButtons.YesNoCancel)
			{
				ShowButton(button1,DialogResult.Yes);
				ShowButton(button2,DialogResult.No);
				ShowButton(button3,DialogResult.Cancel);
				CenterButton(3);
			}
			else if(buttons == MessageBoxButtons.RetryCancel)
			{
				ShowButton(button1,DialogResult.Retry);
				ShowButton(button2,DialogResult.Cancel);
				CenterButton(2);
			}
			else if(buttons == MessageBoxButtons.AbortRetryIgnore)
			{
				ShowButton(button1,DialogResult.Abort);
				ShowButton(button2,DialogResult.Retry);
				ShowButton(button3,DialogResult.Ignore);
				CenterButton(3);
			}
		}

		private void CenterButton(int n)
		{
			// Width is the larger of label width plus both margins and the button row; label X 12
			// with three 75px buttons gives at least 24+85*3=279.
			int width=2*label.Location.X+label.Size.Width;
			if(width<2*label.Location.X+(button1.Size.Width+10)*n)
				width=2*label.Location.X+(button1.Size.Width+10)*n;
			// With the designer label (Y 9, height 13), the height is 22+2*23=68.
			ClientSize = new Size(width,label.Location.Y+label.Size.Height+2*button1.Size.Height);
			// For width 279 and n=3, the x positions come out as 17, 102 and 187, and each y is
			// 22+11=33.
			for(int i=0;i<n;i++)
			{
				Button b=null;
				if(i==0)
					b=button1;
				else if(i==1)
					b=button2;
				else if(i==2)
					b=button3;
				// For n=1 the offset factor is zero, so the button is centred. For n=2 or 3 the
				// buttons sit 85px apart, symmetric about the centre. They go half a button height
				// below the label.
				b.Location=new Point((ClientSize.Width-b.Size.Width+(2*i-n+1)*(b.Size.Width+10))/2,label.Location.Y+label.Size.Height+button1.Size.Height/2);
			}
		}

		public static DialogResult Show(String text)
		{
			// The cast picks the owner overload; a bare null would fit both (IWin32Window,String)
			// and (String,String).
			return Show((IWin32Window)null,text);
		}

		public static DialogResult Show(IWin32Window window,String text)
		{
			return Show(window,text,"");
		}

		public static DialogResult Show(String text,String caption)
		{
			return Show(null,text,caption);
		}

		public static DialogResult Show(IWin32Window window,String text,String caption)
		{
			return Show(window,text,caption,MessageBoxButtons.OK);
		}

		public static DialogResult Show(String text,MessageBoxButtons buttons)
		{
			return Show((IWin32Window)null,text,buttons);
		}
		
		public static DialogResult Show(IWin32Window window,String text,MessageBoxButtons buttons)
		{
			return Show(window,text,"",buttons);
		}

		public static DialogResult Show(String text,String caption,MessageBoxButtons buttons)
		{
			return Show(null,text,caption,buttons);
		}

		public static DialogResult Show(IWin32Window window,String text,String caption,MessageBoxButtons buttons)
		{
			// The using block disposes the form after ShowDialog returns its result.
			using(BranelorMessageBox mcsmessageBox=new BranelorMessageBox())
			{
				mcsmessageBox.label.Text=text;
				mcsmessageBox.Text=caption;
				mcsmessageBox.DoButtonLayout(buttons);
				if(window==null)
					return mcsmessageBox.ShowDialog();
				else
					return mcsmessageBox.ShowDialog(window);
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code generated by the Windows Form Designer

		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.label = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(15, 157);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 0;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(106, 157);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 1;
			this.button2.Text = "Cancel";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Visible = false;
			//
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(205, 157);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 23);
			this.button3.TabIndex = 2;
			this.button3.Text = "Yes";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Visible = false;
			// 
			// label
			// 
			this.label.AutoSize = true;
			this.label.Location = new System.Drawing.Point(12, 9);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(29, 13);
			this.label.TabIndex = 4;
			this.label.Text = "label";
			// 
			// BRANELORMessageBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 217);
			this.Controls.Add(this.label);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BRANELORMessageBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BRANELORMessageBox";
			this.ResumeLayout(false);
			this.PerformLayout();			
		}
		#endregion

	}
}
