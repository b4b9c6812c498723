/*
 * Builds a fixed-size About dialog for the given pump. It shows the name and version of the
 * executing assembly and the pump's serial number, or a dash when no pump is connected.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Branelor.Usb;

namespace PPS5
{
  /// <summary>
  /// The program's name and version, and the serial number of the connected pump.
  /// </summary>
  public class About : Form
  {
    public About(CPPSDeviceNet pps)
    {
      AssemblyName name = Assembly.GetExecutingAssembly().GetName();
      Text = "About " + name.Name;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      StartPosition = FormStartPosition.CenterParent;
      ClientSize = new Size(260, 100);
      Label info = new Label();
      info.Name = "lbInfo";
      info.Location = new Point(12, 12);
      info.Size = new Size(236, 45);
      info.Text = name.Name + " Version " + name.Version.ToString(3) + "\nSerial number: " + (pps.IsConnected() ? pps.SerialNumber : "-");
      Button ok = new Button();
      ok.Text = "OK";
      ok.DialogResult = DialogResult.OK;
      ok.Location = new Point(173, 65);
      Controls.Add(info);
      Controls.Add(ok);
      AcceptButton = ok;
    }
  }
}
