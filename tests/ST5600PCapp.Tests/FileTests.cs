/*
 * Tests the main form's file panel end to end. Each test writes binary waveform files into its own
 * temp folder and loads one into the path box by Browse, by a drop or by setting the text. It then
 * clicks Convert and answers the save dialog with a CSV name in the same folder. The message-box
 * texts that UI.Run collects are compared with resource strings, and the CSV is read back line by
 * line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ST5600PCapp.Tests
{
	public class FileTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so the random name gives each test a
		/// separate folder and form.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly Form_Main form = new Form_Main();

		public FileTests()
		{
			Directory.CreateDirectory(folder);
			form.Show();
		}

		public void Dispose()
		{
			form.Dispose();
			// Recursive delete also removes the CSV files written by the conversions.
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Writes a binary waveform file: count, type code, 4 spare bytes, then the blocks.
		/// </summary>
		private string Binary(string name, int count, uint type, params float[][] blocks)
		{
			// Layout is a 4-byte count, a 4-byte type code, 4 zero bytes, then 4 bytes per float;
			// W2.IWV below is 12 + 6 × 4 = 36 bytes.
			string path = Path.Combine(folder, name);
			using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
			{
				writer.Write(count);
				writer.Write(type);
				writer.Write(0);
				// Blocks go out back to back with no length check against count, so a header can
				// disagree with the data.
				foreach (float[] block in blocks)
				{
					Array.ForEach(block, writer.Write);
				}
			}
			return path;
		}

		private List<string> Convert(string csv)
		{
			// Returns the texts of any message boxes shown while converting; an empty list means
			// none appeared.
			return UI.Run(() => UI.Click(form, "File_Btn_Convert"), dialog => UI.AnswerFile(dialog, Path.Combine(folder, csv)));
		}

		private List<string> Drop(params string[] paths)
		{
			// OnDragDrop raises the text box's DragDrop event, so the form's handler receives this
			// file-drop data without a real mouse drag.
			DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
			return UI.Run(() => UI.Call(UI.Get<TextBox>(form, "File_Tbx_FilePath"), "OnDragDrop", drop));
		}

		[Fact]
		public void WaveformFileChosenWithBrowseConvertsToCsv()
		{
			// The CSV pairs the i-th value of each block per row, e.g. 1.5 and 0.25 give
			// "1.5,0.25".
			string path = Binary("W2.IWV", 3, 1, new[] { 0f, 1.5f, -2f }, new[] { 0f, 0.25f, 1E-06f });
			UI.Run(() => UI.Click(form, "File_Btn_Browse"), dialog => UI.AnswerFile(dialog, path));
			Assert.Equal(path, UI.Get<TextBox>(form, "File_Tbx_FilePath").Text);
			Assert.Equal(new[] { Properties.Resources.Msg_Success }, Convert("W2.csv"));
			Assert.Equal(new[] { "MODE,W", "", "SAMPLING,2,us", "WAVEFORM,3", "VOLTAGE,CURRENT", "0,0", "1.5,0.25", "-2,1E-06" },
				File.ReadAllLines(Path.Combine(folder, "W2.csv")));
		}

		[Fact]
		public void IrTrendFileDroppedOnThePathConvertsToThreeColumns()
		{
			string path = Binary("IR20.TWV", 2, 33, new[] { 250f, 500f }, new[] { 2.5E-06f, 5E-06f }, new[] { 1E+08f, 1E+08f });
			// A single dropped file shows no message and becomes the path used by Convert.
			Assert.Empty(Drop(path));
			Assert.Equal(new[] { Properties.Resources.Msg_Success }, Convert("IR20.csv"));
			Assert.Equal(new[] { "MODE,IR", "", "MEAS SPEED,20,ms", "TREND,2", "VOLTAGE,CURRENT,RESISTANCE", "250,2.5E-06,1E+08", "500,5E-06,1E+08" },
				File.ReadAllLines(Path.Combine(folder, "IR20.csv")));
		}

		/// <summary>
		/// Each case must end in exactly one message; EndsWith allows text before the resource
		/// string, and the missing file is never written.
		/// </summary>
		[Theory]
		[InlineData("data.txt", 1, 1u, "Msg_File_2")]
		[InlineData("missing.IWV", 0, 0u, "Msg_AccessFail")]
		[InlineData("code99.IWV", 1, 99u, "Msg_Data")]
		[InlineData("negative.IWV", -1, 1u, "Msg_File_2_2")]
		public void ConversionIsRefused(string name, int count, uint type, string message)
		{
			string path = name.StartsWith("missing") ? Path.Combine(folder, name) : Binary(name, count, type, new[] { 1f }, new[] { 2f });
			UI.Get<TextBox>(form, "File_Tbx_FilePath").Text = path;
			List<string> messages = Convert("refused.csv");
			Assert.Single(messages);
			Assert.EndsWith(Properties.Resources.ResourceManager.GetString(message), messages[0]);
		}

		[Fact]
		public void DropOfTwoFilesIsRefused()
		{
			// Preset so the assertion can show that a refused drop leaves the path unchanged.
			UI.Get<TextBox>(form, "File_Tbx_FilePath").Text = "kept.IWV";
			Assert.Equal(new[] { Properties.Resources.Msg_OnlyOne }, Drop(Binary("a.IWV", 1, 1), Binary("b.IWV", 1, 1)));
			Assert.Equal("kept.IWV", UI.Get<TextBox>(form, "File_Tbx_FilePath").Text);
		}
	}
}
