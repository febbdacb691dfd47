using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ST5600PCapp.Tests
{
	/// <summary>
	/// Reaches the forms' private controls and handlers, and answers the modal dialogs that a handler
	/// opens: a WinForms timer on the test's thread ticks inside the modal loop.
	/// </summary>
	internal static class UI
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static T Get<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); ; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, Any);
				if (field != null)
				{
					return (T)field.GetValue(owner);
				}
				PropertyInfo property = type.GetProperty(name, Any);
				if (property != null)
				{
					return (T)property.GetValue(owner);
				}
			}
		}

		public static void Call(object owner, string name, params object[] args)
		{
			owner.GetType().GetMethod(name, Any).Invoke(owner, args);
		}

		/// <summary>
		/// Runs action; each modal form that opens meanwhile is handed to answer once. Message boxes
		/// are closed by default and their texts returned.
		/// </summary>
		public static List<string> Run(Action action, Action<Form> answer = null)
		{
			List<string> messages = new List<string>();
			HashSet<Form> seen = new HashSet<Form>();
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToArray())
				{
					if (form.GetType().Name == "MessageBoxForm")
					{
						messages.Add(Get<string>(form, "UIAMessage"));
						form.Close();
					}
					else if (answer != null)
					{
						answer(form);
					}
					else
					{
						form.Close();
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return messages;
		}

		/// <summary>
		/// Answers an open or save dialog with the file name, or cancels it when that is null; a save
		/// dialog takes the name as if the user had confirmed overwriting the file.
		/// </summary>
		public static void AnswerFile(Form form, string fileName)
		{
			FileDialog dialog = Get<FileDialog>(form, "owner");
			if (dialog is SaveFileDialog)
			{
				((SaveFileDialog)dialog).OverwritePrompt = false;
			}
			if (fileName == null)
			{
				Get<Button>(dialog, "cancelButton").PerformClick();
				return;
			}
			Get<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
			Get<Button>(dialog, "openSaveButton").PerformClick();
		}

		public static void Click(object owner, string name)
		{
			object control = Get<object>(owner, name);
			if (control is ToolStripItem)
			{
				((ToolStripItem)control).PerformClick();
			}
			else
			{
				((Button)control).PerformClick();
			}
		}
	}
}
