/*
 * Restricts a Windows Forms text box to numeric input and reformats the text after each accepted
 * key. OnKeyPress filters keys and hands the accepted ones to UpdateText, which rebuilds the whole
 * text from the current text plus the new character. The current culture's separators and negative
 * sign are read once in the constructor and used by both. IntValue and DecimalValue parse the
 * formatted text back into numbers.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace EvvaTo
{
	/// <summary>
	/// Text box that accepts numeric input only.
	/// </summary>
	internal class NumericTextBox : TextBox
	{
		private bool allowDecimal;
		private bool allowSeparator;
		private bool skipEvent;

		private int decimalCount;
		private int separatorCount;

		private NumberFormatInfo numberFormatInfo;
		private string decimalSeparator;
		private string groupSeparator;
		private string negativeSign;
		private int []groupSize;

		public NumericTextBox():base()
		{
			// The culture is captured at construction, so a later change to CurrentCulture does
			// not affect this box.
			numberFormatInfo = CultureInfo.CurrentCulture.NumberFormat;

			decimalSeparator = numberFormatInfo.NumberDecimalSeparator; 	// Symbol used as decimal separator.
			groupSeparator = numberFormatInfo.NumberGroupSeparator; 		// Symbol used to separate groups of digits.

			groupSize = numberFormatInfo.NumberGroupSizes; 			// Number of digits in each group.
			negativeSign = numberFormatInfo.NegativeSign; 			// Symbol used to indicate negative value.
		}

		#region Override functions
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress (e);

			string newKey = e.KeyChar.ToString();

			// A digit is not returned from here, but it matches none of the checks below and
			// reaches the final Handled, so it is not inserted twice.
			if(Char.IsDigit(e.KeyChar))
			{
				UpdateText(e.KeyChar);
				e.Handled = true;
			}
			if(Char.IsSeparator(e.KeyChar))
			{
				UpdateText(e.KeyChar);
				e.Handled = true;
				return;
			}

			if(newKey.Equals(decimalSeparator))
			{
				if(allowDecimal)
					UpdateText(e.KeyChar);
				e.Handled = true;
				return;
			}

			if(newKey.Equals("*"))
			{
				if(allowDecimal&&(decimalCount==0))
					skipEvent = true;
				e.Handled = true;
				return;
			}

			if(newKey.Equals(groupSeparator))
			{
				if(allowSeparator)
					UpdateText(e.KeyChar);
				e.Handled = true;
				return;
			}			

			if(newKey.Equals(negativeSign))
			{
				UpdateText(e.KeyChar);
				e.Handled = true;
				return;
			}

			// Backspace is left unhandled, so the base TextBox deletes the character as usual.
			if(e.KeyChar.Equals((char)8))	//backspace key
				return;

			if(e.KeyChar.Equals((char)13))	//enter key
			{
				// Enter is appended and then dropped by UpdateText as a non-digit, so it only
				// reformats the current text.
				UpdateText(e.KeyChar);
				return;
			}

			// Any other key is swallowed.
			e.Handled = true;

		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp (e);

			if(skipEvent)
			{
				skipEvent = false;
			}
		}

		#endregion

		#region Properties
		/// <summary>
		/// Get/Set whether to allow decimal numbers
		/// </summary>
		public bool AllowDecimal
		{
			get
			{
				return this.allowDecimal;
			}
			set
			{
				this.allowDecimal = value;
			}
		}

		/// <summary>
		/// Get/Set whether to allow separator
		/// </summary>
		public bool AllowSeparator
		{
			get
			{
				return this.allowSeparator;
			}
			set
			{
				this.allowSeparator = value;
			}
		}

		/// <summary>
		/// Gets the numeric int value 
		/// </summary>
		public int IntValue
		{
			get
			{
				try
				{
					// On a format or range error this shows a message box and returns 0, so a
					// result of 0 can also mean the parse failed.
					return int.Parse(this.Text,NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands);
				}
				catch (System.FormatException fe)
				{
					MessageBox.Show("invalid format: " + fe.Message.ToString());
					return 0;
				}
				catch(System.OverflowException oe)
				{
					MessageBox.Show("Exceeded min/max value!" + oe.Message.ToString());
					return 0;
				}
			}
		}

		/// <summary>
		/// Gets the numeric decimal value 
		/// </summary>
		public decimal DecimalValue
		{
			get
			{
				try
				{
					return decimal.Parse(this.Text,NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands);
				}
				catch (System.FormatException fe)
				{
					MessageBox.Show("invalid format: " + fe.Message.ToString());
					return new decimal(0);
				}
				catch(System.OverflowException oe)
				{
					MessageBox.Show("Exceeded min/max value!" + oe.Message.ToString());
					return new decimal(0);
				}
			}
		}

		#endregion

		#region Public functions
		
		public void UpdateText(char newKey)
		{
			decimalCount = 0;
			separatorCount = 0;
			// The new key is always appended at the end, whatever the caret position.
			string str1 = this.Text + newKey.ToString();

			string tempString;
			int digitCount = 0;
			char dChar = decimalSeparator.ToCharArray()[0];
			// Only the first character of the decimal separator is used for the split; any text
			// after a second separator is dropped.
			string []strArray = str1.Split(dChar);
			strArray[0].ToCharArray();
			char []targetChar = strArray[0].ToCharArray();
			// Digits are walked from right to left so separators can be counted from the units
			// digit. Example (en-US, group size 3): "1,234" plus '5' reverses to "5432,1", the old
			// comma is skipped, a comma goes in before the fourth digit, and the result is
			// "12,345".
			Array.Reverse(targetChar);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			bool strAppend = false;
			for(int i=0;i<targetChar.Length;i++)
			{

				if(targetChar[i].ToString().Equals(groupSeparator))
					continue;
				else if(targetChar[i].ToString().Equals(decimalSeparator))
				{
					if(!allowDecimal||(decimalCount>0))
						continue;
				}
				else if(targetChar[i].ToString().Equals(negativeSign))
				{
					// The sign is kept only as the first character of the original text; a sign
					// anywhere else is dropped.
					if(i<targetChar.Length-1)
						continue;
					sb.Insert(0,targetChar[i].ToString());
					i++;
				}
				else
				{
					if(allowSeparator&&digitCount>0&&(digitCount%groupSize[0])==0)
					{
						sb.Insert(0,groupSeparator);
						separatorCount++;
					}
					if(Char.IsDigit(targetChar[i]))
					{
						digitCount++;
						strAppend = true;
					}
					if(strAppend)
						sb.Insert(0,targetChar[i].ToString());
					strAppend = false;
				}
			}
			tempString = sb.ToString();
			// When decimals are not allowed, the fractional part is discarded entirely; otherwise
			// only its digits are kept, so "12." stays "12.".
			if(allowDecimal&&(strArray.Length>1))
			{
				char[] tempChar = strArray[1].ToCharArray();
				System.Text.StringBuilder tempBuilder = new System.Text.StringBuilder();
				foreach(char c in tempChar)
				{
					if(Char.IsDigit(c))
						tempBuilder.Append(c);
				}
				tempString+=decimalSeparator +tempBuilder.ToString();
			}
			this.Text = tempString;
			// The caret moves to the end because the text is rebuilt from scratch.
			this.SelectionStart = this.Text.Length;
		}
		#endregion
	}
}
