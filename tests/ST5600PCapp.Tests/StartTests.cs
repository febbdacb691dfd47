/*
 * Tests what the main window shows at start, before anything is connected. The checks cover the
 * stored settings restored into the controls, the ports offered by the interface dialog, and the
 * version dialog from the Help menu. Each test builds and disposes its own Form_Main, and the
 * dialogs are read and closed from the callback of UI.Run.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ST5600PCapp.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowRestoresSettingsAndStartsDisconnected()
		{
			// Expected mapping from these values: WaveType 1 shows "W Trend" and Thinning 2 shows
			// "2ms", while DataType and Screen appear as indexes.
			Properties.Settings.Default.Language = 2;
			Properties.Settings.Default.WaveType = 1;
			Properties.Settings.Default.DataType = 3;
			Properties.Settings.Default.Thinning = 2;
			Properties.Settings.Default.Screen = 3;
			using (Form_Main form = new Form_Main())
			{
				form.Show();
				Assert.True(UI.Get<ToolStripMenuItem>(form, "Menu_System_Language_English").Checked);
				Assert.Equal("W Trend", UI.Get<ComboBox>(form, "Command_Cbx_WaveType").Text);
				Assert.Equal(3, UI.Get<ComboBox>(form, "Command_Cbx_DataType").SelectedIndex);
				Assert.Equal("2ms", UI.Get<ComboBox>(form, "Command_Cbx_Thinning").Text);
				Assert.Equal(3, UI.Get<ComboBox>(form, "Screen_Cbx_FileType").SelectedIndex);
				Assert.False(UI.Get<ComboBox>(form, "Command_Cbx_WaveNum").Enabled);
				// Disconnected state: only Connect and the file group are usable.
				Assert.Equal("I/F : Disconnected", UI.Get<Label>(form, "Lab_IF").Text);
				Assert.True(UI.Get<Button>(form, "IF_Btn_Connect").Enabled);
				Assert.False(UI.Get<Button>(form, "IF_Btn_Disconnect").Enabled);
				Assert.False(UI.Get<GroupBox>(form, "Gbx_Command").Enabled);
				Assert.False(UI.Get<GroupBox>(form, "Gbx_Screen").Enabled);
				Assert.True(UI.Get<GroupBox>(form, "Gbx_File").Enabled);
			}
		}

		[Fact]
		public void InterfaceListsOnlyUsbEntitiesWithTheVendorId()
		{
			// A serial port whose name begins the name of a USB entry's port is still offered.
			string serial = "/dev/ttyUSB71";
			// Records whether the test created the file, so only a file it made is deleted.
			bool made = !File.Exists(serial);
			if (made)
			{
				File.WriteAllText(serial, "");
			}
			string file = Path.GetTempFileName();
			// Two entries carry VID_108F and one carries another vendor; only the first two should
			// reach the USB list.
			File.WriteAllLines(file, new[]
			{
				@"DeviceID=USB\VID_108F&PID_0001\0001;Name=Tester USB Port (COM3)",
				@"DeviceID=USB\VID_108F&PID_0001\0002;Name=Tester USB Port (" + serial + "0)",
				@"DeviceID=USB\VID_1234&PID_0001\0003;Name=Other USB Port (COM4)"
			});
			// The variable is cleared again before the assertions run, so a failed check does not
			// leave it set for later tests.
			Environment.SetEnvironmentVariable("WMI_PNPENTITY_FILE", file);
			string[] ports = null, serialPorts = null;
			using (Form_Main form = new Form_Main())
			{
				form.Show();
				UI.Run(() => UI.Click(form, "Menu_File_Interface"), dialog =>
				{
					ports = UI.Get<ComboBox>(dialog, "IF_Cbx_USB_Port").Items.Cast<string>().ToArray();
					serialPorts = UI.Get<ComboBox>(dialog, "IF_Cbx_RS_Port").Items.Cast<string>().ToArray();
					dialog.Close();
				});
			}
			Environment.SetEnvironmentVariable("WMI_PNPENTITY_FILE", null);
			if (made)
			{
				File.Delete(serial);
			}
			Assert.Equal(new[] { "Tester USB Port (COM3)", "Tester USB Port (" + serial + "0)" }, ports);
			Assert.Contains(serial, serialPorts);
		}

		[Fact]
		public void VersionOpensFromTheHelpMenu()
		{
			string text = null;
			using (Form_Main form = new Form_Main())
			{
				form.Show();
				UI.Run(() => UI.Click(form, "Menu_Help_Version"), dialog =>
				{
					text = UI.Get<Label>(dialog, "Ver_Lab_Version").Text;
					dialog.Close();
				});
			}
			// The expected text has two spaces before "Ver.".
			Assert.Equal("ST5600PCapp  Ver.1.0.0", text);
		}
	}
}
