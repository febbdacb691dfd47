/*
 * Runs the main window against a simulated instrument to check waveform and trend downloads into
 * CSV files, screen saving, refused and failed downloads, and which combo boxes are enabled. Each
 * test connects through Connected, sets combo items by index through Press, clicks a button and
 * answers the save dialog with a file in its own temporary folder. The messages the program shows
 * come back as a list and are compared with resource strings. Settings.Default is shared by all
 * tests, so Connected rewrites the interface and address before every connection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ST5600PCapp.Tests
{
	public class CommandTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so each test writes into its own random
		/// folder under the temp path.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		/// <summary>
		/// The serial port that Connected links to the stand-in and connects through; null: LAN.
		/// </summary>
		private string serial;

		public CommandTests()
		{
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			// Recursive, so the saved files are removed with the folder.
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Runs act on a new main window connected over LAN (or serial) to an instrument stand-in.
		/// </summary>
		private T Connected<T>(string options, Func<Form_Main, T> act)
		{
			using (Instrument instrument = new Instrument(options))
			using (Form_Main form = new Form_Main())
			{
				// Index 1 is LAN and 2 is serial; the LAN address is written in both cases.
				Properties.Settings.Default.Interface = serial == null ? 1 : 2;
				Properties.Settings.Default.LAN_IP = "127.0.0.1";
				Properties.Settings.Default.LAN_Port = instrument.Port.ToString();
				if (serial != null)
				{
					Properties.Settings.Default.RS_Port = serial;
					// Links the serial path to the instrument, so a serial connection reaches the
					// same simulated device.
					instrument.Bridge(serial);
				}
				form.Show();
				// An empty list means that connecting showed no message.
				Assert.Empty(UI.Run(() => UI.Click(form, "IF_Btn_Connect")));
				return act(form);
			}
		}

		/// <summary>
		/// Picks the combo items, presses button and answers the save dialog with name in the test's
		/// folder; returns the messages shown.
		/// </summary>
		private List<string> Press(string options, string button, string name, params int[] items)
		{
			return Connected(options, form =>
			{
				// Items fill these combos in order, so a shorter items array leaves the later
				// combos as they were.
				string[] combos = button == "Screen_Btn_Save"
					? new[] { "Screen_Cbx_FileType" }
					: new[] { "Command_Cbx_WaveType", "Command_Cbx_DataType", "Command_Cbx_WaveNum", "Command_Cbx_Thinning", "Command_Cbx_ThinType" };
				for (int i = 0; i < items.Length; i++)
				{
					UI.Get<ComboBox>(form, combos[i]).SelectedIndex = items[i];
				}
				return UI.Run(() => UI.Click(form, button), dialog => UI.AnswerFile(dialog, Path.Combine(folder, name)));
			});
		}

		private string[] Lines(string name)
		{
			return File.ReadAllLines(Path.Combine(folder, name));
		}

		[Fact]
		public void WaveformOfOneQuantityIsSavedAsCsv()
		{
			// W waveform, current, waveform 1, thinned to 1 ms by maximum.
			List<string> messages = Press("", "Command_Btn_Convert", "wave.csv", 0, 1, 0, 1, 0);
			Assert.Equal(new[] { Properties.Resources.Msg_Success }, messages);
			string[] lines = Lines("wave.csv");
			// Length 1 gives a 4 us sampling interval; 5000 points span 20 ms, and 1 ms thinning
			// groups round(1 ms / 4 us) = 250 points, so 20 values follow the five header lines,
			// 25 lines in all.
			Assert.Equal(new[] { "MODE,W", "", "SAMPLING,4,us", "WAVEFORM,20", ",CURRENT" }, lines.Take(5));
			Assert.Equal(20, lines.Skip(5).Count(line => line.StartsWith(",") && float.TryParse(line.Substring(1), out _)));
			Assert.Equal(25, lines.Length);
		}

		[Fact]
		public void AllQuantitiesOfIrTrendAreSavedInThreeColumns()
		{
			// Wave type 3 with data type 3 asks for all quantities of the IR trend; FAST measures
			// every 20 ms, so the 5 s test gives 250 rows of three numbers.
			List<string> messages = Press("--speed FAST", "Command_Btn_Convert", "trend.csv", 3, 3);
			Assert.Equal(new[] { Properties.Resources.Msg_Success }, messages);
			string[] lines = Lines("trend.csv");
			Assert.Equal(new[] { "MODE,IR", "", "MEAS SPEED,20,ms", "TREND,250", "VOLTAGE,CURRENT,RESISTANCE" }, lines.Take(5));
			Assert.Equal(250, lines.Skip(5).Count(line => line.Split(',').Count(value => float.TryParse(value, out _)) == 3));
			Assert.Equal(255, lines.Length);
		}

		[Fact]
		public void DownloadStopsWhenTheFileCannotBeWritten()
		{
			string path = Path.Combine(folder, "held.csv");
			FileStream held = null;
			System.Threading.Timer release = null;
			List<string> messages;
			// Once the header is written, another program holds the file for 3 s.
			using (Timer other = new Timer { Interval = 1 })
			{
				// This timer ticks on the UI thread while the download runs and locks the file
				// with FileShare.None as soon as it exists; the thread-pool timer unlocks it after
				// 3 s.
				other.Tick += (s, e) =>
				{
					if (held == null && File.Exists(path))
					{
						held = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
						release = new System.Threading.Timer(_ => held.Dispose(), null, 3000, -1);
					}
				};
				other.Start();
				messages = Press("", "Command_Btn_Convert", "held.csv", 0, 0, 0, 1, 0);
			}
			release.Dispose();
			held.Dispose();
			Assert.Equal(new[] { Properties.Resources.Msg_AccessFail }, messages);
		}

		[Theory]
		[InlineData(false, "Msg_AccessErr")]
		[InlineData(true, "Msg_Communicate")]
		public void DownloadEndsWhenTheHeaderStalls(bool overSerial, string message)
		{
			// The stand-in stops for 7 s after "#n" of the block; the program waits 5 s.
			serial = overSerial ? Path.Combine(folder, "ttyST") : null;
			// Only the last message is compared; LAN and serial report the stall with different
			// messages.
			List<string> messages = Press("--pause 7000", "Command_Btn_Convert", "stalled.csv", 0, 0, 0, 1, 0);
			Assert.Equal(Properties.Resources.ResourceManager.GetString(message), messages.Last());
		}

		[Fact]
		public void ScreenIsSavedAsAnImage()
		{
			// An older file of that name is overwritten.
			File.WriteAllText(Path.Combine(folder, "screen.png"), "old");
			List<string> messages = Press("", "Screen_Btn_Save", "screen.png", 2);
			Assert.Equal(new[] { Properties.Resources.Msg_Success }, messages);
			// The image is disposed inside the test because it keeps the file open, and Dispose
			// then deletes the folder.
			using (Image image = Image.FromFile(Path.Combine(folder, "screen.png")))
			{
				Assert.Equal(800, image.Width);
			}
		}

		[Theory]
		[InlineData("", 0, 2, 0, "Msg_IRTrend")]
		[InlineData("--modes W,IR", 4, 0, 0, "Msg_Mode")]
		[InlineData("", 0, 0, 26, "Msg_NoBin")]
		public void DownloadIsRefused(string options, int waveType, int dataType, int waveNum, string message)
		{
			// Only the first three combos are set; each row's message must be the only one shown,
			// the second row limiting the model to W and IR.
			List<string> messages = Press(options, "Command_Btn_Convert", "refused.csv", waveType, dataType, waveNum);
			Assert.Equal(new[] { Properties.Resources.ResourceManager.GetString(message) }, messages);
		}

		[Fact]
		public void WaveTypeAndThinningEnableTheWaveformChoices()
		{
			string states = Connected("", form =>
			{
				ComboBox waveType = UI.Get<ComboBox>(form, "Command_Cbx_WaveType");
				ComboBox thinning = UI.Get<ComboBox>(form, "Command_Cbx_Thinning");
				// Gives the enabled state of the WaveNum, Thinning and ThinType combos as three
				// digits.
				Func<string> enabled = () => string.Concat(new[] { "WaveNum", "Thinning", "ThinType" }.Select(name => UI.Get<ComboBox>(form, "Command_Cbx_" + name).Enabled ? "1" : "0"));
				waveType.SelectedIndex = 2;
				thinning.SelectedIndex = 0;
				string all = enabled();
				waveType.SelectedIndex = 1;
				string trend = enabled();
				waveType.SelectedIndex = 0;
				thinning.SelectedIndex = 3;
				return all + " " + trend + " " + enabled();
			});
			// Wave type 2 with thinning 0 enables the first two, wave type 1 disables all three,
			// and wave type 0 with thinning 3 enables all three.
			Assert.Equal("110 000 111", states);
		}
	}
}
