/*
 * Lets the user pick one of four instrument interfaces (USB, LAN, RS, GPIB) with its parameters,
 * and keeps the choice in application settings. The constructor first fills the USB and serial
 * port lists, from WMI Win32_PNPEntity and SerialPort.GetPortNames. It then loads the saved
 * settings, so a stored port name can match a listed entry. The radio handlers all funnel into one
 * method that enables only the checked interface's controls. Settings are written back whenever
 * the form closes.
 */
using System;
using System.Management;
using System.IO.Ports;
using System.Windows.Forms;

namespace ST5600PCapp
{
    public partial class Form_Interface : System.Windows.Forms.Form
    {
        private enum INTERFACE
        {
            USB,
            LAN,
            RS,
            GPIB
        }

        /// <summary>
        /// Chooses the USB filter: false matches the vendor ID inside DeviceID, true matches class
        /// GUID, manufacturer and service name instead.
        /// </summary>
        bool OnlyBRILAVELDriver = false;

        /// <summary>
        /// Checked against the upper-cased DeviceID, so it must stay in upper case.
        /// </summary>
        private const string BRILAVEL_VendorID = "108F";

        public Form_Interface()
        {
            InitializeComponent();
            MaximizeBox = false;
            MinimizeBox = false;

            IF_GetPortName();
            Load_Setting();
        }

        private void IF_GetPortName()
        {
            bool Skip;

            if (!OnlyBRILAVELDriver)
            {
                ManagementClass mc = new ManagementClass("Win32_PNPEntity");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    if (mo.GetPropertyValue("DeviceID").ToString().ToUpper().Contains(BRILAVEL_VendorID))
                    {
                        IF_Cbx_USB_Port.Items.Add((string)mo.GetPropertyValue("Name"));
                    }
                }
            }
            else
            {
                ManagementClass mc = new ManagementClass("Win32_PNPEntity");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // The non-short-circuit & and | evaluate every comparison. string.Compare with
                    // ignoreCase true treats a null property as unequal rather than throwing, so
                    // devices lacking a property are just skipped.
                    if ((string.Compare((string)mo.GetPropertyValue("ClassGuid"), "{4D36E978-E325-11CE-BFC1-08002BE10318}", true) == 0) &
                        (string.Compare((string)mo.GetPropertyValue("Manufacturer"), "BRILAVEL E.E. CORPORATION", true) == 0) &
                        ((string.Compare((string)mo.GetPropertyValue("Service"), "BrilavelUsbCdc", true) == 0) |
                        (string.Compare((string)mo.GetPropertyValue("Service"), "BRILAVEL_USBCDC", true) == 0)))
                    {
                        IF_Cbx_USB_Port.Items.Add((string)mo.GetPropertyValue("Name"));
                    }
                }
            }
            // Preselects the first device found; an empty list keeps no selection.
            if (IF_Cbx_USB_Port.Items.Count > 0)
            {
                IF_Cbx_USB_Port.SelectedIndex = 0;
            }

