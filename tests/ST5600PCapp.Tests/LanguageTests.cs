/*
 * Tests that the language setting drives the texts of the main form. A menu choice is saved and
 * only applies at the next start, and setting 0 follows the thread culture. Each language's manual
 * is expected beside the program. Dispose restores the cultures and saves setting 2, which gives
 * English, so later tests start in English.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ST5600PCapp.Tests
{
	public class LanguageTests : IDisposable
	{
		/// <summary>
		/// Captured at construction so Dispose can undo the culture change made by
		/// AutoFollowsTheSystemCulture.
		/// </summary>
		private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

		public void Dispose()
		{
			Thread.CurrentThread.CurrentCulture = culture;
			Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en");
			Properties.Settings.Default.Language = 2;
			Properties.Settings.Default.Save();
		}

		[Fact]
		public void ChosenLanguageIsSavedAndUsedFromTheNextStart()
		{
			Properties.Settings.Default.Language = 2;
			using (Form_Main form = new Form_Main())
			{
				form.Show();
				// The notice is already Korean while the group box stays English, showing the
				// switch waits for a restart.
				Assert.Equal(new[] { "새 언어는 프로그램을 다음에 시작할 때부터 사용됩니다." }, UI.Run(() => UI.Click(form, "Menu_System_Language_Korean")));
				Assert.Equal("Command", UI.Get<GroupBox>(form, "Gbx_Command").Text);
				UI.Click(form, "Menu_File_Exit");
			}
			// Reload drops in-memory values for the saved ones, so the checks below pass only if
			// the Korean choice was persisted.
			Properties.Settings.Default.Reload();
			using (Form_Main form = new Form_Main())
			{
				Assert.True(UI.Get<ToolStripMenuItem>(form, "Menu_System_Language_Korean").Checked);
				Assert.Equal("명령", UI.Get<GroupBox>(form, "Gbx_Command").Text);
				Assert.Equal("V (전압)", UI.Get<ComboBox>(form, "Command_Cbx_DataType").Items[0]);
			}
		}

		[Fact]
		public void AutoFollowsTheSystemCulture()
		{
			Properties.Settings.Default.Language = 0;
			// Only CurrentCulture is changed, and the Japanese text is expected from it.
			Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("ja-JP");
			using (Form_Main form = new Form_Main())
			{
				Assert.Equal("コマンド", UI.Get<GroupBox>(form, "Gbx_Command").Text);
			}
		}

		[Fact]
		public void ManualOfEachLanguageShipsBesideTheProgram()
		{
			for (int language = 1; language <= 4; language++)
			{
				Properties.Settings.Default.Language = language;
				using (Form_Main form = new Form_Main())
				{
					string lang = UI.Get<string>(form, "Manual_Language");
					// lang is passed as the failure message so a failing case names its language.
					Assert.True(File.Exists(Environment.CurrentDirectory + "//" + lang + "//Manual_" + lang + ".txt"), lang);
				}
			}
		}
	}
}
