/*
 * Checks how the main window connects over each interface, refuses incomplete settings, an unused
 * port or another identity, and closes the link on disconnect and exit. Each test writes the
 * shared Properties.Settings.Default before creating a Form_Main, so the window starts from that
 * test's values. A connection attempt is a click on the connect button whose shown messages come
 * back as a list, and AssertDisconnected checks the labels and enabled states that a failed or
 * ended connection leaves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace ST5600PCapp.Tests
{
	public class ConnectTests
	{
		/// <summary>
		/// Values of the Interface setting, one for each interface choice.
		/// </summary>
		private const int USB = 0, LAN = 1, RS = 2, GPIB = 3;

		private static Properties.Settings Settings
		{
			get { return Properties.Settings.Default; }
		}

		private static List<string> Connect(Form_Main form)
		{
			form.Show();
			return UI.Run(() => UI.Click(form, "IF_Btn_Connect"));
		}

		private static void AssertDisconnected(Form_Main form)
		{
			Assert.Equal("I/F : Disconnected", UI.Get<Label>(form, "Lab_IF").Text);
			Assert.Equal("ID : NONE", UI.Get<Label>(form, "Lab_ID").Text);
			Assert.True(UI.Get<Button>(form, "IF_Btn_Connect").Enabled);
			Assert.False(UI.Get<GroupBox>(form, "Gbx_Command").Enabled);
		}

		[Theory]
		[InlineData(USB)]
		[InlineData(LAN)]
		[InlineData(RS)]
		[InlineData(GPIB)]
		public void ConnectsShowsTheIdentityAndDisconnects(int iface)
		{
			using (Instrument instrument = new Instrument())
			{
				Settings.Interface = iface;
				Settings.USB_Port = "Tester USB Serial Port (COM3)";
				Settings.LAN_IP = "127.0.0.1";
				Settings.LAN_Port = instrument.Port.ToString();
				// The serial path carries the instrument's port number, so each instrument gets
				// its own path.
				Settings.RS_Port = Path.Combine(Path.GetTempPath(), "ttyST" + instrument.Port);
				Settings.RS_Baud = 1;
				Settings.GPIB_Board = 0;
				Settings.GPIB_Address = 1;
				// Every interface's settings are filled, so one set serves all rows;
				// NI4882_ENDPOINT points the GPIB library at the instrument's port.
				Environment.SetEnvironmentVariable("NI4882_ENDPOINT", "127.0.0.1:" + instrument.Port);
				if (iface == USB)
				{
					// The USB entry names COM3, which is reached through a bridge of that name in
					// the working directory.
					instrument.Bridge(Path.Combine(Environment.CurrentDirectory, "COM3"));
				}
				else if (iface == RS)
				{
					instrument.Bridge(Settings.RS_Port);
				}
				using (Form_Main form = new Form_Main())
				{
					Assert.Empty(Connect(form));
					Assert.Equal("I/F : Connected", UI.Get<Label>(form, "Lab_IF").Text);
					// This is the instrument's default reply to *IDN?.
					Assert.Equal("ID : BRILAVEL,ST5680,00000001,1.00", UI.Get<Label>(form, "Lab_ID").Text);
					Assert.False(UI.Get<Button>(form, "IF_Btn_Connect").Enabled);
					Assert.True(UI.Get<Button>(form, "IF_Btn_Disconnect").Enabled);
					Assert.True(UI.Get<GroupBox>(form, "Gbx_Command").Enabled);
					Assert.True(UI.Get<GroupBox>(form, "Gbx_Screen").Enabled);
					UI.Click(form, "IF_Btn_Disconnect");
					AssertDisconnected(form);
				}
			}
		}

		[Theory]
		[InlineData(USB, "Msg_Fail_EmptyPort")]
		[InlineData(LAN, "Msg_Fail_EmptyLan")]
		[InlineData(GPIB, "Msg_Fail_SameId")]
		public void RefusesIncompleteSettingsBeforeConnecting(int iface, string message)
		{
			// USB with an empty port, LAN with an empty address and GPIB with board and address
			// both 2 must each be refused with their row's message alone, before any link is made.
			Settings.Interface = iface;
			Settings.USB_Port = "";
			Settings.LAN_IP = "";
			Settings.LAN_Port = "5025";
			Settings.GPIB_Board = 2;
			Settings.GPIB_Address = 2;
			using (Form_Main form = new Form_Main())
			{
				Assert.Equal(new[] { Properties.Resources.ResourceManager.GetString(message) }, Connect(form));
				AssertDisconnected(form);
			}
		}

		[Fact]
		public void RefusesWhenNothingListens()
		{
			// Port 0 takes a free port, and stopping the listener leaves nothing on it, so
			// connecting is refused.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			Settings.Interface = LAN;
			Settings.LAN_IP = "127.0.0.1";
			Settings.LAN_Port = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
			free.Stop();
			using (Form_Main form = new Form_Main())
			{
				List<string> messages = Connect(form);
				// Only the last message is compared.
				Assert.Equal(Properties.Resources.Msg_Fail_Connect, messages[messages.Count - 1]);
				AssertDisconnected(form);
			}
		}

		[Theory]
		[InlineData("OTHER,ST5680,00000001,1.00", "Msg_Fail_BRILAVEL")]
		[InlineData("BRILAVEL,ST9000,00000001,1.00", "Msg_Fail_ST5600_1")]
		public void RefusesAnotherIdentityAndClosesTheLink(string identity, string message)
		{
			// The first row changes the maker and the second the model; the shown message only has
			// to begin with the resource text.
			using (Instrument instrument = new Instrument("--idn " + identity))
			{
				Settings.Interface = LAN;
				Settings.LAN_IP = "127.0.0.1";
				Settings.LAN_Port = instrument.Port.ToString();
				using (Form_Main form = new Form_Main())
				{
					List<string> messages = Connect(form);
					Assert.Single(messages);
					Assert.StartsWith(Properties.Resources.ResourceManager.GetString(message), messages[0]);
					AssertDisconnected(form);
					// The instrument prints disconnected once the program closes the socket after
					// refusing.
					Assert.True(instrument.Printed("disconnected"));
				}
			}
		}

		[Fact]
		public void ExitClosesTheLink()
		{
			using (Instrument instrument = new Instrument())
			{
				Settings.Interface = LAN;
				Settings.LAN_IP = "127.0.0.1";
				Settings.LAN_Port = instrument.Port.ToString();
				using (Form_Main form = new Form_Main())
				{
					Assert.Empty(Connect(form));
					// Exit must hide the window and close the link.
					UI.Click(form, "Menu_File_Exit");
					Assert.False(form.Visible);
				}
				Assert.True(instrument.Printed("disconnected"));
			}
		}

		[Fact]
		public void InterfaceChoiceIsSavedOnClosingAndRestored()
		{
			Settings.Interface = USB;
			bool lanChecked = false;
			string address = null;
			using (Form_Main form = new Form_Main())
			{
				form.Show();
				UI.Run(() => UI.Click(form, "Menu_File_Interface"), dialog =>
				{
					UI.Get<RadioButton>(dialog, "IF_Rbtn_LAN").Checked = true;
					UI.Get<TextBox>(dialog, "IF_Tbx_LAN_IP").Text = "127.0.0.1";
					UI.Get<TextBox>(dialog, "IF_Tbx_LAN_Port").Text = "5030";
					UI.Click(dialog, "IF_Btn_Exit");
				});
				// Leaving the dialog saved the choice; Reload drops in-memory values and rereads
				// the stored settings, so the second dialog shows only what was saved.
				Settings.Reload();
				UI.Run(() => UI.Click(form, "Menu_File_Interface"), dialog =>
				{
					// A checked LAN radio button must also enable the port box.
					lanChecked = UI.Get<RadioButton>(dialog, "IF_Rbtn_LAN").Checked && UI.Get<TextBox>(dialog, "IF_Tbx_LAN_Port").Enabled;
					address = UI.Get<TextBox>(dialog, "IF_Tbx_LAN_IP").Text + ":" + UI.Get<TextBox>(dialog, "IF_Tbx_LAN_Port").Text;
					dialog.Close();
				});
			}
			Assert.True(lanChecked);
			Assert.Equal("127.0.0.1:5030", address);
		}
	}
}
