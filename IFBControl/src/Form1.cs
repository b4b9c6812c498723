/*
 * Lists the vendor's USB devices in a combo box and, for the chosen device, shows what sits on its
 * two headstages and up to three multiboot images, and lets the user pick which image is selected
 * on the device. RefreshDeviceList fills the combo box at startup, on device arrival or removal,
 * on clicks on label1 and after a rescan. Picking an entry runs CbDeviceListSelectedIndexChanged,
 * which connects mReader, reads the headstages and image ids, names the images from an ini file
 * and disconnects. The handlers that use the device pair each successful Connect with a
 * Disconnect, and the same mReader serves all of them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;
using Branelor.Usb;
using Branelor.ToolsSrc;

namespace IFBControl
{
    public class Form1 : Form
    {
        /// <summary>
        /// Holds the devices found by the last Initialize call; its arrival and removal events
        /// trigger a full rebuild of the combo box.
        /// </summary>
        private readonly CBranelorUsbListNet usbDeviceList = new CBranelorUsbListNet();
        /// <summary>
        /// One reader is shared by every handler that talks to the device.
        /// </summary>
        private readonly CBranelorUsbFactoryNet mReader = new CBranelorUsbFactoryNet();

        /// <summary>
        /// Number of image slots; it sizes rbMultibootList and bounds every slot index read from
        /// the device.
        /// </summary>
        private const int MaxNumImages = 3;

        /// <summary>
        /// Passed unchanged to every Connect call.
        /// </summary>
        private const uint DataMode = 4;

        private const VendorIdEnumNet BranelorVendorId = VendorIdEnumNet.BRANELOR;
        private const BranelorBusTypeEnumNet UsbBus = BranelorBusTypeEnumNet.BRANELOR_USB_BUS;

        /// <summary>
        /// Clicks on label1 after which the device list also holds the development boards.
        /// </summary>
        private const int DevelopmentBoardClicks = 3;

        /// <summary>
        /// Maps slot index to radio button; it is filled in the constructor, after
        /// InitializeComponent has created the buttons.
        /// </summary>
        private readonly RadioButton[] rbMultibootList = new RadioButton[MaxNumImages];

        /// <summary>
        /// Only ever grows; once it reaches DevelopmentBoardClicks, every later refresh includes
        /// the extra products.
        /// </summary>
        private int clickCount = 0;

        private IContainer components;
        private ComboBox cbDeviceList;
        private Label label1;
        private GroupBox gpMultibootImages;
        private RadioButton rbMultibootImage3;
        private RadioButton rbMultibootImage2;
        private RadioButton rbMultibootImage1;
        private Button btnExit;
        private Label label2;
        private TextBox tbHeadstage1;
        private TextBox tbHeadstage2;
        private Label label3;
        private Button btRefresh;

        public Form1()
        {
            // initialize event handling 
            usbDeviceList.DeviceArrival += UsblistDeviceArrivalRemoval;
        	usbDeviceList.DeviceRemoval += UsblistDeviceArrivalRemoval;

            // initialize GUI 
            InitializeComponent();
            // Must be filled before RefreshDeviceList, because selecting the first device runs a
            // handler that indexes this array.
            rbMultibootList[0] = rbMultibootImage1;
            rbMultibootList[1] = rbMultibootImage2;
            rbMultibootList[2] = rbMultibootImage3;

            RefreshDeviceList();
        }


        /// <summary>
        /// The entry argument is ignored; any arrival or removal rebuilds the whole list.
        /// </summary>
        private void UsblistDeviceArrivalRemoval(CBranelorUsbListEntryNet entry)
        {
            // Update Device List
            RefreshDeviceList();
        }


        /// <summary>
        /// Greys out the slots and sets the wait cursor during a select; nothing here restores
        /// them.
        /// </summary>
        private void WaitGui()
        {
            for (var i = 0; i < MaxNumImages; i++)
            {
                this.rbMultibootList[i].Enabled = false;
            }
            this.gpMultibootImages.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
        }


        /// <summary>
        /// Resets the view to the no-device state: slots hidden, cleared and unchecked, headstage
        /// boxes emptied and neutral, and Refresh disabled since there is nothing to rescan.
        /// </summary>
        private void DisableMultiboot()
        {
            for (var i = 0; i < MaxNumImages; i++)
            {
                this.rbMultibootList[i].Text = string.Empty;
                this.rbMultibootList[i].Checked = false;
                this.rbMultibootList[i].Visible = false;
            }
            this.gpMultibootImages.Enabled = false;
            this.tbHeadstage1.Text = string.Empty;
            this.tbHeadstage1.BackColor = SystemColors.Control;
            this.tbHeadstage2.Text = string.Empty;
            this.tbHeadstage2.BackColor = SystemColors.Control;
            this.btRefresh.Enabled = false;
        }

        private void RefreshDeviceList()
        {
            var idList = new List<DeviceIdNet>();
            // The third argument is 768 for MEA2100 and W2100 and -1 for all other products.
            idList.Add(new DeviceIdNet(BranelorVendorId, ProductIdEnumNet.Multiwell, -1, UsbBus));
            idList.Add(new DeviceIdNet(BranelorVendorId, ProductIdEnumNet.MEA2100, 768, UsbBus));
            idList.Add(new DeviceIdNet(BranelorVendorId, ProductIdEnumNet.W2100, 768, UsbBus));
            idList.Add(new DeviceIdNet(BranelorVendorId, ProductIdEnumNet.ME2100, -1, UsbBus));
            idList.Add(new DeviceIdNet(BranelorVendorId, ProductIdEnumNet.MEA2100BetaScreen, -1, UsbBus));
            idList.Add(new DeviceIdNet(BranelorVendorId, ProductIdEnumNet.MEA2100_Mini, -1, UsbBus));
            idList.Add(new DeviceIdNet(BranelorVendorId, ProductIdEnumNet.MEA2100_256, -1, UsbBus));
            idList.Add(new DeviceIdNet(BranelorVendorId, ProductIdEnumNet.NeuroChip, -1, UsbBus));
            idList.Add(new DeviceIdNet(BranelorVendorId, ProductIdEnumNet.Multiboot, -1, UsbBus));
            idList.Add(new DeviceIdNet(BranelorVendorId, ProductIdEnumNet.PELTAVIK_Dacq, -1, UsbBus));
            // After three or more clicks on label1, three extra products join the filter.
            if (clickCount >= DevelopmentBoardClicks)
            {
                idList.Add(new DeviceIdNet(BranelorVendorId, ProductIdEnumNet.MEA2100_Lite, -1, UsbBus));
                idList.Add(new DeviceIdNet(BranelorVendorId, ProductIdEnumNet.MEA2100_32, -1, UsbBus));
                idList.Add(new DeviceIdNet(BranelorVendorId, ProductIdEnumNet.MEA_Jaltedex, -1, UsbBus));
            }
            this.usbDeviceList.Initialize(idList.ToArray());
            // Clearing the items resets the selection, so setting index 0 below raises
            // SelectedIndexChanged and loads the first device.
            this.cbDeviceList.Items.Clear();
            for (uint i = 0; i < this.usbDeviceList.Count; ++i)
            {
                this.cbDeviceList.Items.Add(this.usbDeviceList.GetUsbListEntry(i));
            }
            if (this.cbDeviceList.Items.Count > 0)
            {
                this.cbDeviceList.SelectedIndex = 0;
            }
            else
            {
                // An empty list raises no selection event, so the view is reset here instead.
                DisableMultiboot();
            }
        }


        /// <summary>
        /// Reads one headstage through an already connected mReader: first colors the box green if
        /// active or pink if not, then writes a name for the reported id. Any exception from the
        /// reader shows "unknown" on a neutral background.
        /// </summary>
        private void GetHeadstageInfo(uint headstage, TextBox tb )
		{
			try
			{
                if (this.mReader.GetHeadstageActive(headstage))
                    tb.BackColor = Color.LawnGreen;
                else
                    tb.BackColor = Color.LightPink;

                var id = this.mReader.GetHeadstageID( headstage );
				switch( id )
				{
                    case HeadstageIdEnumNet.DeviceNotConnected:
                        tb.Text = "none";
                        // With no headstage attached, the active or inactive color from above is
                        // replaced by the neutral one.
                        tb.BackColor = SystemColors.Control;
                        break;
                    case HeadstageIdEnumNet.Mea2100:
                        tb.Text = "MEA2100";
                        break;
                    case HeadstageIdEnumNet.Multiwell:
                        tb.Text = "Multiwell-MEA";
                        break;
                    case HeadstageIdEnumNet.W2100WirelessReceiver:
                        tb.Text = "W2100";
                        break;
                    case HeadstageIdEnumNet.W2100WirelessReceiverAnalog:
                        tb.Text = "W2100 Analog Out";
                        break;
                    case HeadstageIdEnumNet.CmosMea:
                        tb.Text = "CMOS-MEA5000";
                        break;
                    case HeadstageIdEnumNet.InvivoSignalCollectorUnit:
                        tb.Text = "SCU (in vivo)";
                        break;
                    case HeadstageIdEnumNet.InvitroSignalCollectorUnit:
                        tb.Text = "SCU (in vitro)";
                        break;
                    case HeadstageIdEnumNet.Mea2100_256:
                        tb.Text = "MEA2100-256";
                        break;
                    case HeadstageIdEnumNet.PeltavikDacq:
                        tb.Text = "SE-Wireless";
                        break;
                    default:
                        // Ids without a name are shown as their number, for example an id of 42
                        // shows "42"; the invariant culture keeps the digits independent of
                        // locale.
                        tb.Text = ((uint) id).ToString(CultureInfo.InvariantCulture);
                        break;
				}                
            }
            catch( Exception )
            {
                tb.Text = "unknown";
                tb.BackColor = SystemColors.Control;
            }
        }

        private void CbDeviceListSelectedIndexChanged(object sender, EventArgs e)
        {
            // A return of 0 is treated as a successful connection; anything else resets the view.
            if( this.mReader.Connect( (CBranelorUsbListEntryNet)(this.cbDeviceList.SelectedItem), DataMode ) == 0 )
            {
                // The ini file is looked up next to the running assembly; each section gives a
                // display Name and an Altera file name.
                var reader = new IniFileHandler(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "BranelorUsbUpdate.ini"));

                // Headstage 1 is read from index 0 and headstage 2 from index 1.
                this.GetHeadstageInfo( 0, this.tbHeadstage1 );
                this.GetHeadstageInfo( 1, this.tbHeadstage2 );
                try
                {
                    for (uint imgIndex = 0; imgIndex < MaxNumImages; imgIndex++)
                    {
                        string fileName = this.mReader.MultibootGetImageId(imgIndex);
                        // An empty id marks an empty slot, whose button is hidden.
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            foreach (var sectionName in reader.SectionNames)
                            {
                                string name = reader[sectionName]["Name"];
                                // The id is compared with the Altera file name without its
                                // extension, ignoring case, so an Altera value of "fw/Abc.rbf"
                                // matches an id of "ABC".
                                string fpga = Path.GetFileNameWithoutExtension(reader[sectionName]["Altera"]);
                                if (string.Equals(fileName, fpga, StringComparison.OrdinalIgnoreCase))
                                {
                                    Regex regex = new Regex(" \\(USB3\\.0\\)");
                                    // On a match the section Name is shown with " (USB3.0)"
                                    // removed, so "Board X (USB3.0)" becomes "Board X"; without a
                                    // match the raw id stays as the label.
                                    fileName = regex.Replace(name, "");
                                    break;
                                }
                            }

                            this.rbMultibootList[imgIndex].Visible = true;
                            this.rbMultibootList[imgIndex].Enabled = true;
                            this.rbMultibootList[imgIndex].Text = fileName;
                        }
                        else
                        {
                            this.rbMultibootList[imgIndex].Visible = false;
                        }
                    }
                    this.gpMultibootImages.Enabled = true;
                    uint selImageIndex = this.mReader.MultibootGetSelectedImage();
                    // A selected index of MaxNumImages or more checks no button.
                    if (selImageIndex < MaxNumImages)
                    {
                        this.rbMultibootList[selImageIndex].Checked = true;
                    }
                    this.btRefresh.Enabled = true;                    
                }
                catch (Exception)
                {
                    // A failure while reading any image resets the whole view, headstage boxes
                    // included, even though they were already filled.
                    DisableMultiboot();
                }
                this.mReader.Disconnect();
            }
            else
            {
                DisableMultiboot();
            }
        }

        void BtnExitClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs after the clicked radio button has become checked, so scanning for the checked
        /// button gives the requested slot; uint.MaxValue stays as the marker for none.
        /// </summary>
        private void RbMultibootImageClick(object sender, EventArgs e)
        {
            uint imageIndex = uint.MaxValue;
            for (var i = 0u; i < MaxNumImages; i++)
            {
                if (this.rbMultibootList[i].Checked)
                {
                    imageIndex = i;
                }
            }

            if (imageIndex < MaxNumImages)
            {
                // Nothing in this handler re-enables the slots after a select;
                // CbDeviceListSelectedIndexChanged does that when a device is loaded again.
                this.WaitGui();
                // If the connect or the select fails, the device keeps its current image without
                // any message, and it is loaded again so that its slots can be chosen.
                bool selected = false;
                if (this.mReader.Connect((CBranelorUsbListEntryNet)(this.cbDeviceList.SelectedItem), DataMode) == 0)
                {
                    try
                    {
                        this.mReader.MultibootSelectImage(imageIndex);
                        selected = true;
                    }
                    catch (Exception) { }
                    this.mReader.Disconnect();
                }
                if (!selected)
                {
                    // Reloading the device restores the slot buttons and checks the image the
                    // device actually reports.
                    this.CbDeviceListSelectedIndexChanged(sender, e);
                }
            }
        }

        private void Form1Load(object sender, EventArgs e)
        {
            string[] ver = Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.');
            this.Text += " - Version " + ver[0] + "." + ver[1] + "." + ver[2];
        }

        private void BtRefreshClick(object sender, EventArgs e)
        {
            // Both headstages are rescanned and any error is ignored; the following list rebuild
            // then reselects the first device and shows the new headstage state.
            if (this.mReader.Connect((CBranelorUsbListEntryNet)(this.cbDeviceList.SelectedItem), DataMode) == 0)
            {
                try
                {
                    this.mReader.RescanHeadstage(0);
                    this.mReader.RescanHeadstage(1);
                }
                catch { }

            	this.mReader.Disconnect();
            }
            // Runs even when the connect fails, so the list always reflects the current devices.
            this.RefreshDeviceList();
        }

        private void Label1Click(object sender, EventArgs e)
        {
            // Each click rebuilds the list, so the development boards appear on the third click.
            clickCount++;
            this.RefreshDeviceList();
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null here, so this only matters for components a designer adds.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls; all three radio buttons share one click handler and the image
        /// group starts disabled until a device is loaded.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.cbDeviceList = new ComboBox();
            this.label1 = new Label();
            this.gpMultibootImages = new GroupBox();
            this.rbMultibootImage3 = new RadioButton();
            this.rbMultibootImage2 = new RadioButton();
            this.rbMultibootImage1 = new RadioButton();
            this.btnExit = new Button();
            this.label2 = new Label();
            this.tbHeadstage1 = new TextBox();
            this.tbHeadstage2 = new TextBox();
            this.label3 = new Label();
            this.btRefresh = new Button();
            this.gpMultibootImages.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbDeviceList
            // 
            this.cbDeviceList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDeviceList.FormattingEnabled = true;
            this.cbDeviceList.Location = new Point(12, 28);
            this.cbDeviceList.Name = "cbDeviceList";
            this.cbDeviceList.Size = new Size(211, 21);
            this.cbDeviceList.TabIndex = 13;
            this.cbDeviceList.SelectedIndexChanged += new EventHandler(this.CbDeviceListSelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(119, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "BRANELOR MultiBoot Devices";
            this.label1.Click += new EventHandler(this.Label1Click);
            // 
            // gpMultibootImages
            // 
            this.gpMultibootImages.Controls.Add(this.rbMultibootImage3);
            this.gpMultibootImages.Controls.Add(this.rbMultibootImage2);
            this.gpMultibootImages.Controls.Add(this.rbMultibootImage1);
            this.gpMultibootImages.Enabled = false;
            this.gpMultibootImages.Location = new Point(12, 129);
            this.gpMultibootImages.Name = "gpMultibootImages";
            this.gpMultibootImages.Size = new Size(292, 113);
            this.gpMultibootImages.TabIndex = 26;
            this.gpMultibootImages.TabStop = false;
            this.gpMultibootImages.Text = " Available multiboot images ";
            // 
            // rbMultibootImage3
            // 
            this.rbMultibootImage3.AutoSize = true;
            this.rbMultibootImage3.Location = new Point(15, 68);
            this.rbMultibootImage3.Name = "rbMultibootImage3";
            this.rbMultibootImage3.Size = new Size(14, 13);
            this.rbMultibootImage3.TabIndex = 2;
            this.rbMultibootImage3.TabStop = true;
            this.rbMultibootImage3.UseVisualStyleBackColor = true;
            this.rbMultibootImage3.Click += new EventHandler(this.RbMultibootImageClick);
            // 
            // rbMultibootImage2
            // 
            this.rbMultibootImage2.AutoSize = true;
            this.rbMultibootImage2.Location = new Point(15, 45);
            this.rbMultibootImage2.Name = "rbMultibootImage2";
            this.rbMultibootImage2.Size = new Size(14, 13);
            this.rbMultibootImage2.TabIndex = 1;
            this.rbMultibootImage2.TabStop = true;
            this.rbMultibootImage2.UseVisualStyleBackColor = true;
            this.rbMultibootImage2.Click += new EventHandler(this.RbMultibootImageClick);
            // 
            // rbMultibootImage1
            // 
            this.rbMultibootImage1.AutoSize = true;
            this.rbMultibootImage1.Location = new Point(15, 22);
            this.rbMultibootImage1.Name = "rbMultibootImage1";
            this.rbMultibootImage1.Size = new Size(14, 13);
            this.rbMultibootImage1.TabIndex = 0;
            this.rbMultibootImage1.TabStop = true;
            this.rbMultibootImage1.UseVisualStyleBackColor = true;
            this.rbMultibootImage1.Click += new EventHandler(this.RbMultibootImageClick);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(229, 26);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 23);
            this.btnExit.TabIndex = 27;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.BtnExitClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 61);
            this.label2.Name = "label2";
            this.label2.Size = new Size(71, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "Headstage 1:";
            // 
            // tbHeadstage1
            // 
            this.tbHeadstage1.Location = new Point(89, 58);
            this.tbHeadstage1.Name = "tbHeadstage1";
            this.tbHeadstage1.ReadOnly = true;
            this.tbHeadstage1.Size = new Size(134, 20);
            this.tbHeadstage1.TabIndex = 29;
            // 
            // tbHeadstage2
            // 
            this.tbHeadstage2.Location = new Point(89, 84);
            this.tbHeadstage2.Name = "tbHeadstage2";
            this.tbHeadstage2.ReadOnly = true;
            this.tbHeadstage2.Size = new Size(134, 20);
            this.tbHeadstage2.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 87);
            this.label3.Name = "label3";
            this.label3.Size = new Size(71, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "Headstage 2:";
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new Point(229, 56);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new Size(75, 23);
            this.btRefresh.TabIndex = 32;
            this.btRefresh.Text = "Refresh";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new EventHandler(this.BtRefreshClick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(316, 263);
            this.Controls.Add(this.btRefresh);
            this.Controls.Add(this.tbHeadstage2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbHeadstage1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.gpMultibootImages);
            this.Controls.Add(this.cbDeviceList);
            this.Controls.Add(this.label1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "IFB-Control";
            this.Load += new EventHandler(this.Form1Load);
            this.gpMultibootImages.ResumeLayout(false);
            this.gpMultibootImages.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
