using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Branelor.Usb;
using EvvaTo;

namespace PPS5
{
  partial class MainForm
  {
    #region Windows Form Designer generated code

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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.avFaderA = new EvvaTo.AVFader();
      this.btFastA = new System.Windows.Forms.Button();
      this.cbOnA = new System.Windows.Forms.CheckBox();
      this.tbSpeedA = new System.Windows.Forms.TextBox();
      this.panel1 = new System.Windows.Forms.Panel();
      this.cbSerialNumbers = new System.Windows.Forms.ComboBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.branelorControlLED1 = new EvvaTo.BRANELORControlLED(this.components);
      this.btAbout = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.cbOnB0 = new System.Windows.Forms.CheckBox();
      this.btFastB0 = new System.Windows.Forms.Button();
      this.avFaderB0 = new EvvaTo.AVFader();
      this.cbOnB1 = new System.Windows.Forms.CheckBox();
      this.btFastB1 = new System.Windows.Forms.Button();
      this.avFaderB1 = new EvvaTo.AVFader();
      this.cbOnB2 = new System.Windows.Forms.CheckBox();
      this.btFastB2 = new System.Windows.Forms.Button();
      this.avFaderB2 = new EvvaTo.AVFader();
      this.cbOnB3 = new System.Windows.Forms.CheckBox();
      this.btFastB3 = new System.Windows.Forms.Button();
      this.avFaderB3 = new EvvaTo.AVFader();
      this.tbSpeedB3 = new System.Windows.Forms.TextBox();
      this.tbSpeedB2 = new System.Windows.Forms.TextBox();
      this.tbSpeedB1 = new System.Windows.Forms.TextBox();
      this.tbSpeedB0 = new System.Windows.Forms.TextBox();
      this.panel2 = new System.Windows.Forms.Panel();
      this.label6 = new System.Windows.Forms.Label();
      this.panel3 = new System.Windows.Forms.Panel();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.cbDigInB0 = new System.Windows.Forms.CheckBox();
      this.label7 = new System.Windows.Forms.Label();
      this.cbDigInB1 = new System.Windows.Forms.CheckBox();
      this.cbDigInB2 = new System.Windows.Forms.CheckBox();
      this.cbDigInB3 = new System.Windows.Forms.CheckBox();
      this.cbDigInA = new System.Windows.Forms.CheckBox();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.panel2.SuspendLayout();
      this.panel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // avFaderA
      // 
      this.avFaderA.AreaColor = System.Drawing.Color.White;
      this.avFaderA.BigChange = 1000;
      this.avFaderA.DisabledTickColor = System.Drawing.SystemColors.GrayText;
      this.avFaderA.InSideColor = System.Drawing.Color.Lime;
      this.avFaderA.Location = new System.Drawing.Point(3, 44);
      this.avFaderA.MaxArea = 100;
      this.avFaderA.Maximum = 10000;
      this.avFaderA.MaxRange = 10000;
      this.avFaderA.MinArea = 0;
      this.avFaderA.Minimum = 0;
      this.avFaderA.MinRange = 0;
      this.avFaderA.Name = "avFaderA";
      this.avFaderA.OutSideColor = System.Drawing.Color.Red;
      this.avFaderA.Size = new System.Drawing.Size(75, 350);
      this.avFaderA.SmallChange = 100;
      this.avFaderA.TabIndex = 10;
      this.avFaderA.Tag = "0_0";
      this.avFaderA.Text = "avFader1";
      this.avFaderA.TickColor = System.Drawing.Color.Black;
      this.avFaderA.TickFrequency = 500;
      this.avFaderA.Value = 0;
      this.avFaderA.ValueChangeFinished += new EvvaTo.ValueChangeFinishedEventHandler(this.avFader_ValueChangeFinished);
      this.avFaderA.CustomTickLabel += new EvvaTo.CustomTickLabelEventHandler(this.avFader_CustomTickLabel);
      // 
      // btFastA
      // 
      this.btFastA.Location = new System.Drawing.Point(3, 3);
      this.btFastA.Name = "btFastA";
      this.btFastA.Size = new System.Drawing.Size(75, 23);
      this.btFastA.TabIndex = 5;
      this.btFastA.Tag = "0_0";
      this.btFastA.Text = "Fast";
      this.btFastA.UseVisualStyleBackColor = true;
      this.btFastA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btFast_MouseDown);
      this.btFastA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btFast_MouseUp);
      // 
      // cbOnA
      // 
      this.cbOnA.Appearance = System.Windows.Forms.Appearance.Button;
      this.cbOnA.Location = new System.Drawing.Point(3, 453);
      this.cbOnA.Name = "cbOnA";
      this.cbOnA.Size = new System.Drawing.Size(75, 23);
      this.cbOnA.TabIndex = 20;
      this.cbOnA.Tag = "0_0";
      this.cbOnA.Text = "On";
      this.cbOnA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.cbOnA.UseVisualStyleBackColor = true;
      this.cbOnA.Click += new System.EventHandler(this.cbOn_Click);
      // 
      // tbSpeedA
      // 
      this.tbSpeedA.Location = new System.Drawing.Point(3, 415);
      this.tbSpeedA.Name = "tbSpeedA";
      this.tbSpeedA.Size = new System.Drawing.Size(41, 20);
      this.tbSpeedA.TabIndex = 15;
      this.tbSpeedA.Tag = "0_0";
      this.tbSpeedA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tbSpeedA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSpeed_KeyPress);
      this.tbSpeedA.Leave += new System.EventHandler(this.tbSpeed_Leave);
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.cbSerialNumbers);
      this.panel1.Controls.Add(this.pictureBox1);
      this.panel1.Controls.Add(this.branelorControlLED1);
      this.panel1.Controls.Add(this.btAbout);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Location = new System.Drawing.Point(12, 12);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(491, 36);
      this.panel1.TabIndex = 0;
      // 
      // cbSerialNumbers
      // 
      this.cbSerialNumbers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbSerialNumbers.FormattingEnabled = true;
      this.cbSerialNumbers.Location = new System.Drawing.Point(3, 7);
      this.cbSerialNumbers.Name = "cbSerialNumbers";
      this.cbSerialNumbers.Size = new System.Drawing.Size(75, 21);
      this.cbSerialNumbers.TabIndex = 24;
      this.cbSerialNumbers.SelectedIndexChanged += new System.EventHandler(this.cbSerialNumbers_SelectedIndexChanged);
      // 
      // pictureBox1
      // 
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(379, 1);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(108, 35);
      this.pictureBox1.TabIndex = 23;
      this.pictureBox1.TabStop = false;
      // 
      // branelorControlLED1
      // 
      this.branelorControlLED1.BorderColor = System.Drawing.Color.Black;
      this.branelorControlLED1.LEDColor = System.Drawing.Color.Lime;
      this.branelorControlLED1.LEDOffColor = System.Drawing.Color.Gray;
      this.branelorControlLED1.Location = new System.Drawing.Point(84, 7);
      this.branelorControlLED1.Name = "branelorControlLED1";
      this.branelorControlLED1.On = true;
      this.branelorControlLED1.ReflectionColor = System.Drawing.Color.White;
      this.branelorControlLED1.Size = new System.Drawing.Size(18, 18);
      this.branelorControlLED1.TabIndex = 1;
      this.branelorControlLED1.Text = "branelorControlLED1";
      // 
      // btAbout
      // 
      this.btAbout.Location = new System.Drawing.Point(292, 5);
      this.btAbout.Name = "btAbout";
      this.btAbout.Size = new System.Drawing.Size(75, 23);
      this.btAbout.TabIndex = 22;
      this.btAbout.Text = "About...";
      this.btAbout.UseVisualStyleBackColor = true;
      this.btAbout.Click += new System.EventHandler(this.btAbout_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(108, 10);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(59, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Connected";
      // 
      // cbOnB0
      // 
      this.cbOnB0.Appearance = System.Windows.Forms.Appearance.Button;
      this.cbOnB0.Location = new System.Drawing.Point(3, 453);
      this.cbOnB0.Name = "cbOnB0";
      this.cbOnB0.Size = new System.Drawing.Size(75, 23);
      this.cbOnB0.TabIndex = 16;
      this.cbOnB0.Tag = "1_0";
      this.cbOnB0.Text = "On";
      this.cbOnB0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.cbOnB0.UseVisualStyleBackColor = true;
      this.cbOnB0.Click += new System.EventHandler(this.cbOn_Click);
      // 
      // btFastB0
      // 
      this.btFastB0.Location = new System.Drawing.Point(3, 3);
      this.btFastB0.Name = "btFastB0";
      this.btFastB0.Size = new System.Drawing.Size(75, 23);
      this.btFastB0.TabIndex = 1;
      this.btFastB0.Tag = "1_0";
      this.btFastB0.Text = "Fast";
      this.btFastB0.UseVisualStyleBackColor = true;
      this.btFastB0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btFast_MouseDown);
      this.btFastB0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btFast_MouseUp);
      // 
      // avFaderB0
      // 
      this.avFaderB0.AreaColor = System.Drawing.Color.White;
      this.avFaderB0.BigChange = 1000;
      this.avFaderB0.DisabledTickColor = System.Drawing.SystemColors.GrayText;
      this.avFaderB0.InSideColor = System.Drawing.Color.Lime;
      this.avFaderB0.Location = new System.Drawing.Point(3, 44);
      this.avFaderB0.MaxArea = 100D;
      this.avFaderB0.Maximum = 10000;
      this.avFaderB0.MaxRange = 10000;
      this.avFaderB0.MinArea = 0;
      this.avFaderB0.Minimum = 0;
      this.avFaderB0.MinRange = 0;
      this.avFaderB0.Name = "avFaderB0";
      this.avFaderB0.OutSideColor = System.Drawing.Color.Red;
      this.avFaderB0.Size = new System.Drawing.Size(75, 350);
      this.avFaderB0.SmallChange = 100;
      this.avFaderB0.TabIndex = 6;
      this.avFaderB0.Tag = "1_0";
      this.avFaderB0.Text = "avFader2";
      this.avFaderB0.TickColor = System.Drawing.Color.Black;
      this.avFaderB0.TickFrequency = 500;
      this.avFaderB0.Value = 0;
      this.avFaderB0.ValueChangeFinished += new EvvaTo.ValueChangeFinishedEventHandler(this.avFader_ValueChangeFinished);
      this.avFaderB0.CustomTickLabel += new EvvaTo.CustomTickLabelEventHandler(this.avFader_CustomTickLabel);
      // 
      // cbOnB1
      // 
      this.cbOnB1.Appearance = System.Windows.Forms.Appearance.Button;
      this.cbOnB1.Location = new System.Drawing.Point(104, 453);
      this.cbOnB1.Name = "cbOnB1";
      this.cbOnB1.Size = new System.Drawing.Size(75, 23);
      this.cbOnB1.TabIndex = 17;
      this.cbOnB1.Tag = "1_1";
      this.cbOnB1.Text = "On";
      this.cbOnB1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.cbOnB1.UseVisualStyleBackColor = true;
      this.cbOnB1.Click += new System.EventHandler(this.cbOn_Click);
      // 
      // btFastB1
      // 
      this.btFastB1.Location = new System.Drawing.Point(104, 3);
      this.btFastB1.Name = "btFastB1";
      this.btFastB1.Size = new System.Drawing.Size(75, 23);
      this.btFastB1.TabIndex = 2;
      this.btFastB1.Tag = "1_1";
      this.btFastB1.Text = "Fast";
      this.btFastB1.UseVisualStyleBackColor = true;
      this.btFastB1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btFast_MouseDown);
      this.btFastB1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btFast_MouseUp);
      // 
      // avFaderB1
      // 
      this.avFaderB1.AreaColor = System.Drawing.Color.White;
      this.avFaderB1.BigChange = 1000;
      this.avFaderB1.DisabledTickColor = System.Drawing.SystemColors.GrayText;
      this.avFaderB1.InSideColor = System.Drawing.Color.Lime;
      this.avFaderB1.Location = new System.Drawing.Point(104, 44);
      this.avFaderB1.MaxArea = 100;
      this.avFaderB1.Maximum = 10000;
      this.avFaderB1.MaxRange = 10000;
      this.avFaderB1.MinArea = 0;
      this.avFaderB1.Minimum = 0;
      this.avFaderB1.MinRange = 0;
      this.avFaderB1.Name = "avFaderB1";
      this.avFaderB1.OutSideColor = System.Drawing.Color.Red;
      this.avFaderB1.Size = new System.Drawing.Size(75, 350);
      this.avFaderB1.SmallChange = 100;
      this.avFaderB1.TabIndex = 7;
      this.avFaderB1.Tag = "1_1";
      this.avFaderB1.Text = "avFader2";
      this.avFaderB1.TickColor = System.Drawing.Color.Black;
      this.avFaderB1.TickFrequency = 500;
      this.avFaderB1.Value = 0;
      this.avFaderB1.ValueChangeFinished += new EvvaTo.ValueChangeFinishedEventHandler(this.avFader_ValueChangeFinished);
      this.avFaderB1.CustomTickLabel += new EvvaTo.CustomTickLabelEventHandler(this.avFader_CustomTickLabel);
      // 
      // cbOnB2
      // 
      this.cbOnB2.Appearance = System.Windows.Forms.Appearance.Button;
      this.cbOnB2.Location = new System.Drawing.Point(205, 453);
      this.cbOnB2.Name = "cbOnB2";
      this.cbOnB2.Size = new System.Drawing.Size(75, 23);
      this.cbOnB2.TabIndex = 18;
      this.cbOnB2.Tag = "1_2";
      this.cbOnB2.Text = "On";
      this.cbOnB2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.cbOnB2.UseVisualStyleBackColor = true;
      this.cbOnB2.Click += new System.EventHandler(this.cbOn_Click);
      // 
      // btFastB2
      // 
      this.btFastB2.Location = new System.Drawing.Point(205, 3);
      this.btFastB2.Name = "btFastB2";
      this.btFastB2.Size = new System.Drawing.Size(75, 23);
      this.btFastB2.TabIndex = 3;
      this.btFastB2.Tag = "1_2";
      this.btFastB2.Text = "Fast";
      this.btFastB2.UseVisualStyleBackColor = true;
      this.btFastB2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btFast_MouseDown);
      this.btFastB2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btFast_MouseUp);
      // 
      // avFaderB2
      // 
      this.avFaderB2.AreaColor = System.Drawing.Color.White;
      this.avFaderB2.BigChange = 1000;
      this.avFaderB2.DisabledTickColor = System.Drawing.SystemColors.GrayText;
      this.avFaderB2.InSideColor = System.Drawing.Color.Lime;
      this.avFaderB2.Location = new System.Drawing.Point(205, 44);
      this.avFaderB2.MaxArea = 100;
      this.avFaderB2.Maximum = 10000;
      this.avFaderB2.MaxRange = 10000;
      this.avFaderB2.MinArea = 0;
      this.avFaderB2.Minimum = 0;
      this.avFaderB2.MinRange = 0;
      this.avFaderB2.Name = "avFaderB2";
      this.avFaderB2.OutSideColor = System.Drawing.Color.Red;
      this.avFaderB2.Size = new System.Drawing.Size(75, 350);
      this.avFaderB2.SmallChange = 100;
      this.avFaderB2.TabIndex = 8;
      this.avFaderB2.Tag = "1_2";
      this.avFaderB2.Text = "avFader2";
      this.avFaderB2.TickColor = System.Drawing.Color.Black;
      this.avFaderB2.TickFrequency = 500;
      this.avFaderB2.Value = 0;
      this.avFaderB2.ValueChangeFinished += new EvvaTo.ValueChangeFinishedEventHandler(this.avFader_ValueChangeFinished);
      this.avFaderB2.CustomTickLabel += new EvvaTo.CustomTickLabelEventHandler(this.avFader_CustomTickLabel);
      // 
      // cbOnB3
      // 
      this.cbOnB3.Appearance = System.Windows.Forms.Appearance.Button;
      this.cbOnB3.Location = new System.Drawing.Point(302, 453);
      this.cbOnB3.Name = "cbOnB3";
      this.cbOnB3.Size = new System.Drawing.Size(75, 23);
      this.cbOnB3.TabIndex = 19;
      this.cbOnB3.Tag = "1_3";
      this.cbOnB3.Text = "On";
      this.cbOnB3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.cbOnB3.UseVisualStyleBackColor = true;
      this.cbOnB3.Click += new System.EventHandler(this.cbOn_Click);
      // 
      // btFastB3
      // 
      this.btFastB3.Location = new System.Drawing.Point(302, 3);
      this.btFastB3.Name = "btFastB3";
      this.btFastB3.Size = new System.Drawing.Size(75, 23);
      this.btFastB3.TabIndex = 4;
      this.btFastB3.Tag = "1_3";
      this.btFastB3.Text = "Fast";
      this.btFastB3.UseVisualStyleBackColor = true;
      this.btFastB3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btFast_MouseDown);
      this.btFastB3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btFast_MouseUp);
      // 
      // avFaderB3
      // 
      this.avFaderB3.AreaColor = System.Drawing.Color.White;
      this.avFaderB3.BigChange = 1000;
      this.avFaderB3.DisabledTickColor = System.Drawing.SystemColors.GrayText;
      this.avFaderB3.InSideColor = System.Drawing.Color.Lime;
      this.avFaderB3.Location = new System.Drawing.Point(302, 44);
      this.avFaderB3.MaxArea = 100;
      this.avFaderB3.Maximum = 10000;
      this.avFaderB3.MaxRange = 10000;
      this.avFaderB3.MinArea = 0;
      this.avFaderB3.Minimum = 0;
      this.avFaderB3.MinRange = 0;
      this.avFaderB3.Name = "avFaderB3";
      this.avFaderB3.OutSideColor = System.Drawing.Color.Red;
      this.avFaderB3.Size = new System.Drawing.Size(75, 350);
      this.avFaderB3.SmallChange = 100;
      this.avFaderB3.TabIndex = 9;
      this.avFaderB3.Tag = "1_3";
      this.avFaderB3.Text = "avFader2";
      this.avFaderB3.TickColor = System.Drawing.Color.Black;
      this.avFaderB3.TickFrequency = 500;
      this.avFaderB3.Value = 0;
      this.avFaderB3.ValueChangeFinished += new EvvaTo.ValueChangeFinishedEventHandler(this.avFader_ValueChangeFinished);
      this.avFaderB3.CustomTickLabel += new EvvaTo.CustomTickLabelEventHandler(this.avFader_CustomTickLabel);
      // 
      // tbSpeedB3
      // 
      this.tbSpeedB3.Location = new System.Drawing.Point(302, 414);
      this.tbSpeedB3.Name = "tbSpeedB3";
      this.tbSpeedB3.Size = new System.Drawing.Size(41, 20);
      this.tbSpeedB3.TabIndex = 14;
      this.tbSpeedB3.Tag = "1_3";
      this.tbSpeedB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tbSpeedB3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSpeed_KeyPress);
      this.tbSpeedB3.Leave += new System.EventHandler(this.tbSpeed_Leave);
      // 
      // tbSpeedB2
      // 
      this.tbSpeedB2.Location = new System.Drawing.Point(205, 414);
      this.tbSpeedB2.Name = "tbSpeedB2";
      this.tbSpeedB2.Size = new System.Drawing.Size(41, 20);
      this.tbSpeedB2.TabIndex = 13;
      this.tbSpeedB2.Tag = "1_2";
      this.tbSpeedB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tbSpeedB2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSpeed_KeyPress);
      this.tbSpeedB2.Leave += new System.EventHandler(this.tbSpeed_Leave);
      // 
      // tbSpeedB1
      // 
      this.tbSpeedB1.Location = new System.Drawing.Point(104, 414);
      this.tbSpeedB1.Name = "tbSpeedB1";
      this.tbSpeedB1.Size = new System.Drawing.Size(41, 20);
      this.tbSpeedB1.TabIndex = 12;
      this.tbSpeedB1.Tag = "1_1";
      this.tbSpeedB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tbSpeedB1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSpeed_KeyPress);
      this.tbSpeedB1.Leave += new System.EventHandler(this.tbSpeed_Leave);
      // 
      // tbSpeedB0
      // 
      this.tbSpeedB0.Location = new System.Drawing.Point(3, 414);
      this.tbSpeedB0.Name = "tbSpeedB0";
      this.tbSpeedB0.Size = new System.Drawing.Size(41, 20);
      this.tbSpeedB0.TabIndex = 11;
      this.tbSpeedB0.Tag = "1_0";
      this.tbSpeedB0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.tbSpeedB0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSpeed_KeyPress);
      this.tbSpeedB0.Leave += new System.EventHandler(this.tbSpeed_Leave);
      // 
      // panel2
      // 
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel2.Controls.Add(this.cbDigInA);
      this.panel2.Controls.Add(this.label6);
      this.panel2.Controls.Add(this.avFaderA);
      this.panel2.Controls.Add(this.btFastA);
      this.panel2.Controls.Add(this.cbOnA);
      this.panel2.Controls.Add(this.tbSpeedA);
      this.panel2.Location = new System.Drawing.Point(415, 55);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(88, 533);
      this.panel2.TabIndex = 21;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(47, 418);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(38, 13);
      this.label6.TabIndex = 24;
      this.label6.Text = "ml/min";
      // 
      // panel3
      // 
      this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel3.Controls.Add(this.cbDigInB3);
      this.panel3.Controls.Add(this.cbDigInB2);
      this.panel3.Controls.Add(this.cbDigInB1);
      this.panel3.Controls.Add(this.label7);
      this.panel3.Controls.Add(this.cbDigInB0);
      this.panel3.Controls.Add(this.label5);
      this.panel3.Controls.Add(this.label4);
      this.panel3.Controls.Add(this.label3);
      this.panel3.Controls.Add(this.label2);
      this.panel3.Controls.Add(this.btFastB0);
      this.panel3.Controls.Add(this.avFaderB0);
      this.panel3.Controls.Add(this.cbOnB0);
      this.panel3.Controls.Add(this.tbSpeedB0);
      this.panel3.Controls.Add(this.avFaderB1);
      this.panel3.Controls.Add(this.tbSpeedB1);
      this.panel3.Controls.Add(this.btFastB1);
      this.panel3.Controls.Add(this.tbSpeedB2);
      this.panel3.Controls.Add(this.cbOnB1);
      this.panel3.Controls.Add(this.tbSpeedB3);
      this.panel3.Controls.Add(this.avFaderB2);
      this.panel3.Controls.Add(this.cbOnB3);
      this.panel3.Controls.Add(this.btFastB2);
      this.panel3.Controls.Add(this.btFastB3);
      this.panel3.Controls.Add(this.cbOnB2);
      this.panel3.Controls.Add(this.avFaderB3);
      this.panel3.Location = new System.Drawing.Point(12, 55);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(387, 533);
      this.panel3.TabIndex = 23;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(346, 417);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(38, 13);
      this.label5.TabIndex = 23;
      this.label5.Text = "ml/min";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(249, 417);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(38, 13);
      this.label4.TabIndex = 22;
      this.label4.Text = "ml/min";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(148, 417);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(38, 13);
      this.label3.TabIndex = 21;
      this.label3.Text = "ml/min";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(47, 417);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(38, 13);
      this.label2.TabIndex = 20;
      this.label2.Text = "ml/min";
      // 
      // cbDigInB0
      // 
      this.cbDigInB0.AutoSize = true;
      this.cbDigInB0.Location = new System.Drawing.Point(3, 511);
      this.cbDigInB0.Name = "cbDigInB0";
      this.cbDigInB0.Size = new System.Drawing.Size(51, 17);
      this.cbDigInB0.TabIndex = 24;
      this.cbDigInB0.Tag = "1_0";
      this.cbDigInB0.Text = "DigIn";
      this.cbDigInB0.UseVisualStyleBackColor = true;
      this.cbDigInB0.CheckedChanged += new System.EventHandler(this.cbDigIn_CheckedChanged);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(0, 495);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(84, 13);
      this.label7.TabIndex = 25;
      this.label7.Text = "Enable Digital In";
      // 
      // cbDigInB1
      // 
      this.cbDigInB1.AutoSize = true;
      this.cbDigInB1.Location = new System.Drawing.Point(101, 511);
      this.cbDigInB1.Name = "cbDigInB1";
      this.cbDigInB1.Size = new System.Drawing.Size(51, 17);
      this.cbDigInB1.TabIndex = 26;
      this.cbDigInB1.Tag = "1_1";
      this.cbDigInB1.Text = "DigIn";
      this.cbDigInB1.UseVisualStyleBackColor = true;
      this.cbDigInB1.CheckedChanged += new System.EventHandler(this.cbDigIn_CheckedChanged);
      // 
      // cbDigInB2
      // 
      this.cbDigInB2.AutoSize = true;
      this.cbDigInB2.Location = new System.Drawing.Point(202, 511);
      this.cbDigInB2.Name = "cbDigInB2";
      this.cbDigInB2.Size = new System.Drawing.Size(51, 17);
      this.cbDigInB2.TabIndex = 27;
      this.cbDigInB2.Tag = "1_2";
      this.cbDigInB2.Text = "DigIn";
      this.cbDigInB2.UseVisualStyleBackColor = true;
      this.cbDigInB2.CheckedChanged += new System.EventHandler(this.cbDigIn_CheckedChanged);
      // 
      // cbDigInB3
      // 
      this.cbDigInB3.AutoSize = true;
      this.cbDigInB3.Location = new System.Drawing.Point(299, 511);
      this.cbDigInB3.Name = "cbDigInB3";
      this.cbDigInB3.Size = new System.Drawing.Size(51, 17);
      this.cbDigInB3.TabIndex = 28;
      this.cbDigInB3.Tag = "1_3";
      this.cbDigInB3.Text = "DigIn";
      this.cbDigInB3.UseVisualStyleBackColor = true;
      this.cbDigInB3.CheckedChanged += new System.EventHandler(this.cbDigIn_CheckedChanged);
      // 
      // cbDigInA
      // 
      this.cbDigInA.AutoSize = true;
      this.cbDigInA.Location = new System.Drawing.Point(3, 511);
      this.cbDigInA.Name = "cbDigInA";
      this.cbDigInA.Size = new System.Drawing.Size(51, 17);
      this.cbDigInA.TabIndex = 29;
      this.cbDigInA.Tag = "0_0";
      this.cbDigInA.Text = "DigIn";
      this.cbDigInA.UseVisualStyleBackColor = true;
      this.cbDigInA.CheckedChanged += new System.EventHandler(this.cbDigIn_CheckedChanged);
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(514, 600);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "MainForm";
      this.Text = "PPS5";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
