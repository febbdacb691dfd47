using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
namespace ST5600PCapp
{
	public partial class Form_Main : Form
	{
		private Label Lab_ID;
		private Button IF_Btn_Connect;
		private Button IF_Btn_Disconnect;
		private GroupBox Gbx_Screen;
		private ComboBox Screen_Cbx_FileType;
		private Button Screen_Btn_Save;
		private Label Screen_Lab_FileType;
		private GroupBox Gbx_Command;
		private ComboBox Command_Cbx_WaveType;
		private Button Command_Btn_Convert;
		private Label Command_Lab_WaveType;
		private ComboBox Command_Cbx_DataType;
		private Label Command_Lab_DataType;
		private Label Command_Lab_WaveNum;
		private MenuStrip MenuBar;
		private ToolStripMenuItem Menu_File;
		private ToolStripMenuItem Menu_System;
		private ToolStripMenuItem Menu_File_Exit;
		private ToolStripMenuItem Menu_System_Language;
		private ToolStripMenuItem Menu_System_Language_Auto;
		private ToolStripMenuItem Menu_System_Language_Japanese;
		private ToolStripMenuItem Menu_System_Language_English;
		private ToolStripMenuItem Menu_System_Language_Korean;
		private ToolStripMenuItem Menu_Help;
		private ToolStripMenuItem Menu_Help_Version;
		private ProgressBar Pgb_Convert;
		private GroupBox Gbx_File;
		private Button File_Btn_Browse;
		private Button File_Btn_Convert;
		private TextBox File_Tbx_FilePath;
		private Label File_Lab_FilePath;
		private ToolStripMenuItem Menu_File_Interface;
		private Label Lab_IF;
		private ToolStripMenuItem Menu_System_Language_Chinese;
		private ToolStripMenuItem Menu_Help_Manual;
		private ComboBox Command_Cbx_WaveNum;
		private ComboBox Command_Cbx_Thinning;
		private Label Command_Lab_Thinning;
		private ComboBox Command_Cbx_ThinType;
		private Label Command_Lab_ThinType;

		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ST5600PCapp.Form_Main));
			this.Lab_ID = new System.Windows.Forms.Label();
			this.IF_Btn_Connect = new System.Windows.Forms.Button();
			this.IF_Btn_Disconnect = new System.Windows.Forms.Button();
			this.Gbx_Screen = new System.Windows.Forms.GroupBox();
			this.Screen_Cbx_FileType = new System.Windows.Forms.ComboBox();
			this.Screen_Btn_Save = new System.Windows.Forms.Button();
			this.Screen_Lab_FileType = new System.Windows.Forms.Label();
			this.Gbx_Command = new System.Windows.Forms.GroupBox();
			this.Command_Cbx_ThinType = new System.Windows.Forms.ComboBox();
			this.Command_Lab_ThinType = new System.Windows.Forms.Label();
			this.Command_Cbx_Thinning = new System.Windows.Forms.ComboBox();
			this.Command_Lab_Thinning = new System.Windows.Forms.Label();
			this.Command_Cbx_WaveNum = new System.Windows.Forms.ComboBox();
			this.Command_Lab_WaveNum = new System.Windows.Forms.Label();
			this.Command_Cbx_DataType = new System.Windows.Forms.ComboBox();
			this.Command_Lab_DataType = new System.Windows.Forms.Label();
			this.Command_Cbx_WaveType = new System.Windows.Forms.ComboBox();
			this.Command_Btn_Convert = new System.Windows.Forms.Button();
			this.Command_Lab_WaveType = new System.Windows.Forms.Label();
			this.MenuBar = new System.Windows.Forms.MenuStrip();
			this.Menu_File = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_File_Interface = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_File_Exit = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_System = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_System_Language = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_System_Language_Auto = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_System_Language_Japanese = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_System_Language_English = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_System_Language_Korean = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_System_Language_Chinese = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Help = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Help_Manual = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_Help_Version = new System.Windows.Forms.ToolStripMenuItem();
			this.Pgb_Convert = new System.Windows.Forms.ProgressBar();
			this.Gbx_File = new System.Windows.Forms.GroupBox();
			this.File_Btn_Browse = new System.Windows.Forms.Button();
			this.File_Btn_Convert = new System.Windows.Forms.Button();
			this.File_Tbx_FilePath = new System.Windows.Forms.TextBox();
			this.File_Lab_FilePath = new System.Windows.Forms.Label();
			this.Lab_IF = new System.Windows.Forms.Label();
			this.Gbx_Screen.SuspendLayout();
			this.Gbx_Command.SuspendLayout();
			this.MenuBar.SuspendLayout();
			this.Gbx_File.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.Lab_ID, "Lab_ID");
			this.Lab_ID.Name = "Lab_ID";
			resources.ApplyResources(this.IF_Btn_Connect, "IF_Btn_Connect");
			this.IF_Btn_Connect.Name = "IF_Btn_Connect";
			this.IF_Btn_Connect.UseVisualStyleBackColor = true;
			this.IF_Btn_Connect.Click += new System.EventHandler(this.IF_Btn_Connect_Click);
			resources.ApplyResources(this.IF_Btn_Disconnect, "IF_Btn_Disconnect");
			this.IF_Btn_Disconnect.Name = "IF_Btn_Disconnect";
			this.IF_Btn_Disconnect.UseVisualStyleBackColor = true;
			this.IF_Btn_Disconnect.Click += new System.EventHandler(this.IF_Btn_Disconnect_Click);
			resources.ApplyResources(this.Gbx_Screen, "Gbx_Screen");
			this.Gbx_Screen.Controls.Add(this.Screen_Cbx_FileType);
			this.Gbx_Screen.Controls.Add(this.Screen_Btn_Save);
			this.Gbx_Screen.Controls.Add(this.Screen_Lab_FileType);
			this.Gbx_Screen.Name = "Gbx_Screen";
			this.Gbx_Screen.TabStop = false;
			resources.ApplyResources(this.Screen_Cbx_FileType, "Screen_Cbx_FileType");
			this.Screen_Cbx_FileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Screen_Cbx_FileType.FormattingEnabled = true;
			this.Screen_Cbx_FileType.Items.AddRange(new object[]
			{
				resources.GetString("Screen_Cbx_FileType.Items"),
				resources.GetString("Screen_Cbx_FileType.Items1"),
				resources.GetString("Screen_Cbx_FileType.Items2"),
				resources.GetString("Screen_Cbx_FileType.Items3")
			});
			this.Screen_Cbx_FileType.Name = "Screen_Cbx_FileType";
			resources.ApplyResources(this.Screen_Btn_Save, "Screen_Btn_Save");
			this.Screen_Btn_Save.Name = "Screen_Btn_Save";
			this.Screen_Btn_Save.UseVisualStyleBackColor = true;
			this.Screen_Btn_Save.Click += new System.EventHandler(this.Screen_Btn_Save_Click);
			resources.ApplyResources(this.Screen_Lab_FileType, "Screen_Lab_FileType");
			this.Screen_Lab_FileType.Name = "Screen_Lab_FileType";
			resources.ApplyResources(this.Gbx_Command, "Gbx_Command");
			this.Gbx_Command.Controls.Add(this.Command_Cbx_ThinType);
			this.Gbx_Command.Controls.Add(this.Command_Lab_ThinType);
			this.Gbx_Command.Controls.Add(this.Command_Cbx_Thinning);
			this.Gbx_Command.Controls.Add(this.Command_Lab_Thinning);
			this.Gbx_Command.Controls.Add(this.Command_Cbx_WaveNum);
			this.Gbx_Command.Controls.Add(this.Command_Lab_WaveNum);
			this.Gbx_Command.Controls.Add(this.Command_Cbx_DataType);
			this.Gbx_Command.Controls.Add(this.Command_Lab_DataType);
			this.Gbx_Command.Controls.Add(this.Command_Cbx_WaveType);
			this.Gbx_Command.Controls.Add(this.Command_Btn_Convert);
			this.Gbx_Command.Controls.Add(this.Command_Lab_WaveType);
			this.Gbx_Command.Name = "Gbx_Command";
			this.Gbx_Command.TabStop = false;
			resources.ApplyResources(this.Command_Cbx_ThinType, "Command_Cbx_ThinType");
			this.Command_Cbx_ThinType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Command_Cbx_ThinType.FormattingEnabled = true;
			this.Command_Cbx_ThinType.Items.AddRange(new object[]
			{
				resources.GetString("Command_Cbx_ThinType.Items"),
				resources.GetString("Command_Cbx_ThinType.Items1"),
				resources.GetString("Command_Cbx_ThinType.Items2"),
				resources.GetString("Command_Cbx_ThinType.Items3")
			});
			this.Command_Cbx_ThinType.Name = "Command_Cbx_ThinType";
			resources.ApplyResources(this.Command_Lab_ThinType, "Command_Lab_ThinType");
			this.Command_Lab_ThinType.Name = "Command_Lab_ThinType";
			resources.ApplyResources(this.Command_Cbx_Thinning, "Command_Cbx_Thinning");
			this.Command_Cbx_Thinning.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Command_Cbx_Thinning.FormattingEnabled = true;
			this.Command_Cbx_Thinning.Items.AddRange(new object[]
			{
				resources.GetString("Command_Cbx_Thinning.Items"),
				resources.GetString("Command_Cbx_Thinning.Items1"),
				resources.GetString("Command_Cbx_Thinning.Items2"),
				resources.GetString("Command_Cbx_Thinning.Items3"),
				resources.GetString("Command_Cbx_Thinning.Items4"),
				resources.GetString("Command_Cbx_Thinning.Items5"),
				resources.GetString("Command_Cbx_Thinning.Items6")
			});
			this.Command_Cbx_Thinning.Name = "Command_Cbx_Thinning";
			this.Command_Cbx_Thinning.SelectedIndexChanged += new System.EventHandler(this.Command_Cbx_Thinning_SelectedIndexChanged);
			resources.ApplyResources(this.Command_Lab_Thinning, "Command_Lab_Thinning");
			this.Command_Lab_Thinning.Name = "Command_Lab_Thinning";
			resources.ApplyResources(this.Command_Cbx_WaveNum, "Command_Cbx_WaveNum");
			this.Command_Cbx_WaveNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Command_Cbx_WaveNum.FormattingEnabled = true;
			this.Command_Cbx_WaveNum.Items.AddRange(new object[]
			{
				resources.GetString("Command_Cbx_WaveNum.Items"),
				resources.GetString("Command_Cbx_WaveNum.Items1"),
				resources.GetString("Command_Cbx_WaveNum.Items2"),
				resources.GetString("Command_Cbx_WaveNum.Items3"),
				resources.GetString("Command_Cbx_WaveNum.Items4"),
				resources.GetString("Command_Cbx_WaveNum.Items5"),
				resources.GetString("Command_Cbx_WaveNum.Items6"),
				resources.GetString("Command_Cbx_WaveNum.Items7"),
				resources.GetString("Command_Cbx_WaveNum.Items8"),
				resources.GetString("Command_Cbx_WaveNum.Items9"),
				resources.GetString("Command_Cbx_WaveNum.Items10"),
				resources.GetString("Command_Cbx_WaveNum.Items11"),
				resources.GetString("Command_Cbx_WaveNum.Items12"),
				resources.GetString("Command_Cbx_WaveNum.Items13"),
				resources.GetString("Command_Cbx_WaveNum.Items14"),
				resources.GetString("Command_Cbx_WaveNum.Items15"),
				resources.GetString("Command_Cbx_WaveNum.Items16"),
				resources.GetString("Command_Cbx_WaveNum.Items17"),
				resources.GetString("Command_Cbx_WaveNum.Items18"),
				resources.GetString("Command_Cbx_WaveNum.Items19"),
				resources.GetString("Command_Cbx_WaveNum.Items20"),
				resources.GetString("Command_Cbx_WaveNum.Items21"),
				resources.GetString("Command_Cbx_WaveNum.Items22"),
				resources.GetString("Command_Cbx_WaveNum.Items23"),
				resources.GetString("Command_Cbx_WaveNum.Items24"),
				resources.GetString("Command_Cbx_WaveNum.Items25"),
				resources.GetString("Command_Cbx_WaveNum.Items26")
			});
			this.Command_Cbx_WaveNum.Name = "Command_Cbx_WaveNum";
			resources.ApplyResources(this.Command_Lab_WaveNum, "Command_Lab_WaveNum");
			this.Command_Lab_WaveNum.Name = "Command_Lab_WaveNum";
			resources.ApplyResources(this.Command_Cbx_DataType, "Command_Cbx_DataType");
			this.Command_Cbx_DataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Command_Cbx_DataType.FormattingEnabled = true;
			this.Command_Cbx_DataType.Items.AddRange(new object[]
			{
				resources.GetString("Command_Cbx_DataType.Items"),
				resources.GetString("Command_Cbx_DataType.Items1"),
				resources.GetString("Command_Cbx_DataType.Items2"),
				resources.GetString("Command_Cbx_DataType.Items3")
			});
			this.Command_Cbx_DataType.Name = "Command_Cbx_DataType";
			resources.ApplyResources(this.Command_Lab_DataType, "Command_Lab_DataType");
			this.Command_Lab_DataType.Name = "Command_Lab_DataType";
			resources.ApplyResources(this.Command_Cbx_WaveType, "Command_Cbx_WaveType");
			this.Command_Cbx_WaveType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Command_Cbx_WaveType.FormattingEnabled = true;
			this.Command_Cbx_WaveType.Items.AddRange(new object[]
			{
				resources.GetString("Command_Cbx_WaveType.Items"),
				resources.GetString("Command_Cbx_WaveType.Items1"),
				resources.GetString("Command_Cbx_WaveType.Items2"),
				resources.GetString("Command_Cbx_WaveType.Items3"),
				resources.GetString("Command_Cbx_WaveType.Items4"),
				resources.GetString("Command_Cbx_WaveType.Items5")
			});
			this.Command_Cbx_WaveType.Name = "Command_Cbx_WaveType";
			this.Command_Cbx_WaveType.SelectedIndexChanged += new System.EventHandler(this.Command_Cbx_WaveType_SelectedIndexChanged);
			resources.ApplyResources(this.Command_Btn_Convert, "Command_Btn_Convert");
			this.Command_Btn_Convert.Name = "Command_Btn_Convert";
			this.Command_Btn_Convert.UseVisualStyleBackColor = true;
			this.Command_Btn_Convert.Click += new System.EventHandler(this.Command_Btn_Convert_Click);
			resources.ApplyResources(this.Command_Lab_WaveType, "Command_Lab_WaveType");
			this.Command_Lab_WaveType.Name = "Command_Lab_WaveType";
			resources.ApplyResources(this.MenuBar, "MenuBar");
			this.MenuBar.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.MenuBar.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.MenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.Menu_File,
				this.Menu_System,
				this.Menu_Help
			});
			this.MenuBar.Name = "MenuBar";
			resources.ApplyResources(this.Menu_File, "Menu_File");
			this.Menu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.Menu_File_Interface,
				this.Menu_File_Exit
			});
			this.Menu_File.Name = "Menu_File";
			resources.ApplyResources(this.Menu_File_Interface, "Menu_File_Interface");
			this.Menu_File_Interface.Name = "Menu_File_Interface";
			this.Menu_File_Interface.Click += new System.EventHandler(this.Menu_File_Interface_Click);
			resources.ApplyResources(this.Menu_File_Exit, "Menu_File_Exit");
			this.Menu_File_Exit.Name = "Menu_File_Exit";
			this.Menu_File_Exit.Click += new System.EventHandler(this.Menu_File_Exit_Click);
			resources.ApplyResources(this.Menu_System, "Menu_System");
			this.Menu_System.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.Menu_System_Language
			});
			this.Menu_System.Name = "Menu_System";
			resources.ApplyResources(this.Menu_System_Language, "Menu_System_Language");
			this.Menu_System_Language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.Menu_System_Language_Auto,
				this.Menu_System_Language_Japanese,
				this.Menu_System_Language_English,
				this.Menu_System_Language_Korean,
				this.Menu_System_Language_Chinese
			});
			this.Menu_System_Language.Name = "Menu_System_Language";
			resources.ApplyResources(this.Menu_System_Language_Auto, "Menu_System_Language_Auto");
			this.Menu_System_Language_Auto.Name = "Menu_System_Language_Auto";
			this.Menu_System_Language_Auto.Click += new System.EventHandler(this.Menu_System_Language_Auto_Click);
			resources.ApplyResources(this.Menu_System_Language_Japanese, "Menu_System_Language_Japanese");
			this.Menu_System_Language_Japanese.Name = "Menu_System_Language_Japanese";
			this.Menu_System_Language_Japanese.Click += new System.EventHandler(this.Menu_System_Language_Japanese_Click);
			resources.ApplyResources(this.Menu_System_Language_English, "Menu_System_Language_English");
			this.Menu_System_Language_English.Name = "Menu_System_Language_English";
			this.Menu_System_Language_English.Click += new System.EventHandler(this.Menu_System_Language_English_Click);
			resources.ApplyResources(this.Menu_System_Language_Korean, "Menu_System_Language_Korean");
			this.Menu_System_Language_Korean.Name = "Menu_System_Language_Korean";
			this.Menu_System_Language_Korean.Click += new System.EventHandler(this.Menu_System_Language_Korean_Click);
			resources.ApplyResources(this.Menu_System_Language_Chinese, "Menu_System_Language_Chinese");
			this.Menu_System_Language_Chinese.Name = "Menu_System_Language_Chinese";
			this.Menu_System_Language_Chinese.Click += new System.EventHandler(this.Menu_System_Language_Chinese_Click);
			resources.ApplyResources(this.Menu_Help, "Menu_Help");
			this.Menu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.Menu_Help_Manual,
				this.Menu_Help_Version
			});
			this.Menu_Help.Name = "Menu_Help";
			resources.ApplyResources(this.Menu_Help_Manual, "Menu_Help_Manual");
			this.Menu_Help_Manual.Name = "Menu_Help_Manual";
			this.Menu_Help_Manual.Click += new System.EventHandler(this.Menu_Help_Manual_Click);
			resources.ApplyResources(this.Menu_Help_Version, "Menu_Help_Version");
			this.Menu_Help_Version.Name = "Menu_Help_Version";
			this.Menu_Help_Version.Click += new System.EventHandler(this.Menu_Help_Version_Click);
			resources.ApplyResources(this.Pgb_Convert, "Pgb_Convert");
			this.Pgb_Convert.Name = "Pgb_Convert";
			resources.ApplyResources(this.Gbx_File, "Gbx_File");
			this.Gbx_File.Controls.Add(this.File_Btn_Browse);
			this.Gbx_File.Controls.Add(this.File_Btn_Convert);
			this.Gbx_File.Controls.Add(this.File_Tbx_FilePath);
			this.Gbx_File.Controls.Add(this.File_Lab_FilePath);
			this.Gbx_File.Name = "Gbx_File";
			this.Gbx_File.TabStop = false;
			resources.ApplyResources(this.File_Btn_Browse, "File_Btn_Browse");
			this.File_Btn_Browse.Name = "File_Btn_Browse";
			this.File_Btn_Browse.UseVisualStyleBackColor = true;
			this.File_Btn_Browse.Click += new System.EventHandler(this.File_Btn_Browse_Click);
			resources.ApplyResources(this.File_Btn_Convert, "File_Btn_Convert");
			this.File_Btn_Convert.Name = "File_Btn_Convert";
			this.File_Btn_Convert.UseVisualStyleBackColor = true;
			this.File_Btn_Convert.Click += new System.EventHandler(this.File_Btn_Convert_Click);
			resources.ApplyResources(this.File_Tbx_FilePath, "File_Tbx_FilePath");
			this.File_Tbx_FilePath.AllowDrop = true;
			this.File_Tbx_FilePath.Name = "File_Tbx_FilePath";
			this.File_Tbx_FilePath.DragDrop += new System.Windows.Forms.DragEventHandler(this.File_Tbx_BinaryFile_DragDrop);
			this.File_Tbx_FilePath.DragEnter += new System.Windows.Forms.DragEventHandler(this.File_Tbx_BinaryFile_DragEnter);
			resources.ApplyResources(this.File_Lab_FilePath, "File_Lab_FilePath");
			this.File_Lab_FilePath.Name = "File_Lab_FilePath";
			resources.ApplyResources(this.Lab_IF, "Lab_IF");
			this.Lab_IF.Name = "Lab_IF";
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.Lab_IF);
			base.Controls.Add(this.Gbx_File);
			base.Controls.Add(this.Pgb_Convert);
			base.Controls.Add(this.Gbx_Command);
			base.Controls.Add(this.Gbx_Screen);
			base.Controls.Add(this.IF_Btn_Disconnect);
			base.Controls.Add(this.IF_Btn_Connect);
			base.Controls.Add(this.Lab_ID);
			base.Controls.Add(this.MenuBar);
			base.MainMenuStrip = this.MenuBar;
			base.Name = "Form_Main";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
			this.Gbx_Screen.ResumeLayout(false);
			this.Gbx_Screen.PerformLayout();
			this.Gbx_Command.ResumeLayout(false);
			this.Gbx_Command.PerformLayout();
			this.MenuBar.ResumeLayout(false);
			this.MenuBar.PerformLayout();
			this.Gbx_File.ResumeLayout(false);
			this.Gbx_File.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
