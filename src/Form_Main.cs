/*
 * Talks to an instrument over USB serial, LAN, RS serial or GPIB through a Communication object,
 * and turns its binary replies, or binary files saved from it, into CSV or image files.
 * IF_Btn_Connect_Click opens the link chosen in the settings and checks the *IDN? reply, and only
 * a passed check enables the command and screen groups. Command_Btn_Convert_Click builds a fetch
 * command that Convert_Command sends before it writes the float blocks as CSV rows, and
 * Convert_File writes the same layout from an .IWV or .TWV file. Long writes lock the window with
 * Save_Enabled and unlock it with Load_Enabled.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ST5600PCapp
{
	public partial class Form_Main : Form
	{
		/// <summary>
		/// Stored as an int in Settings.Language, so the member order is the saved value: AUTO is 0
		/// and CHINESE is 4.
		/// </summary>
		private enum LANGUAGE
		{
			AUTO,
			JAPANESE,
			ENGLISH,
			KOREAN,
			CHINESE
		}

		/// <summary>
		/// Stored as an int in Settings.Interface and cast back in IF_Btn_Connect_Click, so the
		/// order USB=0, LAN=1, RS=2, GPIB=3 must not change.
		/// </summary>
		private enum INTERFACE
		{
			USB,
			LAN,
			RS,
			GPIB
		}

		/// <summary>
		/// Outcome of IF_Btn_Connect_Click's checks; each failure value picks its own message, and
		/// the last three also close the link that was opened.
		/// </summary>
		private enum CONNECT_RESULT
		{
			SUCCESS,
			FAIL_EMPTYPORT,
			FAIL_EMPTYLAN,
			FAIL_SAMEID,
			FAIL_CONNECT,
			FAIL_RESPOND,
			FAIL_BRILAVEL,
			FAIL_ST5600
		}

		/// <summary>
		/// Values 1 to 36 equal the type code in binary waveform files, which Convert_File switches
		/// on.
		/// </summary>
		private enum WAVE_TYPE
		{
			W_WAVEFORM_2 = 1,
			W_TREND_100,
			IR_WAVEFORM_2,
			IR_TREND_100,
			BDV_WAVEFORM_2,
			BDV_TREND_100,
			W_WAVEFORM_4,
			W_WAVEFORM_8,
			W_WAVEFORM_16,
			W_WAVEFORM_32,
			W_WAVEFORM_64,
			W_WAVEFORM_128,
			W_WAVEFORM_256,
			W_WAVEFORM_512,
			IR_WAVEFORM_4,
			IR_WAVEFORM_8,
			IR_WAVEFORM_16,
			IR_WAVEFORM_32,
			IR_WAVEFORM_64,
			IR_WAVEFORM_128,
			IR_WAVEFORM_256,
			IR_WAVEFORM_512,
			BDV_WAVEFORM_4,
			BDV_WAVEFORM_8,
			BDV_WAVEFORM_16,
			BDV_WAVEFORM_32,
			BDV_WAVEFORM_64,
			BDV_WAVEFORM_128,
			BDV_WAVEFORM_256,
			BDV_WAVEFORM_512,
			W_TREND_20,
			W_TREND_10,
			IR_TREND_20,
			IR_TREND_10,
			BDV_TREND_20,
			BDV_TREND_10
		}

		/// <summary>
		/// DATA_NULL is the "nothing chosen" start value that Command_Btn_Convert_Click rejects;
		/// DATA_ALL asks for every quantity, one fetch per quantity.
		/// </summary>
		private enum DATA_TYPE
		{
			DATA_NULL,
			DATA_V,
			DATA_I,
			DATA_R,
			DATA_ALL
		}

		/// <summary>
		/// Each value is the number written after "SAMPLING," in a converted waveform file's
		/// header, e.g. SAMPLING_16 writes "SAMPLING,16,us".
		/// </summary>
		private enum SAMPLING_TYPE
		{
			SAMPLING_2 = 2,
			SAMPLING_4 = 4,
			SAMPLING_8 = 8,
			SAMPLING_16 = 0x10,
			SAMPLING_32 = 0x20,
			SAMPLING_64 = 0x40,
			SAMPLING_128 = 0x80,
			SAMPLING_256 = 0x100,
			SAMPLING_512 = 0x200
		}

		/// <summary>
		/// Each value is the number written after "MEAS SPEED," in a trend header, in ms.
		/// </summary>
		private enum SPEED_TYPE
		{
			SPEED_100 = 100,
			SPEED_20 = 20,
			SPEED_10 = 10
		}

		/// <summary>
		/// Shared link used by connect, disconnect, command fetch and screen capture; it stays null
		/// until the first connect attempt that gets as far as creating a transport.
		/// </summary>
		private Communication comm;

		/// <summary>
		/// This and the five flags below hold the Enabled states that Save_Enabled records and
		/// Load_Enabled puts back.
		/// </summary>
		private bool Enabled_Menubar;

		private bool Enabled_Btn_Connect;

		private bool Enabled_Btn_Disconnect;

		private bool Enabled_Gbx_Command;

		private bool Enabled_Gbx_Screen;

		private bool Enabled_Gbx_File;

		/// <summary>
		/// Two-letter folder and file tag used by Menu_Help_Manual_Click; set only in
		/// Load_Language.
		/// </summary>
		private string Manual_Language;

		public Form_Main()
		{
			// The culture must be set before InitializeComponent, because the
			// ComponentResourceManager there picks texts and layouts for the current UI culture.
			Load_Language();
			InitializeComponent();
			MaximizeBox = false;
			Load_Setting();
			// With true, only the Connect button of the four link-dependent controls is enabled,
			// which is the not-yet-connected state.
			Set_Enabled(isConnected: true);
		}

		/// <summary>
		/// Chooses the UI culture from the stored language; AUTO tests the system culture name by
		/// substring in the order ja, ko, zh and falls back to en, and any stored number outside
		/// the enum also gives en.
		/// </summary>
		private void Load_Language()
		{
			CultureInfo cultureInfo;
			switch ((LANGUAGE)Properties.Settings.Default.Language)
			{
			case LANGUAGE.AUTO:
			{
				string name = CultureInfo.CurrentCulture.Name;
				if (name.Contains("ja"))
				{
					cultureInfo = CultureInfo.GetCultureInfo("ja");
					Manual_Language = "ja";
				}
				else if (name.Contains("ko"))
				{
					cultureInfo = CultureInfo.GetCultureInfo("ko");
					Manual_Language = "ko";
				}
				else if (name.Contains("zh"))
				{
					cultureInfo = CultureInfo.GetCultureInfo("zh");
					Manual_Language = "zh";
				}
				else
				{
					cultureInfo = CultureInfo.GetCultureInfo("en");
					Manual_Language = "en";
				}
				break;
			}
			case LANGUAGE.JAPANESE:
				cultureInfo = CultureInfo.GetCultureInfo("ja");
				Manual_Language = "ja";
				break;
			case LANGUAGE.ENGLISH:
				cultureInfo = CultureInfo.GetCultureInfo("en");
				Manual_Language = "en";
				break;
			case LANGUAGE.KOREAN:
				cultureInfo = CultureInfo.GetCultureInfo("ko");
				Manual_Language = "ko";
				break;
			case LANGUAGE.CHINESE:
				cultureInfo = CultureInfo.GetCultureInfo("zh");
				Manual_Language = "zh";
				break;
			default:
				cultureInfo = CultureInfo.GetCultureInfo("en");
				Manual_Language = "en";
				break;
			}
			Thread.CurrentThread.CurrentUICulture = cultureInfo;
		}

		/// <summary>
		/// Must run after InitializeComponent because it writes to the controls; no menu item is
		/// checked if the stored language is outside the enum.
		/// </summary>
		private void Load_Setting()
		{
			switch ((LANGUAGE)Properties.Settings.Default.Language)
			{
			case LANGUAGE.AUTO:
				Menu_System_Language_Auto.Checked = true;
				break;
			case LANGUAGE.JAPANESE:
				Menu_System_Language_Japanese.Checked = true;
				break;
			case LANGUAGE.ENGLISH:
				Menu_System_Language_English.Checked = true;
				break;
			case LANGUAGE.KOREAN:
				Menu_System_Language_Korean.Checked = true;
				break;
			case LANGUAGE.CHINESE:
				Menu_System_Language_Chinese.Checked = true;
				break;
			}
			// Setting SelectedIndex raises SelectedIndexChanged, so the WaveNum, Thinning and ThinType
			// enabled states follow the restored values. A stored index outside a combo's item
			// range throws.
			Command_Cbx_WaveType.SelectedIndex = Properties.Settings.Default.WaveType;
			Command_Cbx_DataType.SelectedIndex = Properties.Settings.Default.DataType;
			Command_Cbx_WaveNum.SelectedIndex = Properties.Settings.Default.WaveNum;
			Command_Cbx_Thinning.SelectedIndex = Properties.Settings.Default.Thinning;
			Command_Cbx_ThinType.SelectedIndex = Properties.Settings.Default.ThinType;
			Screen_Cbx_FileType.SelectedIndex = Properties.Settings.Default.Screen;
			File_Tbx_FilePath.Text = Properties.Settings.Default.FilePath;
		}

		/// <summary>
		/// The first checked item wins in the order Japanese, English, Korean, Chinese; with none
		/// of them checked AUTO is stored. Combo indexes are stored as they are, so -1 is saved for
		/// an empty selection.
		/// </summary>
		private void Save_Setting()
		{
			if (Menu_System_Language_Japanese.Checked)
			{
				Properties.Settings.Default.Language = (int)LANGUAGE.JAPANESE;
			}
			else if (Menu_System_Language_English.Checked)
			{
				Properties.Settings.Default.Language = (int)LANGUAGE.ENGLISH;
			}
			else if (Menu_System_Language_Korean.Checked)
			{
				Properties.Settings.Default.Language = (int)LANGUAGE.KOREAN;
			}
			else if (Menu_System_Language_Chinese.Checked)
			{
				Properties.Settings.Default.Language = (int)LANGUAGE.CHINESE;
			}
			else
			{
				Properties.Settings.Default.Language = (int)LANGUAGE.AUTO;
			}
			Properties.Settings.Default.WaveType = Command_Cbx_WaveType.SelectedIndex;
			Properties.Settings.Default.DataType = Command_Cbx_DataType.SelectedIndex;
			Properties.Settings.Default.WaveNum = Command_Cbx_WaveNum.SelectedIndex;
			Properties.Settings.Default.Thinning = Command_Cbx_Thinning.SelectedIndex;
			Properties.Settings.Default.ThinType = Command_Cbx_ThinType.SelectedIndex;
			Properties.Settings.Default.Screen = Screen_Cbx_FileType.SelectedIndex;
			Properties.Settings.Default.FilePath = File_Tbx_FilePath.Text;
			// Writes the user-scoped values to disk; without this call the changes above last only
			// for this run.
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Closes the link before saving so the instrument is released even when the window is
		/// closed while connected.
		/// </summary>
		private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (comm != null)
			{
				comm.Disconnect();
			}
			Save_Setting();
		}

		/// <summary>
		/// isConnected true enables Connect and disables Disconnect and the command and screen
		/// groups; false does the opposite. The file group and menu bar are not touched.
		/// </summary>
		private void Set_Enabled(bool isConnected)
		{
			IF_Btn_Connect.Enabled = isConnected;
			IF_Btn_Disconnect.Enabled = !isConnected;
			Gbx_Command.Enabled = !isConnected;
			Gbx_Screen.Enabled = !isConnected;
		}

		/// <summary>
		/// Records then disables every group, button and the menu so no second action can start
		/// during a long write; DoEvents lets the window repaint greyed out before the loop begins.
		/// Every call must be followed by Load_Enabled on each exit path, or the window stays
		/// locked.
		/// </summary>
		private void Save_Enabled()
		{
			Enabled_Menubar = MenuBar.Enabled;
			Enabled_Btn_Connect = IF_Btn_Connect.Enabled;
			Enabled_Btn_Disconnect = IF_Btn_Disconnect.Enabled;
			Enabled_Gbx_Command = Gbx_Command.Enabled;
			Enabled_Gbx_Screen = Gbx_Screen.Enabled;
			Enabled_Gbx_File = Gbx_File.Enabled;
			MenuBar.Enabled = false;
			IF_Btn_Connect.Enabled = false;
			IF_Btn_Disconnect.Enabled = false;
			Gbx_Command.Enabled = false;
			Gbx_Screen.Enabled = false;
			Gbx_File.Enabled = false;
			// DoEvents can reset the cursor, so the wait cursor is set after it.
			Application.DoEvents();
			Cursor.Current = Cursors.WaitCursor;
		}

		private void Load_Enabled()
		{
			MenuBar.Enabled = Enabled_Menubar;
			IF_Btn_Connect.Enabled = Enabled_Btn_Connect;
			IF_Btn_Disconnect.Enabled = Enabled_Btn_Disconnect;
			Gbx_Command.Enabled = Enabled_Gbx_Command;
			Gbx_Screen.Enabled = Enabled_Gbx_Screen;
			Gbx_File.Enabled = Enabled_Gbx_File;
		}

		/// <summary>
		/// Modal, so the interface settings it edits are stored before the next Connect reads them.
		/// </summary>
		private void Menu_File_Interface_Click(object sender, EventArgs e)
		{
			Form_Interface form_Interface = new Form_Interface();
			form_Interface.ShowDialog();
		}

		private void Menu_File_Exit_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Does nothing until the window is shown. Only the culture of this thread is changed, and
		/// controls already built keep their text; the choice is kept by Save_Setting on close and
		/// read by Load_Language at the next start. Manual_Language is not changed here.
		/// </summary>
		private void Menu_Language_Changed(LANGUAGE language)
		{
			if (!Visible)
			{
				return;
			}
			bool autoChecked = false;
			bool japaneseChecked = false;
			bool englishChecked = false;
			bool koreanChecked = false;
			bool chineseChecked = false;
			switch (language)
			{
			case LANGUAGE.AUTO:
			{
				autoChecked = true;
				string name = CultureInfo.CurrentCulture.Name;
				if (name.Contains("ja"))
				{
					Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("ja");
				}
				else if (name.Contains("ko"))
				{
					Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("ko");
				}
				else if (name.Contains("zh"))
				{
					Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("zh");
				}
				else
				{
					Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en");
				}
				break;
			}
			case LANGUAGE.JAPANESE:
				japaneseChecked = true;
				Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("ja");
				break;
			case LANGUAGE.ENGLISH:
				englishChecked = true;
				Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en");
				break;
			case LANGUAGE.KOREAN:
				koreanChecked = true;
				Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("ko");
				break;
			case LANGUAGE.CHINESE:
				chineseChecked = true;
				Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("zh");
				break;
			}
			Menu_System_Language_Auto.Checked = autoChecked;
			Menu_System_Language_Japanese.Checked = japaneseChecked;
			Menu_System_Language_English.Checked = englishChecked;
			Menu_System_Language_Korean.Checked = koreanChecked;
			Menu_System_Language_Chinese.Checked = chineseChecked;
			MessageBox.Show(Properties.Resources.Msg_Language);
		}

		/// <summary>
		/// Clicking the already checked item does nothing, so the message is shown only on a real
		/// change; the four handlers below do the same.
		/// </summary>
		private void Menu_System_Language_Auto_Click(object sender, EventArgs e)
		{
			if (!Menu_System_Language_Auto.Checked)
			{
				Menu_Language_Changed(LANGUAGE.AUTO);
			}
		}

		private void Menu_System_Language_Japanese_Click(object sender, EventArgs e)
		{
			if (!Menu_System_Language_Japanese.Checked)
			{
				Menu_Language_Changed(LANGUAGE.JAPANESE);
			}
		}

		private void Menu_System_Language_English_Click(object sender, EventArgs e)
		{
			if (!Menu_System_Language_English.Checked)
			{
				Menu_Language_Changed(LANGUAGE.ENGLISH);
			}
		}

		private void Menu_System_Language_Korean_Click(object sender, EventArgs e)
		{
			if (!Menu_System_Language_Korean.Checked)
			{
				Menu_Language_Changed(LANGUAGE.KOREAN);
			}
		}

		private void Menu_System_Language_Chinese_Click(object sender, EventArgs e)
		{
			if (!Menu_System_Language_Chinese.Checked)
			{
				Menu_Language_Changed(LANGUAGE.CHINESE);
			}
		}

		/// <summary>
		/// Builds "&lt;current directory&gt;//&lt;lang&gt;//Manual_&lt;lang&gt;.txt" and opens it
		/// with the program Windows associates with the file; a missing file or a start failure
		/// only shows an error box.
		/// </summary>
		private void Menu_Help_Manual_Click(object sender, EventArgs e)
		{
			string path = Environment.CurrentDirectory;
			path = path + "//" + Manual_Language;
			path = path + "//Manual_" + Manual_Language + ".txt";
			try
			{
				System.Diagnostics.Process.Start(path);
			}
			catch
			{
				MessageBox.Show(Properties.Resources.Msg_AccessFail + "\r\n" + Properties.Resources.Msg_File_2_2, Properties.Resources.Msg_Error);
			}
		}

		private void Menu_Help_Version_Click(object sender, EventArgs e)
		{
			Form_Version form_Version = new Form_Version();
			form_Version.ShowDialog();
		}

		/// <summary>
		/// Each transport reads its own settings; an empty port or address gives a FAIL_ value
		/// without creating a link. Any exception from connecting or querying is shown as its
		/// message and then treated as FAIL_CONNECT.
		/// </summary>
		private void IF_Btn_Connect_Click(object sender, EventArgs e)
		{
			CONNECT_RESULT result = CONNECT_RESULT.SUCCESS;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				switch ((INTERFACE)Properties.Settings.Default.Interface)
				{
				case INTERFACE.USB:
					if (Properties.Settings.Default.USB_Port == "")
					{
						result = CONNECT_RESULT.FAIL_EMPTYPORT;
					}
					else
					{
						comm = new RS_USB();
						// Cuts the COM name out of a port description. For "USB Serial Port
						// (COM3)", IndexOf("(COM") is 16, so the cut starts at 17 with length 21 -
						// 16 - 1 = 4, giving "COM3". The USB link always runs at 9600.
						if (!comm.Connect(Properties.Settings.Default.USB_Port.Substring(Properties.Settings.Default.USB_Port.IndexOf("(COM") + 1, Properties.Settings.Default.USB_Port.LastIndexOf(")") - Properties.Settings.Default.USB_Port.IndexOf("(COM") - 1), "9600"))
						{
							result = CONNECT_RESULT.FAIL_CONNECT;
						}
					}
					break;
				case INTERFACE.LAN:
					if (Properties.Settings.Default.LAN_IP == "" || Properties.Settings.Default.LAN_Port == "")
					{
						result = CONNECT_RESULT.FAIL_EMPTYLAN;
					}
					else
					{
						comm = new LAN();
						if (!comm.Connect(Properties.Settings.Default.LAN_IP, Properties.Settings.Default.LAN_Port))
						{
							result = CONNECT_RESULT.FAIL_CONNECT;
						}
					}
					break;
				case INTERFACE.RS:
					if (Properties.Settings.Default.RS_Port == "")
					{
						result = CONNECT_RESULT.FAIL_EMPTYPORT;
					}
					else
					{
						comm = new RS_USB();
						string baudRate;
						// RS_Baud is a list index: 1, 2 and 3 give 19200, 38400 and 57600, and 0
						// or any other value gives 9600.
						switch (Properties.Settings.Default.RS_Baud)
						{
						default:
							baudRate = "9600";
							break;
						case 1:
							baudRate = "19200";
							break;
						case 2:
							baudRate = "38400";
							break;
						case 3:
							baudRate = "57600";
							break;
						}
						if (!comm.Connect(Properties.Settings.Default.RS_Port, baudRate))
						{
							result = CONNECT_RESULT.FAIL_CONNECT;
						}
					}
					break;
				case INTERFACE.GPIB:
					// The GPIB board and device address must differ; equal values are refused
					// before any link is opened.
					if (Properties.Settings.Default.GPIB_Board == Properties.Settings.Default.GPIB_Address)
					{
						result = CONNECT_RESULT.FAIL_SAMEID;
					}
					else
					{
						comm = new GPIB_NI();
						if (!comm.Connect(Properties.Settings.Default.GPIB_Board.ToString(), Properties.Settings.Default.GPIB_Address.ToString()))
						{
							result = CONNECT_RESULT.FAIL_CONNECT;
						}
					}
					break;
				}
				if (result == CONNECT_RESULT.SUCCESS)
				{
					// The instrument is accepted only if *IDN? answers, the reply starts with
					// "BRILAVEL", and it contains "ST56". A failed check closes the link.
					if (!comm.SendQueryMsg("*IDN?", 3000L, false))
					{
						result = CONNECT_RESULT.FAIL_RESPOND;
					}
					else if (!comm.RcvMsg.StartsWith("BRILAVEL"))
					{
						result = CONNECT_RESULT.FAIL_BRILAVEL;
					}
					else if (!comm.RcvMsg.Contains("ST56"))
					{
						result = CONNECT_RESULT.FAIL_ST5600;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				result = CONNECT_RESULT.FAIL_CONNECT;
			}
			switch (result)
			{
			case CONNECT_RESULT.SUCCESS:
				Lab_IF.Text = "I/F : Connected";
				// RcvMsg still holds the *IDN? reply here, so the ID label shows the instrument's
				// own identification.
				Lab_ID.Text = "ID : " + comm.RcvMsg;
				Set_Enabled(isConnected: false);
				break;
			case CONNECT_RESULT.FAIL_EMPTYPORT:
				MessageBox.Show(Properties.Resources.Msg_Fail_EmptyPort, Properties.Resources.Msg_Error);
				break;
			case CONNECT_RESULT.FAIL_EMPTYLAN:
				MessageBox.Show(Properties.Resources.Msg_Fail_EmptyLan, Properties.Resources.Msg_Error);
				break;
			case CONNECT_RESULT.FAIL_SAMEID:
				MessageBox.Show(Properties.Resources.Msg_Fail_SameId, Properties.Resources.Msg_Error);
				break;
			case CONNECT_RESULT.FAIL_CONNECT:
				MessageBox.Show(Properties.Resources.Msg_Fail_Connect, Properties.Resources.Msg_Error);
				break;
			case CONNECT_RESULT.FAIL_RESPOND:
				MessageBox.Show(Properties.Resources.Msg_Fail_Respond_1 + "\r\n" + Properties.Resources.Msg_Fail_Respond_2, Properties.Resources.Msg_Error);
				comm.Disconnect();
				break;
			case CONNECT_RESULT.FAIL_BRILAVEL:
				MessageBox.Show(Properties.Resources.Msg_Fail_BRILAVEL, Properties.Resources.Msg_Error);
				comm.Disconnect();
				break;
			case CONNECT_RESULT.FAIL_ST5600:
				MessageBox.Show(Properties.Resources.Msg_Fail_ST5600_1 + "\r\nST5680\r\n\r\n" + Properties.Resources.Msg_Fail_ST5600_2, Properties.Resources.Msg_Error);
				comm.Disconnect();
				break;
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Assumes a link exists; the button is enabled only after a successful connect.
		/// </summary>
		private void IF_Btn_Disconnect_Click(object sender, EventArgs e)
		{
			comm.Disconnect();
			Lab_IF.Text = "I/F : Disconnected";
			Lab_ID.Text = "ID : NONE";
			Set_Enabled(isConnected: true);
		}

		/// <summary>
		/// Decides by the shown item text, so each waveform entry in the resources must contain
		/// "Waveform" and the thinning entry that means no thinning must contain "ALL"; trend items
		/// disable the count, thinning and thin-type boxes.
		/// </summary>
		private void Command_Cbx_WaveType_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool isWaveform = Command_Cbx_WaveType.Text.Contains("Waveform");
			Command_Cbx_WaveNum.Enabled = isWaveform;
			Command_Cbx_Thinning.Enabled = isWaveform;
			if (isWaveform && !Command_Cbx_Thinning.Text.Contains("ALL"))
			{
				Command_Cbx_ThinType.Enabled = true;
			}
			else
			{
				Command_Cbx_ThinType.Enabled = false;
			}
		}

		/// <summary>
		/// Fires even when the thinning box is disabled, so the thin-type box can be enabled while
		/// a trend is selected; Command_Cbx_WaveType_SelectedIndexChanged sets it back on the next
		/// wave type change.
		/// </summary>
		private void Command_Cbx_Thinning_SelectedIndexChanged(object sender, EventArgs e)
		{
			Command_Cbx_ThinType.Enabled = !Command_Cbx_Thinning.Text.Contains("ALL");
		}

		/// <summary>
		/// Builds the fetch as "&lt;header&gt;? WAVeform|TRENd,&lt;V|I|R|X&gt;" and, for waveforms,
		/// ",&lt;wave number&gt;,&lt;thinning&gt;" plus ",&lt;thin type&gt;" unless thinning
		/// contains "ALL". E.g. wave type 3 with data type 3 gives
		/// ":FETCh:MEASure:INSulation:BINary? TRENd,X" and contain_R true.
		/// </summary>
		private void Command_Btn_Convert_Click(object sender, EventArgs e)
		{
			string command = "";
			bool contain_R = false;
			DATA_TYPE dataType = DATA_TYPE.DATA_NULL;
			// Resistance (data index 2) is only accepted with IR trend (wave index 3); every other
			// pairing with R is refused before anything is sent.
			if (Command_Cbx_WaveType.SelectedIndex != 3 && Command_Cbx_DataType.SelectedIndex == 2)
			{
				MessageBox.Show(Properties.Resources.Msg_IRTrend, Properties.Resources.Msg_Error);
				return;
			}
			switch (Command_Cbx_WaveType.SelectedIndex)
			{
			case 0:
				command = ":FETCh:MEASure:WITHstand:BINary? WAVeform";
				break;
			case 1:
				command = ":FETCh:MEASure:WITHstand:BINary? TRENd";
				break;
			case 2:
				command = ":FETCh:MEASure:INSulation:BINary? WAVeform";
				break;
			case 3:
				command = ":FETCh:MEASure:INSulation:BINary? TRENd";
				contain_R = true;
				break;
			case 4:
				command = ":FETCh:MEASure:BDV:BINary? WAVeform";
				break;
			case 5:
				command = ":FETCh:MEASure:BDV:BINary? TRENd";
				break;
			}
			switch (Command_Cbx_DataType.SelectedIndex)
			{
			case 0:
				command += ",V";
				dataType = DATA_TYPE.DATA_V;
				break;
			case 1:
				command += ",I";
				dataType = DATA_TYPE.DATA_I;
				break;
			case 2:
				command += ",R";
				dataType = DATA_TYPE.DATA_R;
				break;
			case 3:
				command += ",X";
				dataType = DATA_TYPE.DATA_ALL;
				break;
			}
			if (dataType == DATA_TYPE.DATA_NULL)
			{
				MessageBox.Show(Properties.Resources.Msg_AccessErr, Properties.Resources.Msg_Error);
				return;
			}
			if (Command_Cbx_WaveType.Text.Contains("Waveform"))
			{
				command = command + "," + Command_Cbx_WaveNum.Text;
			}
			if (Command_Cbx_WaveType.Text.Contains("Waveform"))
			{
				command = command + "," + Command_Cbx_Thinning.Text;
				// Drops a trailing "ms" unit from the thinning text so only the number is sent.
				if (command.EndsWith("ms"))
				{
					command = command.Substring(0, command.Length - 2);
				}
			}
			if (command == "")
			{
				MessageBox.Show(Properties.Resources.Msg_AccessErr, Properties.Resources.Msg_Error);
				return;
			}
			if (Command_Cbx_WaveType.Text.Contains("Waveform") && !Command_Cbx_Thinning.Text.Contains("ALL"))
			{
				command = command + "," + Command_Cbx_ThinType.Text;
			}
			// Convert_Command returns without resetting the cursor on its error paths, so it is
			// reset here.
			Convert_Command(command, dataType, contain_R);
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Order of steps: save dialog, mode switch and check, first data fetch, optional current
		/// and resistance fetches, a sampling or speed query, then the CSV write. Every check
		/// before the write returns without creating the file.
		/// </summary>
		private void Convert_Command(string Command, DATA_TYPE DataType, bool Contain_R)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.InitialDirectory = "C:/";
			saveFileDialog.Title = Properties.Resources.Msg_Browse_Title;
			saveFileDialog.Filter = "CSV " + Properties.Resources.Msg_Browse_File + "(.csv)|*.csv|" + Properties.Resources.Msg_Browse_AllFile + "|*.*";
			saveFileDialog.DefaultExt = "csv";
			// The suggested name is the current local time in yyMMdd_HHmmss form; AddExtension
			// adds ".csv" when no extension is typed.
			saveFileDialog.FileName = DateTime.Now.ToString("yyMMdd_HHmmss");
			saveFileDialog.AddExtension = true;
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			// Case-insensitive here, so ".CSV" passes.
			if (!saveFileDialog.FileName.ToLower().EndsWith(".csv"))
			{
				MessageBox.Show(Properties.Resources.Msg_Csv_1 + "\r\n" + Properties.Resources.Msg_Csv_2, Properties.Resources.Msg_Error);
				return;
			}
			string mode = "";
			// The mode comes from the start of the wave type text, tested as W, then IR, then BDV.
			if (Command_Cbx_WaveType.Text.StartsWith("W"))
			{
				mode = "W";
			}
			else if (Command_Cbx_WaveType.Text.StartsWith("IR"))
			{
				mode = "IR";
			}
			else if (Command_Cbx_WaveType.Text.StartsWith("BDV"))
			{
				mode = "BDV";
			}
			if (mode == "")
			{
				MessageBox.Show(Properties.Resources.Msg_AccessErr, Properties.Resources.Msg_Error);
				return;
			}
			comm.SendMsg(":MODE " + mode);
			comm.SendQueryMsg(":MODE?", 3000L, false);
			// The reply is accepted either bare ("IR") or echoed with its header (":MODE IR").
			if (comm.RcvMsg != mode && comm.RcvMsg != ":MODE " + mode)
			{
				MessageBox.Show(Properties.Resources.Msg_Mode, Properties.Resources.Msg_Error);
				return;
			}
			if (DataType == DATA_TYPE.DATA_ALL)
			{
				// For DATA_ALL the X in the command is swapped for V first; the voltage block
				// fixes the row count that the current and resistance blocks must match.
				comm.SendQueryMsg(Command.Replace(",X", ",V"), 5000L, false);
			}
			else
			{
				comm.SendQueryMsg(Command, 5000L, false);
			}
			if (comm.RcvMsg == "TIMEOUT")
			{
				MessageBox.Show(Properties.Resources.Msg_Communicate, Properties.Resources.Msg_Error);
				return;
			}
			if (comm.RcvMsg == "<No binary data>")
			{
				MessageBox.Show(Properties.Resources.Msg_NoBin, Properties.Resources.Msg_Error);
				return;
			}
			if (comm.RcvMsg == "Error")
			{
				MessageBox.Show(Properties.Resources.Msg_AccessErr, Properties.Resources.Msg_Error);
				return;
			}
			// BinDataPoint holds a 4-byte count followed by that many 4-byte floats, each read in
			// the machine's byte order.
			if (comm.BinDataPoint == null || comm.BinDataPoint.Length < 1)
			{
				MessageBox.Show(Properties.Resources.Msg_AccessErr, Properties.Resources.Msg_Error);
				return;
			}
			byte[] bytes = new byte[4];
			// One row per float after the count. E.g. a 404-byte reply gives 404 / 4 - 1 = 100
			// rows, and the leading count must also be 100 or the data is refused.
			string[] rows = new string[comm.BinDataPoint.Length / 4 - 1];
			bytes[0] = comm.BinDataPoint[0];
			bytes[1] = comm.BinDataPoint[1];
			bytes[2] = comm.BinDataPoint[2];
			bytes[3] = comm.BinDataPoint[3];
			uint count = BitConverter.ToUInt32(bytes, 0);
			if (rows.Length != count)
			{
				MessageBox.Show(Properties.Resources.Msg_AccessErr, Properties.Resources.Msg_Error);
				return;
			}
			for (int i = 4; i < comm.BinDataPoint.Length; i += 4)
			{
				bytes[0] = comm.BinDataPoint[i];
				bytes[1] = comm.BinDataPoint[i + 1];
				bytes[2] = comm.BinDataPoint[i + 2];
				bytes[3] = comm.BinDataPoint[i + 3];
				rows[i / 4 - 1] = BitConverter.ToSingle(bytes, 0).ToString();
			}
			if (DataType == DATA_TYPE.DATA_ALL)
			{
				comm.SendQueryMsg(Command.Replace(",X", ",I"), 5000L, false);
				// Each further quantity must come as a block of the voltage's length.
				if (comm.RcvMsg != "<binary>" || comm.BinDataPoint.Length != (rows.Length + 1) * 4)
				{
					MessageBox.Show(Properties.Resources.Msg_AccessErr, Properties.Resources.Msg_Error);
					return;
				}
				for (int j = 4; j < comm.BinDataPoint.Length; j += 4)
				{
					bytes[0] = comm.BinDataPoint[j];
					bytes[1] = comm.BinDataPoint[j + 1];
					bytes[2] = comm.BinDataPoint[j + 2];
					bytes[3] = comm.BinDataPoint[j + 3];
					// Each current value is appended to the voltage row with the same index, so
					// row n becomes "V,I".
					rows[j / 4 - 1] += ("," + BitConverter.ToSingle(bytes, 0).ToString());
				}
				if (Contain_R)
				{
					comm.SendQueryMsg(Command.Replace(",X", ",R"), 5000L, false);
					if (comm.RcvMsg != "<binary>" || comm.BinDataPoint.Length != (rows.Length + 1) * 4)
					{
						MessageBox.Show(Properties.Resources.Msg_AccessErr, Properties.Resources.Msg_Error);
						return;
					}
					for (int k = 4; k < comm.BinDataPoint.Length; k += 4)
					{
						bytes[0] = comm.BinDataPoint[k];
						bytes[1] = comm.BinDataPoint[k + 1];
						bytes[2] = comm.BinDataPoint[k + 2];
						bytes[3] = comm.BinDataPoint[k + 3];
						rows[k / 4 - 1] += ("," + BitConverter.ToSingle(bytes, 0).ToString());
					}
				}
			}
			bool lengthRead = false;
			double sampling = 0.0;
			int measSpeed = 0;
			// Waveform fetches query the record length; trend fetches query the measuring speed.
			// Only the length query sets lengthRead, which picks the SAMPLING header line over
			// MEAS SPEED.
			if (Command.Contains("WAVeform"))
			{
				comm.SendQueryMsg(":SYSTem:WAVeform:LENGth?", 3000L, true);
				if (comm.RcvMsg != "TIMEOUT")
				{
					lengthRead = true;
					comm.RcvMsg = comm.RcvMsg.Replace(":SYSTEM:WAVEFORM:LENGTH ", "");
					// Removes the echoed header and multiplies by 4; e.g. ":SYSTEM:WAVEFORM:LENGTH
					// 8" gives "SAMPLING,32,us".
					sampling = double.Parse(comm.RcvMsg) * 4.0;
				}
			}
			else
			{
				// FAST gives 20 and FAST2 gives 10; any other reply gives 100. On timeout the
				// value stays 0. A waveform whose length query times out also falls through to
				// "MEAS SPEED,0,ms", because lengthRead stays false.
				comm.SendQueryMsg(":SYSTem:MEASure:SPEed?", 3000L, true);
				if (comm.RcvMsg != "TIMEOUT")
				{
					comm.RcvMsg = comm.RcvMsg.Replace(":SYSTEM:MEASURE:SPEED ", "");
					if (comm.RcvMsg == "FAST")
					{
						measSpeed = (int)SPEED_TYPE.SPEED_20;
					}
					else if (comm.RcvMsg == "FAST2")
					{
						measSpeed = (int)SPEED_TYPE.SPEED_10;
					}
					else
					{
						measSpeed = (int)SPEED_TYPE.SPEED_100;
					}
				}
			}
			// Creates or empties the file so the appends below start from nothing.
			File.WriteAllText(saveFileDialog.FileName, "", Encoding.Default);
			// The six cases differ only in the MODE value and in WAVEFORM or TREND; the header is
			// MODE, a blank line, SAMPLING or MEAS SPEED, then the row count.
			switch (Command_Cbx_WaveType.SelectedIndex)
			{
			case 0:
				File.AppendAllText(saveFileDialog.FileName, "MODE,W\r\n", Encoding.Default);
				File.AppendAllText(saveFileDialog.FileName, "\r\n", Encoding.Default);
				if (lengthRead)
				{
					File.AppendAllText(saveFileDialog.FileName, "SAMPLING," + sampling + ",us\r\n", Encoding.Default);
				}
				else
				{
					File.AppendAllText(saveFileDialog.FileName, "MEAS SPEED," + measSpeed + ",ms\r\n", Encoding.Default);
				}
				File.AppendAllText(saveFileDialog.FileName, "WAVEFORM," + rows.Length + "\r\n", Encoding.Default);
				break;
			case 1:
				File.AppendAllText(saveFileDialog.FileName, "MODE,W\r\n", Encoding.Default);
				File.AppendAllText(saveFileDialog.FileName, "\r\n", Encoding.Default);
				if (lengthRead)
				{
					File.AppendAllText(saveFileDialog.FileName, "SAMPLING," + sampling + ",us\r\n", Encoding.Default);
				}
				else
				{
					File.AppendAllText(saveFileDialog.FileName, "MEAS SPEED," + measSpeed + ",ms\r\n", Encoding.Default);
				}
				File.AppendAllText(saveFileDialog.FileName, "TREND," + rows.Length + "\r\n", Encoding.Default);
				break;
			case 2:
				File.AppendAllText(saveFileDialog.FileName, "MODE,IR\r\n", Encoding.Default);
				File.AppendAllText(saveFileDialog.FileName, "\r\n", Encoding.Default);
				if (lengthRead)
				{
					File.AppendAllText(saveFileDialog.FileName, "SAMPLING," + sampling + ",us\r\n", Encoding.Default);
				}
				else
				{
					File.AppendAllText(saveFileDialog.FileName, "MEAS SPEED," + measSpeed + ",ms\r\n", Encoding.Default);
				}
				File.AppendAllText(saveFileDialog.FileName, "WAVEFORM," + rows.Length + "\r\n", Encoding.Default);
				break;
			case 3:
				File.AppendAllText(saveFileDialog.FileName, "MODE,IR\r\n", Encoding.Default);
				File.AppendAllText(saveFileDialog.FileName, "\r\n", Encoding.Default);
				if (lengthRead)
				{
					File.AppendAllText(saveFileDialog.FileName, "SAMPLING," + sampling + ",us\r\n", Encoding.Default);
				}
				else
				{
					File.AppendAllText(saveFileDialog.FileName, "MEAS SPEED," + measSpeed + ",ms\r\n", Encoding.Default);
				}
				File.AppendAllText(saveFileDialog.FileName, "TREND," + rows.Length + "\r\n", Encoding.Default);
				break;
			case 4:
				File.AppendAllText(saveFileDialog.FileName, "MODE,BDV\r\n", Encoding.Default);
				File.AppendAllText(saveFileDialog.FileName, "\r\n", Encoding.Default);
				if (lengthRead)
				{
					File.AppendAllText(saveFileDialog.FileName, "SAMPLING," + sampling + ",us\r\n", Encoding.Default);
				}
				else
				{
					File.AppendAllText(saveFileDialog.FileName, "MEAS SPEED," + measSpeed + ",ms\r\n", Encoding.Default);
				}
				File.AppendAllText(saveFileDialog.FileName, "WAVEFORM," + rows.Length + "\r\n", Encoding.Default);
				break;
			case 5:
				File.AppendAllText(saveFileDialog.FileName, "MODE,BDV\r\n", Encoding.Default);
				File.AppendAllText(saveFileDialog.FileName, "\r\n", Encoding.Default);
				if (lengthRead)
				{
					File.AppendAllText(saveFileDialog.FileName, "SAMPLING," + sampling + ",us\r\n", Encoding.Default);
				}
				else
				{
					File.AppendAllText(saveFileDialog.FileName, "MEAS SPEED," + measSpeed + ",ms\r\n", Encoding.Default);
				}
				File.AppendAllText(saveFileDialog.FileName, "TREND," + rows.Length + "\r\n", Encoding.Default);
				break;
			}
			// The column title is shifted to the column its quantity would take in the full V,I,R
			// layout, so files of single quantities line up with full ones.
			switch (DataType)
			{
			case DATA_TYPE.DATA_V:
				File.AppendAllText(saveFileDialog.FileName, "VOLTAGE\r\n", Encoding.Default);
				break;
			case DATA_TYPE.DATA_I:
				File.AppendAllText(saveFileDialog.FileName, ",CURRENT\r\n", Encoding.Default);
				break;
			case DATA_TYPE.DATA_R:
				File.AppendAllText(saveFileDialog.FileName, ",,RESISTANCE\r\n", Encoding.Default);
				break;
			case DATA_TYPE.DATA_ALL:
				if (Contain_R)
				{
					File.AppendAllText(saveFileDialog.FileName, "VOLTAGE,CURRENT,RESISTANCE\r\n", Encoding.Default);
				}
				else
				{
					File.AppendAllText(saveFileDialog.FileName, "VOLTAGE,CURRENT\r\n", Encoding.Default);
				}
				break;
			}
			// Rows get the same shift as their title: current moves to the second column and
			// resistance to the third.
			switch (DataType)
			{
			case DATA_TYPE.DATA_I:
				for (int l = 0; l < rows.Length; l++)
				{
					rows[l] = "," + rows[l];
				}
				break;
			case DATA_TYPE.DATA_R:
				for (int m = 0; m < rows.Length; m++)
				{
					rows[m] = ",," + rows[m];
				}
				break;
			}
			Save_Enabled();
			// Each row is a separate append, which opens and closes the file every time.
			for (int n = 0; n < rows.Length; n++)
			{
				try
				{
					File.AppendAllText(saveFileDialog.FileName, rows[n] + "\r\n", Encoding.Default);
				}
				catch
				{
					// A failed append stops the download; the rows written so far stay in the file.
					Load_Enabled();
					Pgb_Convert.Value = 0;
					MessageBox.Show(Properties.Resources.Msg_AccessFail, Properties.Resources.Msg_Error);
					return;
				}
				if (n % 10000 == 0 && n != 0)
				{
					// Integer steps of whole 10000-row blocks. E.g. 45000 rows gives 100 / 4 = 25
					// per block, so the bar reads 25, 50, 75, 100 at rows 10000, 20000, 30000,
					// 40000; under 10000 rows the bar moves only at the end.
					Pgb_Convert.Value = 100 / (rows.Length / 10000) * (n / 10000);
					Application.DoEvents();
					Cursor.Current = Cursors.WaitCursor;
				}
			}
			Pgb_Convert.Value = 100;
			Load_Enabled();
			MessageBox.Show(Properties.Resources.Msg_Success);
			Pgb_Convert.Value = 0;
		}

		/// <summary>
		/// Maps the file type index to a screen dump command and extension: 0 and 1 give colour and
		/// mono BMP, 2 and 3 give colour and mono PNG.
		/// </summary>
		private void Screen_Btn_Save_Click(object sender, EventArgs e)
		{
			string command = "";
			string extension = "";
			switch (Screen_Cbx_FileType.SelectedIndex)
			{
			case 0:
				command += ":HCOPy:SDUMp:DATA? BMPColor";
				extension = "bmp";
				break;
			case 1:
				command += ":HCOPy:SDUMp:DATA? BMPMono";
				extension = "bmp";
				break;
			case 2:
				command += ":HCOPy:SDUMp:DATA? PNGColor";
				extension = "png";
				break;
			case 3:
				command += ":HCOPy:SDUMp:DATA? PNGMono";
				extension = "png";
				break;
			}
			if (command == "" || extension == "")
			{
				MessageBox.Show(Properties.Resources.Msg_AccessErr, Properties.Resources.Msg_Error);
				return;
			}
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.InitialDirectory = "C:/";
			saveFileDialog.Title = Properties.Resources.Msg_Browse_Title;
			saveFileDialog.Filter = extension.ToUpper() + " " + Properties.Resources.Msg_Browse_File + "(." + extension + ")|*." + extension + "|" + Properties.Resources.Msg_Browse_AllFile + "|*.*";
			saveFileDialog.DefaultExt = extension;
			saveFileDialog.FileName = DateTime.Now.ToString("yyMMdd_HHmmss");
			saveFileDialog.AddExtension = true;
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// Case-sensitive, unlike the CSV check in Convert_Command, so ".PNG" is refused.
			if (!saveFileDialog.FileName.EndsWith("." + extension))
			{
				MessageBox.Show(Properties.Resources.Msg_Format, Properties.Resources.Msg_Error);
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			comm.SendQueryMsg(command, 5000L, false);
			// Only a "<binary>" reply is written; any other reply, timeout included, shows the
			// screen error with nothing written.
			if (comm.RcvMsg != "<binary>")
			{
				MessageBox.Show(Properties.Resources.Msg_Screen, Properties.Resources.Msg_Error);
				Cursor.Current = Cursors.Default;
				return;
			}
			// FileMode.Create replaces an existing file; the bytes are written one at a time as
			// received.
			FileStream output = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write);
			BinaryWriter binaryWriter = new BinaryWriter(output);
			Save_Enabled();
			for (int i = 0; i < comm.BinDataPoint.Length; i++)
			{
				binaryWriter.Write(comm.BinDataPoint[i]);
				if (i % 10000 == 0 && i != 0)
				{
					// Same block-wise progress as in Convert_Command, counted in bytes instead of
					// rows.
					Pgb_Convert.Value = 100 / (comm.BinDataPoint.Length / 10000) * (i / 10000);
					Application.DoEvents();
					Cursor.Current = Cursors.WaitCursor;
				}
			}
			Pgb_Convert.Value = 100;
			Load_Enabled();
			binaryWriter.Close();
			output.Close();
			MessageBox.Show(Properties.Resources.Msg_Success);
			Pgb_Convert.Value = 0;
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Takes one dropped file and puts it in the path box only if it ends in .IWV or .TWV in
		/// any case; otherwise the box keeps its old text.
		/// </summary>
		private void File_Tbx_BinaryFile_DragDrop(object sender, DragEventArgs e)
		{
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			if (files.Length > 1)
			{
				MessageBox.Show(Properties.Resources.Msg_OnlyOne, Properties.Resources.Msg_Error);
				return;
			}
			foreach (string file in files)
			{
				if (!file.ToUpper().EndsWith(".IWV") && !file.ToUpper().EndsWith(".TWV"))
				{
					MessageBox.Show(Properties.Resources.Msg_File_1 + "\r\n" + Properties.Resources.Msg_File_2, Properties.Resources.Msg_Error);
					break;
				}
				File_Tbx_FilePath.Text = file;
			}
		}

		private void File_Tbx_BinaryFile_DragEnter(object sender, DragEventArgs e)
		{
			// Only files are taken; plain text and the like are refused.
			e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		private void File_Btn_Browse_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = "C:/";
			openFileDialog.Title = Properties.Resources.Msg_Browse;
			openFileDialog.DefaultExt = "IWV";
			openFileDialog.Filter = "Binary " + Properties.Resources.Msg_Browse_File + "(*.IWV, *.TWV)|*.IWV;*TWV|" + Properties.Resources.Msg_Browse_AllFile + "|*.*";
			// The dialog's result is not checked; a cancel leaves FileNames empty and skips the
			// block below.
			openFileDialog.ShowDialog();
			if (openFileDialog.FileNames.Length != 0)
			{
				if (openFileDialog.FileNames.Length != 1)
				{
					MessageBox.Show(Properties.Resources.Msg_OnlyOne, Properties.Resources.Msg_Error);
					return;
				}
				foreach (string fileName in openFileDialog.FileNames)
				{
					if (!fileName.ToUpper().EndsWith(".IWV") && !fileName.ToUpper().EndsWith(".TWV"))
					{
						MessageBox.Show(Properties.Resources.Msg_File_1 + "\r\n" + Properties.Resources.Msg_File_2, Properties.Resources.Msg_Error);
						break;
					}
					File_Tbx_FilePath.Text = fileName;
				}
			}
		}

		/// <summary>
		/// Suggests the input file's name without its directory or last four characters, plus
		/// "_IWV" or "_TWV", then checks the input and hands both paths to Convert_File. Any
		/// exception in the dialog part shows the access error.
		/// </summary>
		private void File_Btn_Convert_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			try
			{
				saveFileDialog.InitialDirectory = "C:/";
				saveFileDialog.Title = Properties.Resources.Msg_Browse_Title;
				saveFileDialog.Filter = "CSV " + Properties.Resources.Msg_Browse_File + "(.csv)|*.csv|" + Properties.Resources.Msg_Browse_AllFile + "|*.*";
				saveFileDialog.DefaultExt = "csv";
				if (File_Tbx_FilePath.Text.LastIndexOf("/") != -1)
				{
					// E.g. "C:\data\run1.IWV" (length 16, last backslash at 7) gives Substring(8,
					// 16 - 7 - 5 = 4) = "run1", and "_IWV" is added below. A path with "/" is cut
					// at its last "/".
					saveFileDialog.FileName = File_Tbx_FilePath.Text.Substring(File_Tbx_FilePath.Text.LastIndexOf("/") + 1, File_Tbx_FilePath.Text.Length - File_Tbx_FilePath.Text.LastIndexOf("/") - 5);
				}
				else if (File_Tbx_FilePath.Text.LastIndexOf("\\") != -1)
				{
					saveFileDialog.FileName = File_Tbx_FilePath.Text.Substring(File_Tbx_FilePath.Text.LastIndexOf("\\") + 1, File_Tbx_FilePath.Text.Length - File_Tbx_FilePath.Text.LastIndexOf("\\") - 5);
				}
				else
				{
					saveFileDialog.FileName = DateTime.Now.ToString("yyMMdd_HHmmss");
				}
				if (File_Tbx_FilePath.Text.ToUpper().EndsWith(".IWV"))
				{
					saveFileDialog.FileName += "_IWV";
				}
				else if (File_Tbx_FilePath.Text.ToUpper().EndsWith(".TWV"))
				{
					saveFileDialog.FileName += "_TWV";
				}
				saveFileDialog.AddExtension = true;
				if (saveFileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// Case-sensitive, unlike Convert_Command's check.
				if (!saveFileDialog.FileName.EndsWith(".csv"))
				{
					MessageBox.Show(Properties.Resources.Msg_Csv_1 + "\r\n" + Properties.Resources.Msg_Csv_2, Properties.Resources.Msg_Error);
					return;
				}
			}
			catch
			{
				MessageBox.Show(Properties.Resources.Msg_AccessFail, Properties.Resources.Msg_Error);
				return;
			}
			if (!File_Tbx_FilePath.Text.ToUpper().EndsWith(".IWV") && !File_Tbx_FilePath.Text.ToUpper().EndsWith(".TWV"))
			{
				MessageBox.Show(Properties.Resources.Msg_File_1 + "\r\n" + Properties.Resources.Msg_File_2, Properties.Resources.Msg_Error);
			}
			else if (!new FileInfo(File_Tbx_FilePath.Text).Exists)
			{
				MessageBox.Show(Properties.Resources.Msg_AccessFail, Properties.Resources.Msg_Error);
			}
			else
			{
				try
				{
					// Any exception while reading or writing shows a file-format error.
					Convert_File(File_Tbx_FilePath.Text, saveFileDialog.FileName);
				}
				catch
				{
					MessageBox.Show(Properties.Resources.Msg_File_1 + "\r\n" + Properties.Resources.Msg_File_2_2, Properties.Resources.Msg_Error);
				}
			}
		}

		/// <summary>
		/// Reads a 12-byte header (int count at 0, type code at 4), then count voltage floats,
		/// count current floats and, for IR trend only, count resistance floats. It writes the same
		/// header and columns as Convert_Command's DATA_ALL output. The StreamWriter has already
		/// created or emptied the output file, so a refused input leaves an empty CSV.
		/// </summary>
		private void Convert_File(string openFileName, string saveFileName)
		{
			using (FileStream fileStream = new FileStream(openFileName, FileMode.Open, FileAccess.Read))
			using (StreamWriter streamWriter = new StreamWriter(saveFileName, append: false, Encoding.Default))
			{
				byte[] buffer = new byte[12];
				fileStream.Read(buffer, 0, buffer.Length);
				int count = BitConverter.ToInt32(buffer, 0);
				// A negative count is refused; a count of 0 writes the header with no rows.
				if (count < 0)
				{
					MessageBox.Show(Properties.Resources.Msg_File_1 + "\r\n" + Properties.Resources.Msg_File_2_2, Properties.Resources.Msg_Error);
				}
				else
				{
					bool contain_R = false;
					string mode = "";
					string meas = "";
					int measSpeed_Sampling = 0;
					int measSpeed_Sampling_Fast = 0;
					// Type codes 1 to 36 are the WAVE_TYPE values. An unknown code leaves
					// mode empty, and the check below rejects it. Only IR trend (4, 33, 34) sets
					// contain_R, which adds the third R block.
					switch ((WAVE_TYPE)BitConverter.ToUInt32(buffer, 4))
					{
					case WAVE_TYPE.W_WAVEFORM_2:
						mode = "W";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_2;
						break;
					case WAVE_TYPE.W_TREND_100:
						mode = "W";
						meas = "TREND";
						measSpeed_Sampling_Fast = (int)SPEED_TYPE.SPEED_100;
						break;
					case WAVE_TYPE.IR_WAVEFORM_2:
						mode = "IR";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_2;
						break;
					case WAVE_TYPE.IR_TREND_100:
						mode = "IR";
						meas = "TREND";
						measSpeed_Sampling_Fast = (int)SPEED_TYPE.SPEED_100;
						contain_R = true;
						break;
					case WAVE_TYPE.BDV_WAVEFORM_2:
						mode = "BDV";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_2;
						break;
					case WAVE_TYPE.BDV_TREND_100:
						mode = "BDV";
						meas = "TREND";
						measSpeed_Sampling_Fast = (int)SPEED_TYPE.SPEED_100;
						break;
					case WAVE_TYPE.W_WAVEFORM_4:
						mode = "W";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_4;
						break;
					case WAVE_TYPE.W_WAVEFORM_8:
						mode = "W";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_8;
						break;
					case WAVE_TYPE.W_WAVEFORM_16:
						mode = "W";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_16;
						break;
					case WAVE_TYPE.W_WAVEFORM_32:
						mode = "W";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_32;
						break;
					case WAVE_TYPE.W_WAVEFORM_64:
						mode = "W";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_64;
						break;
					case WAVE_TYPE.W_WAVEFORM_128:
						mode = "W";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_128;
						break;
					case WAVE_TYPE.W_WAVEFORM_256:
						mode = "W";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_256;
						break;
					case WAVE_TYPE.W_WAVEFORM_512:
						mode = "W";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_512;
						break;
					case WAVE_TYPE.IR_WAVEFORM_4:
						mode = "IR";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_4;
						break;
					case WAVE_TYPE.IR_WAVEFORM_8:
						mode = "IR";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_8;
						break;
					case WAVE_TYPE.IR_WAVEFORM_16:
						mode = "IR";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_16;
						break;
					case WAVE_TYPE.IR_WAVEFORM_32:
						mode = "IR";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_32;
						break;
					case WAVE_TYPE.IR_WAVEFORM_64:
						mode = "IR";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_64;
						break;
					case WAVE_TYPE.IR_WAVEFORM_128:
						mode = "IR";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_128;
						break;
					case WAVE_TYPE.IR_WAVEFORM_256:
						mode = "IR";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_256;
						break;
					case WAVE_TYPE.IR_WAVEFORM_512:
						mode = "IR";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_512;
						break;
					case WAVE_TYPE.BDV_WAVEFORM_4:
						mode = "BDV";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_4;
						break;
					case WAVE_TYPE.BDV_WAVEFORM_8:
						mode = "BDV";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_8;
						break;
					case WAVE_TYPE.BDV_WAVEFORM_16:
						mode = "BDV";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_16;
						break;
					case WAVE_TYPE.BDV_WAVEFORM_32:
						mode = "BDV";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_32;
						break;
					case WAVE_TYPE.BDV_WAVEFORM_64:
						mode = "BDV";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_64;
						break;
					case WAVE_TYPE.BDV_WAVEFORM_128:
						mode = "BDV";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_128;
						break;
					case WAVE_TYPE.BDV_WAVEFORM_256:
						mode = "BDV";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_256;
						break;
					case WAVE_TYPE.BDV_WAVEFORM_512:
						mode = "BDV";
						meas = "WAVEFORM";
						measSpeed_Sampling = (int)SAMPLING_TYPE.SAMPLING_512;
						break;
					case WAVE_TYPE.W_TREND_20:
						mode = "W";
						meas = "TREND";
						measSpeed_Sampling_Fast = (int)SPEED_TYPE.SPEED_20;
						break;
					case WAVE_TYPE.W_TREND_10:
						mode = "W";
						meas = "TREND";
						measSpeed_Sampling_Fast = (int)SPEED_TYPE.SPEED_10;
						break;
					case WAVE_TYPE.IR_TREND_20:
						mode = "IR";
						meas = "TREND";
						measSpeed_Sampling_Fast = (int)SPEED_TYPE.SPEED_20;
						contain_R = true;
						break;
					case WAVE_TYPE.IR_TREND_10:
						mode = "IR";
						meas = "TREND";
						measSpeed_Sampling_Fast = (int)SPEED_TYPE.SPEED_10;
						contain_R = true;
						break;
					case WAVE_TYPE.BDV_TREND_20:
						mode = "BDV";
						meas = "TREND";
						measSpeed_Sampling_Fast = (int)SPEED_TYPE.SPEED_20;
						break;
					case WAVE_TYPE.BDV_TREND_10:
						mode = "BDV";
						meas = "TREND";
						measSpeed_Sampling_Fast = (int)SPEED_TYPE.SPEED_10;
						break;
					}
					// Catches every type code outside 1 to 36, because those leave mode and meas
					// empty.
					if ((mode != "W" && mode != "IR" && mode != "BDV") || (meas != "WAVEFORM" && meas != "TREND"))
					{
						MessageBox.Show(Properties.Resources.Msg_Data, Properties.Resources.Msg_Error);
						return;
					}
					// A file shorter than its count says is refused, rather than filled out with zeros.
					if (fileStream.Length < 12L + 4L * count * (contain_R ? 3 : 2))
					{
						MessageBox.Show(Properties.Resources.Msg_File_1 + "\r\n" + Properties.Resources.Msg_File_2_2, Properties.Resources.Msg_Error);
						return;
					}
					Cursor.Current = Cursors.WaitCursor;
					// The 12-byte header buffer is reused for one block at a time.
					Array.Resize(ref buffer, count * 4);
					float[] voltage = new float[count];
					float[] current = new float[count];
					float[] resistance = new float[count];
					fileStream.Read(buffer, 0, count * 4);
					// BlockCopy copies the bytes as they are into the float array, so the file's
					// floats are read in the machine's byte order.
					Buffer.BlockCopy(buffer, 0, voltage, 0, count * 4);
					fileStream.Read(buffer, 0, count * 4);
					Buffer.BlockCopy(buffer, 0, current, 0, count * 4);
					if (contain_R)
					{
						fileStream.Read(buffer, 0, count * 4);
						Buffer.BlockCopy(buffer, 0, resistance, 0, count * 4);
					}
					Save_Enabled();
					streamWriter.Write("MODE," + mode + "\r\n");
					streamWriter.Write("\r\n");
					if (meas == "WAVEFORM")
					{
						// Waveforms write their SAMPLING_TYPE value and trends their SPEED_TYPE
						// value; e.g. code 31 (W_TREND_20) writes "MEAS SPEED,20,ms".
						streamWriter.Write("SAMPLING," + measSpeed_Sampling + ",us\r\n");
					}
					else
					{
						streamWriter.Write("MEAS SPEED," + measSpeed_Sampling_Fast + ",ms\r\n");
					}
					streamWriter.Write(meas + "," + count + "\r\n");
					if (contain_R)
					{
						streamWriter.Write("VOLTAGE,CURRENT,RESISTANCE\r\n");
					}
					else
					{
						streamWriter.Write("VOLTAGE,CURRENT\r\n");
					}
					for (int i = 0; i < count; i++)
					{
						// Values use the "G" format of the current culture. Data rows end in "\n"
						// alone, while the header lines above end in "\r\n".
						string value = (!contain_R) ? $"{voltage[i]:G},{current[i]:G}\n" : $"{voltage[i]:G},{current[i]:G},{resistance[i]:G}\n";
						streamWriter.Write(value);
						if (i % 10000 == 0 && i != 0)
						{
							// Same block-wise progress as in Convert_Command, counted in rows read
							// from the file.
							Pgb_Convert.Value = 100 / (count / 10000) * (i / 10000);
							Application.DoEvents();
							Cursor.Current = Cursors.WaitCursor;
						}
					}
					Pgb_Convert.Value = 100;
					Load_Enabled();
					MessageBox.Show(Properties.Resources.Msg_Success);
					Pgb_Convert.Value = 0;
					Cursor.Current = Cursors.Default;
				}
			}
		}
	}
}
