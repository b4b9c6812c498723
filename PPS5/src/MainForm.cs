/*
 * Runs a USB pump controller from a WinForms window with one fixed pump (axis 0, subaxis 0) and a
 * four-channel pump group (axis 1, subaxes 0–3). Each channel has a fader, a speed box, an On
 * toggle, a Fast button and a digital-input box. Each control's Tag "axis_subaxis" is parsed to
 * index jagged arrays filled in the constructor, and handlers reach the motor through SetSpeed,
 * which maps that pair to a bus address and motor axis. CheckConnection enumerates devices at
 * startup and on each arrival or removal. Selecting a list entry connects, reloads per-serial last
 * speeds from an ini file and loads limits and state from the device.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Branelor.Usb;
using System.Threading;
using EvvaTo;
using Nini.Config;
using Nini.Util;

namespace PPS5
{
  public partial class MainForm : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private AVFader avFaderA;
    private Button btFastA;
    private CheckBox cbOnA;
    private TextBox tbSpeedA;
    private Panel panel1;
    private BRANELORControlLED branelorControlLED1;
    private Label label1;
    private CheckBox cbOnB0;
    private Button btFastB0;
    private AVFader avFaderB0;
    private CheckBox cbOnB1;
    private Button btFastB1;
    private AVFader avFaderB1;
    private CheckBox cbOnB2;
    private Button btFastB2;
    private AVFader avFaderB2;
    private CheckBox cbOnB3;
    private Button btFastB3;
    private AVFader avFaderB3;
    private TextBox tbSpeedB3;
    private TextBox tbSpeedB2;
    private TextBox tbSpeedB1;
    private TextBox tbSpeedB0;
    private const byte BUS = 0;
    private Button btAbout;
    private Panel panel2;
    private Panel panel3;
    private Label label2;
    private Label label6;
    private Label label5;
    private Label label4;
    private Label label3;
    private PictureBox pictureBox1;
    private ComboBox cbSerialNumbers;
    private CBranelorUsbListNet UsbList = null;
    private CPPSDeviceNet PPS = null;
    private CBranelorUsbListEntryNet connectedentry = null;
    private bool already_connected = false;
    private CheckBox cbDigInA;
    private CheckBox cbDigInB3;
    private CheckBox cbDigInB2;
    private CheckBox cbDigInB1;
    private Label label7;
    private CheckBox cbDigInB0;
    /// <summary>
    /// These arrays are indexed [axis][subaxis]; the constructor sizes row 0 to one entry and row 1
    /// to four, matching the Tag values set on the controls.
    /// </summary>
    AVFader[][] avFader = new AVFader[2][];
    CheckBox[][] cbOn = new CheckBox[2][];
    TextBox[][] tbSpeed = new TextBox[2][];
    CheckBox[][] cbDigIn = new CheckBox[2][];
    /// <summary>
    /// Holds fader values, not device speeds, and is saved per device serial number by
    /// WriteIniFile.
    /// </summary>
    int[][] lastspeeds = new int[2][];
    /// <summary>
    /// Sign applied to speeds sent to each axis: +1 for axis 0 and -1 for axis 1. The same sign is
    /// applied when a running speed is read back into a fader.
    /// </summary>
    int[] direction = new int[2];
    /// <summary>
    /// Factor between device speed and fader value, read from the device on connect; fader value
    /// divided by speedunit gives the device speed.
    /// </summary>
    int[][] speedunit = new int[2][];

    public MainForm()
    {
      InitializeComponent();

      avFader[0] = new AVFader[1];
      avFader[1] = new AVFader[4];
      cbOn[0] = new CheckBox[1];
      cbOn[1] = new CheckBox[4];
      tbSpeed[0] = new TextBox[1];
      tbSpeed[1] = new TextBox[4];
      lastspeeds[0] = new int[1];
      lastspeeds[1] = new int[4];
      cbDigIn[0] = new CheckBox[1];
      cbDigIn[1] = new CheckBox[4];
      avFader[0][0] = avFaderA;
      avFader[1][0] = avFaderB0;
      avFader[1][1] = avFaderB1;
      avFader[1][2] = avFaderB2;
      avFader[1][3] = avFaderB3;
      cbOn[0][0] = cbOnA;
      cbOn[1][0] = cbOnB0;
      cbOn[1][1] = cbOnB1;
      cbOn[1][2] = cbOnB2;
      cbOn[1][3] = cbOnB3;
      tbSpeed[0][0] = tbSpeedA;
      tbSpeed[1][0] = tbSpeedB0;
      tbSpeed[1][1] = tbSpeedB1;
      tbSpeed[1][2] = tbSpeedB2;
      tbSpeed[1][3] = tbSpeedB3;
      cbDigIn[0][0] = cbDigInA;
      cbDigIn[1][0] = cbDigInB0;
      cbDigIn[1][1] = cbDigInB1;
      cbDigIn[1][2] = cbDigInB2;
      cbDigIn[1][3] = cbDigInB3;

      direction[0] = 1;
      direction[1] = -1;
      speedunit[0] = new int[1];
      speedunit[1] = new int[4];

      // The arrays must be filled before CheckConnection runs, because a successful connect leads
      // into the selection handler, which writes to them.
      PPS = new CPPSDeviceNet();
      UsbList = new CBranelorUsbListNet(OnDeviceArrival, OnDeviceRemoval);
      UsbList.SetStringFormat("%S");
      CheckConnection();

    }

    private void CheckConnection()
    {
      UsbList.Initialize(DeviceEnumNet.BRANELOR_PPS5_DEVICE);
      CBranelorUsbListEntryNet sameentry = null;
      cbSerialNumbers.Items.Clear();
      foreach (CBranelorUsbListEntryNet entry in UsbList.GetUsbListEntries())
      {
        if (entry.Equals(connectedentry))
        {
          // This flag makes the SelectedItem assignment below refresh the controls without
          // reconnecting. It is reset once that handler has run. The speeds are saved first, as
          // that handler reads them back from the ini file.
          already_connected = true;
          WriteIniFile();
          sameentry = entry;
        }
        cbSerialNumbers.Items.Add(entry);
      }
      // The previously connected device is gone, so an open connection is closed (Disconnect saves
      // speeds first) and the listed devices are tried in order until one returns 0.
      if (sameentry == null)
      {
        if (PPS.IsConnected())
        {
          Disconnect();
        }
        foreach (CBranelorUsbListEntryNet entry in UsbList.GetUsbListEntries())
        {
          if (Connect(entry) == 0)
          {
            // Set so the selection handler does not connect a second time and only loads the
            // controls.
            already_connected = true;
            sameentry = entry;
            break;
          }
        }
      }
      if (sameentry != null)
      {
        // The list was just rebuilt with nothing selected, so this assignment raises
        // SelectedIndexChanged right away; the flag is cleared afterwards so that later user picks
        // reconnect.
        cbSerialNumbers.SelectedItem = sameentry;
        already_connected = false;
      }
      else
      {
        // No device could be reused or connected, so only the LED is switched off.
        branelorControlLED1.On = false;
      }
    }

    private void SetEdit(int axis, int subaxis, int value)
    {
      // Shows a fader value divided by 1000 with one decimal, e.g. 12500 becomes "12.5".
      tbSpeed[axis][subaxis].Text = (value / 1000.0).ToString("0.0");
    }

    /// <summary>
    /// Axis 0 maps to bus address 1, motor axis 0. Axis 1 pairs its channels two per address in
    /// reverse order: subaxis 0 gives (3-0)/2 = 1, address 3, motor 3%2 = 1; subaxis 1 gives
    /// address 3, motor 0; subaxis 2 gives address 2, motor 1; subaxis 3 gives address 2, motor 0.
    /// </summary>
    private byte ReCalcAddressAxis(byte axis, byte subaxis, out byte busaddress)
    {
      if (axis == 0) //Pump1
        busaddress = 0x01;
      else //PumpMulti
      {
        busaddress = (byte)(0x02 + (3 - subaxis) / 2);
        axis = (byte)((3 - subaxis) % 2);
      }
      return axis;
    }

    /// <summary>
    /// Pump index for the pump-mode calls: 4 for axis 0, the subaxis (0–3) for axis 1.
    /// </summary>
    private byte GetIndex(byte axis, byte subaxis)
    {
      if (axis == 0) return 0x04;
      return subaxis;
    }

    private int GetMaxSpeed(byte axis, byte subaxis)
    {
      byte busaddress;
      axis = ReCalcAddressAxis(axis, subaxis, out busaddress);
      // Returns the raw device maximum, not scaled by speedunit, which is what SetSpeed expects.
      return PPS.BranelorBus_MotorControl.GetMCMaxSpeed(BUS, busaddress, axis);
    }

    private void SetSpeed(byte axis, byte subaxis, bool on, int speed)
    {
      byte busaddress;
      // Read before axis is overwritten below, since afterwards axis holds the motor axis rather
      // than the UI axis.
      int dir = direction[axis];
      axis = ReCalcAddressAxis(axis, subaxis, out busaddress);
      SetSpeedIntern(busaddress, axis, on, speed, dir);
    }

    private void SetSpeedIntern(byte busaddress, byte axis, bool on, int speed, int dir)
    {
      // Start path: output on, rotation 1, then the signed speed as a short; e.g. speed 50 on axis
      // 1 sends -50.
      if (on && speed != 0)
      {
        PPS.BranelorBus_MotorControl.SetMCOutputOnOff(BUS, busaddress, axis, true);
        PPS.BranelorBus_MotorControl.SetMCRotation(BUS, busaddress, axis, 1);
        PPS.BranelorBus_MotorControl.SetMCSpeed(BUS, busaddress, axis, (short)(dir * speed));
      }
      else
      {
        // Stop path: speed 0 first, then poll up to 200 times at 100 ms until the motor reports 0,
        // and only then switch rotation and output off. This blocks the UI thread for up to about
        // 20 seconds.
        PPS.BranelorBus_MotorControl.SetMCSpeed(BUS, busaddress, axis, 0);
        for (int i = 0; i < 200; i++)
        {//ca. 20 Sekunden Timeout
          int currentspeed = PPS.BranelorBus_MotorControl.GetMCCurrentSpeed(BUS, busaddress, axis);
          if (currentspeed == 0)
            break;
          Thread.Sleep(100); //sonst zuviele Abfragen
        }
        PPS.BranelorBus_MotorControl.SetMCRotation(BUS, busaddress, axis, 0);
        PPS.BranelorBus_MotorControl.SetMCOutputOnOff(BUS, busaddress, axis, false);
      }
    }

    private void OnDeviceArrival(CBranelorUsbListEntryNet entry)
    {
      // Only the PPS5's product IDs, FX2 and FX2LP, trigger a rescan.
      switch (entry.DeviceId.IdProduct)//Product-ID des pp-Gerät
      {
        case (int)ProductIdEnumNet.PPS5: //FX2
        case (int)ProductIdEnumNet.PPS5_DIG: //FX2LP
          CheckConnection();
          break;
      }
    }

    private void OnDeviceRemoval(CBranelorUsbListEntryNet entry)
    {
      // A removal also rescans, so CheckConnection can tell whether the connected entry is still
      // listed.
      switch (entry.DeviceId.IdProduct)//Product-ID des pp-Gerät
      {
        case (int)ProductIdEnumNet.PPS5: //FX2
        case (int)ProductIdEnumNet.PPS5_DIG: //FX2LP
          CheckConnection();
          break;
      }
    }

    private string avFader_CustomTickLabel(object Sender, double value, ref bool major)
    {
      // Labels ticks in thousands of fader units; Math.Round rounds halves to even, so 2500 is
      // labelled "2" and 3500 "4".
      return Math.Round(value / 1000).ToString();
    }
    private void ParseTag(object tag, out byte axis, out byte subaxis)
    {
      // A part that fails to parse leaves that out value at 0.
      string[] parts = ((string)tag).Split(new char[] { '_' });
      byte.TryParse(parts[0], out axis);
      byte.TryParse(parts[1], out subaxis);
    }

    private void avFader_ValueChangeFinished(object Sender)
    {
      AVFader avFader = (AVFader)Sender;
      byte axis;
      byte subaxis;
      ParseTag(avFader.Tag, out axis, out subaxis);
      // Releasing a fader always switches its channel on; e.g. value 5000 with speedunit 100 sends
      // device speed 50, and 5000 is stored as the last speed.
      cbOn[axis][subaxis].Checked = true;
      SetSpeed(axis, subaxis, cbOn[axis][subaxis].Checked, (int)(this.avFader[axis][subaxis].Value / speedunit[axis][subaxis]));
      lastspeeds[axis][subaxis] = (int)this.avFader[axis][subaxis].Value;
      SetEdit(axis, subaxis, (int)this.avFader[axis][subaxis].Value);
    }

    private void cbOn_Click(object sender, System.EventArgs e)
    {
      CheckBox cbOn = (CheckBox)sender;
      byte axis;
      byte subaxis;
      ParseTag(cbOn.Tag, out axis, out subaxis);
      // Click fires after the toggle has changed Checked, so its new state decides between
      // starting at the fader speed and stopping.
      SetSpeed(axis, subaxis, this.cbOn[axis][subaxis].Checked, (int)this.avFader[axis][subaxis].Value / speedunit[axis][subaxis]);
    }

    private void btFast_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      Button btFast = (Button)sender;
      byte axis;
      byte subaxis;
      ParseTag(btFast.Tag, out axis, out subaxis);
      // While Fast is held the channel runs at the device maximum; MouseUp returns it to the On
      // state and fader speed.
      int speed = GetMaxSpeed(axis, subaxis);
      SetSpeed(axis, subaxis, true, speed);
    }


    private void btFast_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      Button btFast = (Button)sender;
      byte axis;
      byte subaxis;
      ParseTag(btFast.Tag, out axis, out subaxis);
      SetSpeed(axis, subaxis, cbOn[axis][subaxis].Checked, (int)this.avFader[axis][subaxis].Value / speedunit[axis][subaxis]);
    }

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Speeds are saved only while connected, because the ini section is named after the
      // connected device's serial number.
      if (PPS.IsConnected())
      {
        WriteIniFile();
      }
    }

    #region Nini
    private void ReadIniFile()
    {
      IniConfigSource source = new IniConfigSource(Paths.GetCommonApplicationDataIniFileName());
      // A missing section yields 0 for every channel; keys look like "LastSpeed_1_2".
      IConfig cfg = source.Configs["Settings" + PPS.SerialNumber];
      for (int axis = 0; axis < cbOn.Length; axis++)
      {
        for (int subaxis = 0; subaxis < tbSpeed[axis].Length; subaxis++)
        {
          string configitemname = "LastSpeed_" + axis + "_" + subaxis;
          lastspeeds[axis][subaxis] = cfg == null ? 0 : cfg.GetInt(configitemname, 0);
        }
      }
    }

    private void WriteIniFile()
    {
      IConfigSource source = new IniConfigSource(Paths.GetCommonApplicationDataIniFileName());
      IConfig cfg = source.Configs["Settings" + PPS.SerialNumber];
      // Creates the section on the first save for a new serial number; Save then writes the whole
      // file.
      if (cfg == null)
      {
        cfg = source.AddConfig("Settings" + PPS.SerialNumber);
      }
      for (int axis = 0; axis < cbOn.Length; axis++)
      {
        for (int subaxis = 0; subaxis < tbSpeed[axis].Length; subaxis++)
        {
          string configitemname = "LastSpeed_" + axis + "_" + subaxis;
          cfg.Set(configitemname, lastspeeds[axis][subaxis]);
        }
      }
      source.Save();
    }
    #endregion

    #region Textboxes
    /// <summary>
    /// Turns box text into fader units: the number times 1000, rounded, clamped to 0..max. For
    /// example "12.5" gives 12500, "-3" gives 0, and text that does not parse gives 0.
    /// </summary>
    private int ParseText(string text, int max)
    {
      double tempval = 0;
      double.TryParse(text, out tempval);
      int speed = (int)(Math.Round(tempval * 1000));
      if (speed < 0) speed = 0;
      if (speed > max) speed = max;
      return speed;
    }

    private void tbSpeed_Leave(object sender, System.EventArgs e)
    {
      TextBox tbSpeed = (TextBox)sender;
      byte axis;
      byte subaxis;
      ParseTag(tbSpeed.Tag, out axis, out subaxis);
      int speed = ParseText(tbSpeed.Text, (int)this.avFader[axis][subaxis].Maximum);
      // Leaving the box sends a speed only when the channel is already on; otherwise only the
      // fader and the stored speed change.
      if (this.cbOn[axis][subaxis].Checked)
      {
        SetSpeed(axis, subaxis, this.cbOn[axis][subaxis].Checked, speed / speedunit[axis][subaxis]);
      }
      avFader[axis][subaxis].Value = speed;
      lastspeeds[axis][subaxis] = speed;
      SetEdit(axis, subaxis, speed);
    }

    private void tbSpeed_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Only Enter applies: a positive speed turns the channel on and zero turns it off before
      // SetSpeed runs.
      if (e.KeyChar == '\r')
      {
        TextBox tbSpeed = (TextBox)sender;
        byte axis;
        byte subaxis;
        ParseTag(tbSpeed.Tag, out axis, out subaxis);
        int speed = ParseText(tbSpeed.Text, (int)this.avFader[axis][subaxis].Maximum);
        if (speed > 0)
        {
          this.cbOn[axis][subaxis].Checked = true;
        }
        else
        {
          this.cbOn[axis][subaxis].Checked = false;
        }
        SetSpeed(axis, subaxis, this.cbOn[axis][subaxis].Checked, speed / speedunit[axis][subaxis]);
        avFader[axis][subaxis].Value = speed;
        lastspeeds[axis][subaxis] = speed;
        SetEdit(axis, subaxis, speed);
      }
    }


    #endregion

    private void btAbout_Click(object sender, System.EventArgs e)
    {
      About dlg = new About(PPS);
      dlg.ShowDialog();
    }

    private void cbSerialNumbers_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      uint result = 0;
      // When CheckConnection has already connected, the connect step is skipped and result stays
      // 0, so only the refresh below runs.
      if (!already_connected)
      {
        CBranelorUsbListEntryNet entry = (CBranelorUsbListEntryNet)cbSerialNumbers.SelectedItem;
        if (PPS.IsConnected())
        {
          Disconnect();
        }
        result = Connect(entry);
      }
      if (result == 0)
      {
        branelorControlLED1.On = true;
        // Reloaded first, because the loop shows these speeds on channels that are not running.
        ReadIniFile();

        byte axis;
        byte subaxis = 0x00; //immer 0 im Falle axis = 0
        for (axis = 0; axis <= 1; axis++)//2 Achsen, fixe Komp. + PumpMulti
        {
          byte subaxiscount;
          if (axis == 0)
            subaxiscount = 1;
          else
            subaxiscount = 4;
          for (subaxis = 0; subaxis < subaxiscount; subaxis++)
          {
            byte busaddress;
            byte motor_axis = ReCalcAddressAxis(axis, subaxis, out busaddress);
            byte index = GetIndex(axis, subaxis);
            speedunit[axis][subaxis] = PPS.BranelorBus_MotorControl.GetMCSpeedUnitEeprom(BUS, busaddress, motor_axis);
            if (speedunit[axis][subaxis] == -1)
            {
              speedunit[axis][subaxis] = 1;//ml/min:  speedunit ist mit -1 bei alten Modellen immer 1
            }
            UInt16 maxspeed = PPS.BranelorBus_MotorControl.GetMCMaxSpeed(BUS, busaddress, motor_axis);
            Int16 speed = PPS.BranelorBus_MotorControl.GetMCSpeed(BUS, busaddress, motor_axis);
            // The fader range is maxspeed × speedunit; above 20000 the ticks get wider spacing and
            // ten minor ticks.
            avFader[axis][subaxis].Maximum = (double)maxspeed * speedunit[axis][subaxis];
            avFader[axis][subaxis].MaxRange = (double)maxspeed * speedunit[axis][subaxis];
            if ((double)maxspeed * speedunit[axis][subaxis] > 20000)
            {
              avFader[axis][subaxis].TickFrequency = 1000;
              avFader[axis][subaxis].MinorTicks = 10;
            }
            // A running channel shows its current speed multiplied by direction, so axis 1's
            // negative device speed appears positive; a stopped one shows the saved speed.
            if (PPS.BranelorBus_MotorControl.GetMCOutputOnOff(BUS, busaddress, motor_axis))
            {
              cbOn[axis][subaxis].Checked = true;
              avFader[axis][subaxis].Value = direction[axis] * (double)speed * speedunit[axis][subaxis];
            }
            else
            {
              this.cbOn[axis][subaxis].Checked = false;
              // If assigning the saved speed throws, the exception is ignored and the fader keeps
              // its previous value.
              try
              {
                avFader[axis][subaxis].Value = lastspeeds[axis][subaxis];
              }
              catch { }
            }
            SetEdit(axis, subaxis, (int)avFader[axis][subaxis].Value);
            // Setting Checked here raises cbDigIn_CheckedChanged; on the PPS5 product that handler
            // does nothing, and on PPS5_DIG it writes back the mode just read.
            if (PPS.GetDeviceId().IdProduct == (int)ProductIdEnumNet.PPS5) //FX2
            {
              cbDigIn[axis][subaxis].Enabled = false;
              cbDigIn[axis][subaxis].Checked = false;
            }
            else
            {
              cbDigIn[axis][subaxis].Enabled = true;
              var funct = new CPPS_FunctionNet(PPS);
              // A profile pump mode is shown as checked and any other mode as unchecked.
              if (funct.GetPumpModeType((ushort)index) == PP_Pump_Mode_Type_EnumNet.PP_PUMP_MODE_TYPE_PROFILE)
              {
                cbDigIn[axis][subaxis].Checked = true;
              }
              else
              {
                cbDigIn[axis][subaxis].Checked = false;
              }
            }
          }
        }
      }
      else
      {
        branelorControlLED1.On = false;
        // The error text for the nonzero result code comes from the library.
        MessageBox.Show(CBelneVia.GetErrorText(result), "Connecting", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private uint Connect(CBranelorUsbListEntryNet entry)
    {
      var res = PPS.Connect(entry);
      if (res == 0)
      {
        // Recorded only on success; CheckConnection compares against it to recognise the same
        // device after a rescan.
        connectedentry = entry;
      }
      return res;
    }
    private void Disconnect()
    {
      // Saved before disconnecting, while PPS still refers to the device whose serial number names
      // the section.
      WriteIniFile();
      PPS.Disconnect();
      connectedentry = null;
    }

    private void cbDigIn_CheckedChanged(object sender, EventArgs e)
    {
      var cb = (CheckBox)sender;
      byte axis;
      byte subaxis;
      ParseTag(cb.Tag, out axis, out subaxis);
      byte index = GetIndex(axis, subaxis);
      // Only the PPS5_DIG product takes the mode: checked sets profile mode, unchecked sets
      // continuous mode.
      if (PPS.GetDeviceId().IdProduct == (int)ProductIdEnumNet.PPS5_DIG) //FX2LP
      {
        var funct = new CPPS_FunctionNet(PPS);
        if (cb.Checked)
        {
          funct.SetPumpModeType((ushort)index, PP_Pump_Mode_Type_EnumNet.PP_PUMP_MODE_TYPE_PROFILE);
        }
        else
        {
          funct.SetPumpModeType((ushort)index, PP_Pump_Mode_Type_EnumNet.PP_PUMP_MODE_TYPE_CONTINUOUS);
        }
      }
    }
  }
}