            // The USB list must be filled first. A serial port whose name appears in parentheses in
            // a USB entry name is left out, so the same device is not offered under two interfaces.
            foreach (string s in SerialPort.GetPortNames())
            {
                Skip = false;
                foreach (object i in IF_Cbx_USB_Port.Items)
                {
					// For example, USB entry "Device (COM3)" and serial name "COM3" gives a match,
					// so COM3 is not listed again under RS.
					if (i.ToString().Contains("(" + s + ")"))
					{
						Skip = true;
						break;
					}
				}
                if (!Skip)
                {
                    IF_Cbx_RS_Port.Items.Add(s);
                }
            }
            if (IF_Cbx_RS_Port.Items.Count > 0)
            {
                IF_Cbx_RS_Port.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// IF_GetPortName only appends, so both lists are cleared first to avoid duplicates. The
        /// button stays disabled during the blocking WMI scan. Earlier selections are lost and the
        /// first entry is chosen again.
        /// </summary>
        private void IF_Btn_Refresh_Click(object sender, EventArgs e)
        {
            IF_Btn_Refresh.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            IF_Cbx_USB_Port.Items.Clear();
            IF_Cbx_RS_Port.Items.Clear();
            IF_GetPortName();
            Cursor.Current = Cursors.Default;
            IF_Btn_Refresh.Enabled = true;
            IF_Btn_Refresh.Focus();
        }

        /// <summary>
        /// CheckedChanged fires on both the button losing and the one gaining the check; acting
        /// only when checked runs the shared update once per switch.
        /// </summary>
        private void IF_Rbtn_USB_CheckedChanged(object sender, EventArgs e)
        {
            if (IF_Rbtn_USB.Checked)
            {
                IF_Rbtn_CheckedChanged();
            }
        }

        private void IF_Rbtn_LAN_CheckedChanged(object sender, EventArgs e)
        {
            if (IF_Rbtn_LAN.Checked)
            {
                IF_Rbtn_CheckedChanged();
            }
        }

        private void IF_Rbtn_RS_CheckedChanged(object sender, EventArgs e)
        {
            if (IF_Rbtn_RS.Checked)
            {
                IF_Rbtn_CheckedChanged();
            }
        }

        private void IF_Rbtn_GPIB_CheckedChanged(object sender, EventArgs e)
        {
            if (IF_Rbtn_GPIB.Checked)
            {
                IF_Rbtn_CheckedChanged();
            }
        }

        /// <summary>
        /// Exactly one radio button is checked, so one interface's label and input group is enabled
        /// and the other three are disabled.
        /// </summary>
        private void IF_Rbtn_CheckedChanged()
        {
            IF_Lab_USB_Port.Enabled = IF_Rbtn_USB.Checked;
            IF_Cbx_USB_Port.Enabled = IF_Rbtn_USB.Checked;

            IF_Lab_LAN_IP.Enabled = IF_Rbtn_LAN.Checked;
            IF_Tbx_LAN_IP.Enabled = IF_Rbtn_LAN.Checked;
            IF_Lab_LAN_Port.Enabled = IF_Rbtn_LAN.Checked;
            IF_Tbx_LAN_Port.Enabled = IF_Rbtn_LAN.Checked;

            IF_Lab_RS_Port.Enabled = IF_Rbtn_RS.Checked;
            IF_Cbx_RS_Port.Enabled = IF_Rbtn_RS.Checked;
            IF_Lab_RS_Baud.Enabled = IF_Rbtn_RS.Checked;
            IF_Cbx_RS_Baud.Enabled = IF_Rbtn_RS.Checked;

            IF_Lab_GPIB_Board.Enabled = IF_Rbtn_GPIB.Checked;
            IF_Cbx_GPIB_Board.Enabled = IF_Rbtn_GPIB.Checked;
            IF_Lab_GPIB_Address.Enabled = IF_Rbtn_GPIB.Checked;
            IF_Cbx_GPIB_Address.Enabled = IF_Rbtn_GPIB.Checked;
        }

        private void Load_Setting()
        {
            // The stored integer follows the enum order, USB 0 to GPIB 3; any other value matches
            // no case and keeps the designer default, USB checked.
            switch (ST5600PCapp.Properties.Settings.Default.Interface)
			{
                case ((int)INTERFACE.USB):
                {
                    IF_Rbtn_USB.Checked = true;
                    break;
                }
                case ((int)INTERFACE.LAN):
                {
                    IF_Rbtn_LAN.Checked = true;
                    break;
                }
                case ((int)INTERFACE.RS):
                {
                    IF_Rbtn_RS.Checked = true;
                    break;
                }
                case ((int)INTERFACE.GPIB):
                {
                    IF_Rbtn_GPIB.Checked = true;
                    break;
                }
            }

			IF_Cbx_USB_Port.Text = ST5600PCapp.Properties.Settings.Default.USB_Port;
			IF_Tbx_LAN_IP.Text = ST5600PCapp.Properties.Settings.Default.LAN_IP;
			IF_Tbx_LAN_Port.Text = ST5600PCapp.Properties.Settings.Default.LAN_Port;

			IF_Cbx_RS_Port.Text = ST5600PCapp.Properties.Settings.Default.RS_Port;
			// Settings hold indexes, not texts; a stored value outside -1 to Items.Count-1 makes
			// SelectedIndex throw.
			IF_Cbx_RS_Baud.SelectedIndex = ST5600PCapp.Properties.Settings.Default.RS_Baud;
			IF_Cbx_GPIB_Board.SelectedIndex = ST5600PCapp.Properties.Settings.Default.GPIB_Board;
			IF_Cbx_GPIB_Address.SelectedIndex = ST5600PCapp.Properties.Settings.Default.GPIB_Address;

            // Called directly because setting Checked on the already-checked USB button raises no
            // CheckedChanged, which would leave the control states unset.
            IF_Rbtn_CheckedChanged();
        }

        private void Save_Setting()
        {
            // USB is the fallback branch, so a form with no other button checked saves as USB.
            if (IF_Rbtn_LAN.Checked)
            {
                ST5600PCapp.Properties.Settings.Default.Interface = (int)INTERFACE.LAN;
            }
			else if (IF_Rbtn_RS.Checked)
			{
				ST5600PCapp.Properties.Settings.Default.Interface = (int)INTERFACE.RS;
			}
			else if (IF_Rbtn_GPIB.Checked)
			{
				ST5600PCapp.Properties.Settings.Default.Interface = (int)INTERFACE.GPIB;
			}
			else
			{
				ST5600PCapp.Properties.Settings.Default.Interface = (int)INTERFACE.USB;
			}
			ST5600PCapp.Properties.Settings.Default.USB_Port = IF_Cbx_USB_Port.Text;
			ST5600PCapp.Properties.Settings.Default.LAN_IP = IF_Tbx_LAN_IP.Text;
			ST5600PCapp.Properties.Settings.Default.LAN_Port = IF_Tbx_LAN_Port.Text;
			ST5600PCapp.Properties.Settings.Default.RS_Port = IF_Cbx_RS_Port.Text;
			// Saving indexes ties the stored values to the order of the items in the form
			// resources.
			ST5600PCapp.Properties.Settings.Default.RS_Baud = IF_Cbx_RS_Baud.SelectedIndex;
			ST5600PCapp.Properties.Settings.Default.GPIB_Board = IF_Cbx_GPIB_Board.SelectedIndex;
			ST5600PCapp.Properties.Settings.Default.GPIB_Address = IF_Cbx_GPIB_Address.SelectedIndex;

			// Persists the values in memory; without it they would not be kept for the next run.
			ST5600PCapp.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Runs on every close path, the Exit button and the window's close alike, so settings are
        /// always saved.
        /// </summary>
        private void Form_Interface_FormClosing(object sender, FormClosingEventArgs e)
        {
            Save_Setting();
        }

		private void IF_Btn_Exit_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
