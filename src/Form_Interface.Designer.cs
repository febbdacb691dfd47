using System.ComponentModel;
using System.Windows.Forms;

namespace ST5600PCapp
{
	partial class Form_Interface
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Interface));
			this.IF_Btn_Refresh = new System.Windows.Forms.Button();
			this.Gbx_IF = new System.Windows.Forms.GroupBox();
			this.IF_Tbx_LAN_Port = new System.Windows.Forms.TextBox();
			this.IF_Lab_LAN_Port = new System.Windows.Forms.Label();
			this.IF_Tbx_LAN_IP = new System.Windows.Forms.TextBox();
			this.IF_Lab_GPIB_Address = new System.Windows.Forms.Label();
			this.IF_Lab_RS_Baud = new System.Windows.Forms.Label();
			this.IF_Cbx_RS_Baud = new System.Windows.Forms.ComboBox();
			this.IF_Cbx_RS_Port = new System.Windows.Forms.ComboBox();
			this.IF_Cbx_GPIB_Address = new System.Windows.Forms.ComboBox();
			this.IF_Cbx_GPIB_Board = new System.Windows.Forms.ComboBox();
			this.IF_Cbx_USB_Port = new System.Windows.Forms.ComboBox();
			this.IF_Lab_GPIB_Board = new System.Windows.Forms.Label();
			this.IF_Lab_RS_Port = new System.Windows.Forms.Label();
			this.IF_Lab_LAN_IP = new System.Windows.Forms.Label();
			this.IF_Lab_USB_Port = new System.Windows.Forms.Label();
			this.IF_Rbtn_GPIB = new System.Windows.Forms.RadioButton();
			this.IF_Rbtn_RS = new System.Windows.Forms.RadioButton();
			this.IF_Rbtn_LAN = new System.Windows.Forms.RadioButton();
			this.IF_Rbtn_USB = new System.Windows.Forms.RadioButton();
			this.IF_Btn_Exit = new System.Windows.Forms.Button();
			this.Gbx_IF.SuspendLayout();
			this.SuspendLayout();
			// 
			// IF_Btn_Refresh
			// 
			resources.ApplyResources(this.IF_Btn_Refresh, "IF_Btn_Refresh");
			this.IF_Btn_Refresh.Name = "IF_Btn_Refresh";
			this.IF_Btn_Refresh.UseVisualStyleBackColor = true;
			this.IF_Btn_Refresh.Click += new System.EventHandler(this.IF_Btn_Refresh_Click);
			// 
			// Gbx_IF
			// 
			resources.ApplyResources(this.Gbx_IF, "Gbx_IF");
			this.Gbx_IF.Controls.Add(this.IF_Tbx_LAN_Port);
			this.Gbx_IF.Controls.Add(this.IF_Lab_LAN_Port);
			this.Gbx_IF.Controls.Add(this.IF_Tbx_LAN_IP);
			this.Gbx_IF.Controls.Add(this.IF_Lab_GPIB_Address);
			this.Gbx_IF.Controls.Add(this.IF_Lab_RS_Baud);
			this.Gbx_IF.Controls.Add(this.IF_Cbx_RS_Baud);
			this.Gbx_IF.Controls.Add(this.IF_Cbx_RS_Port);
			this.Gbx_IF.Controls.Add(this.IF_Cbx_GPIB_Address);
			this.Gbx_IF.Controls.Add(this.IF_Cbx_GPIB_Board);
			this.Gbx_IF.Controls.Add(this.IF_Cbx_USB_Port);
			this.Gbx_IF.Controls.Add(this.IF_Lab_GPIB_Board);
			this.Gbx_IF.Controls.Add(this.IF_Lab_RS_Port);
			this.Gbx_IF.Controls.Add(this.IF_Lab_LAN_IP);
			this.Gbx_IF.Controls.Add(this.IF_Lab_USB_Port);
			this.Gbx_IF.Controls.Add(this.IF_Rbtn_GPIB);
			this.Gbx_IF.Controls.Add(this.IF_Rbtn_RS);
			this.Gbx_IF.Controls.Add(this.IF_Rbtn_LAN);
			this.Gbx_IF.Controls.Add(this.IF_Rbtn_USB);
			this.Gbx_IF.Name = "Gbx_IF";
			this.Gbx_IF.TabStop = false;
			// 
			// IF_Tbx_LAN_Port
			// 
			resources.ApplyResources(this.IF_Tbx_LAN_Port, "IF_Tbx_LAN_Port");
			this.IF_Tbx_LAN_Port.Name = "IF_Tbx_LAN_Port";
			// 
			// IF_Lab_LAN_Port
			// 
			resources.ApplyResources(this.IF_Lab_LAN_Port, "IF_Lab_LAN_Port");
			this.IF_Lab_LAN_Port.Name = "IF_Lab_LAN_Port";
			// 
			// IF_Tbx_LAN_IP
			// 
			resources.ApplyResources(this.IF_Tbx_LAN_IP, "IF_Tbx_LAN_IP");
			this.IF_Tbx_LAN_IP.Name = "IF_Tbx_LAN_IP";
			// 
			// IF_Lab_GPIB_Address
			// 
			resources.ApplyResources(this.IF_Lab_GPIB_Address, "IF_Lab_GPIB_Address");
			this.IF_Lab_GPIB_Address.Name = "IF_Lab_GPIB_Address";
			// 
			// IF_Lab_RS_Baud
			// 
			resources.ApplyResources(this.IF_Lab_RS_Baud, "IF_Lab_RS_Baud");
			this.IF_Lab_RS_Baud.Name = "IF_Lab_RS_Baud";
			// 
			// IF_Cbx_RS_Baud
			// 
			resources.ApplyResources(this.IF_Cbx_RS_Baud, "IF_Cbx_RS_Baud");
			this.IF_Cbx_RS_Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.IF_Cbx_RS_Baud.FormattingEnabled = true;
			this.IF_Cbx_RS_Baud.Items.AddRange(new object[] {
            resources.GetString("IF_Cbx_RS_Baud.Items"),
            resources.GetString("IF_Cbx_RS_Baud.Items1"),
            resources.GetString("IF_Cbx_RS_Baud.Items2"),
            resources.GetString("IF_Cbx_RS_Baud.Items3")});
			this.IF_Cbx_RS_Baud.Name = "IF_Cbx_RS_Baud";
			// 
			// IF_Cbx_RS_Port
			// 
			resources.ApplyResources(this.IF_Cbx_RS_Port, "IF_Cbx_RS_Port");
			this.IF_Cbx_RS_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.IF_Cbx_RS_Port.FormattingEnabled = true;
			this.IF_Cbx_RS_Port.Name = "IF_Cbx_RS_Port";
			// 
			// IF_Cbx_GPIB_Address
			// 
			resources.ApplyResources(this.IF_Cbx_GPIB_Address, "IF_Cbx_GPIB_Address");
			this.IF_Cbx_GPIB_Address.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.IF_Cbx_GPIB_Address.FormattingEnabled = true;
			this.IF_Cbx_GPIB_Address.Items.AddRange(new object[] {
            resources.GetString("IF_Cbx_GPIB_Address.Items"),
            resources.GetString("IF_Cbx_GPIB_Address.Items1"),
            resources.GetString("IF_Cbx_GPIB_Address.Items2"),
            resources.GetString("IF_Cbx_GPIB_Address.Items3"),
            resources.GetString("IF_Cbx_GPIB_Address.Items4"),
            resources.GetString("IF_Cbx_GPIB_Address.Items5"),
            resources.GetString("IF_Cbx_GPIB_Address.Items6"),
            resources.GetString("IF_Cbx_GPIB_Address.Items7"),
            resources.GetString("IF_Cbx_GPIB_Address.Items8"),
            resources.GetString("IF_Cbx_GPIB_Address.Items9"),
            resources.GetString("IF_Cbx_GPIB_Address.Items10"),
            resources.GetString("IF_Cbx_GPIB_Address.Items11"),
            resources.GetString("IF_Cbx_GPIB_Address.Items12"),
            resources.GetString("IF_Cbx_GPIB_Address.Items13"),
            resources.GetString("IF_Cbx_GPIB_Address.Items14"),
            resources.GetString("IF_Cbx_GPIB_Address.Items15"),
            resources.GetString("IF_Cbx_GPIB_Address.Items16"),
            resources.GetString("IF_Cbx_GPIB_Address.Items17"),
            resources.GetString("IF_Cbx_GPIB_Address.Items18"),
            resources.GetString("IF_Cbx_GPIB_Address.Items19"),
            resources.GetString("IF_Cbx_GPIB_Address.Items20"),
            resources.GetString("IF_Cbx_GPIB_Address.Items21"),
            resources.GetString("IF_Cbx_GPIB_Address.Items22"),
            resources.GetString("IF_Cbx_GPIB_Address.Items23"),
            resources.GetString("IF_Cbx_GPIB_Address.Items24"),
            resources.GetString("IF_Cbx_GPIB_Address.Items25"),
            resources.GetString("IF_Cbx_GPIB_Address.Items26"),
            resources.GetString("IF_Cbx_GPIB_Address.Items27"),
            resources.GetString("IF_Cbx_GPIB_Address.Items28"),
            resources.GetString("IF_Cbx_GPIB_Address.Items29"),
            resources.GetString("IF_Cbx_GPIB_Address.Items30")});
			this.IF_Cbx_GPIB_Address.Name = "IF_Cbx_GPIB_Address";
			// 
			// IF_Cbx_GPIB_Board
			// 
			resources.ApplyResources(this.IF_Cbx_GPIB_Board, "IF_Cbx_GPIB_Board");
			this.IF_Cbx_GPIB_Board.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.IF_Cbx_GPIB_Board.FormattingEnabled = true;
			this.IF_Cbx_GPIB_Board.Items.AddRange(new object[] {
            resources.GetString("IF_Cbx_GPIB_Board.Items"),
            resources.GetString("IF_Cbx_GPIB_Board.Items1"),
            resources.GetString("IF_Cbx_GPIB_Board.Items2"),
            resources.GetString("IF_Cbx_GPIB_Board.Items3"),
            resources.GetString("IF_Cbx_GPIB_Board.Items4"),
            resources.GetString("IF_Cbx_GPIB_Board.Items5"),
            resources.GetString("IF_Cbx_GPIB_Board.Items6"),
            resources.GetString("IF_Cbx_GPIB_Board.Items7"),
            resources.GetString("IF_Cbx_GPIB_Board.Items8"),
            resources.GetString("IF_Cbx_GPIB_Board.Items9"),
            resources.GetString("IF_Cbx_GPIB_Board.Items10"),
            resources.GetString("IF_Cbx_GPIB_Board.Items11"),
            resources.GetString("IF_Cbx_GPIB_Board.Items12"),
            resources.GetString("IF_Cbx_GPIB_Board.Items13"),
            resources.GetString("IF_Cbx_GPIB_Board.Items14"),
            resources.GetString("IF_Cbx_GPIB_Board.Items15"),
            resources.GetString("IF_Cbx_GPIB_Board.Items16"),
            resources.GetString("IF_Cbx_GPIB_Board.Items17"),
            resources.GetString("IF_Cbx_GPIB_Board.Items18"),
            resources.GetString("IF_Cbx_GPIB_Board.Items19"),
            resources.GetString("IF_Cbx_GPIB_Board.Items20"),
            resources.GetString("IF_Cbx_GPIB_Board.Items21"),
            resources.GetString("IF_Cbx_GPIB_Board.Items22"),
            resources.GetString("IF_Cbx_GPIB_Board.Items23"),
            resources.GetString("IF_Cbx_GPIB_Board.Items24"),
            resources.GetString("IF_Cbx_GPIB_Board.Items25"),
            resources.GetString("IF_Cbx_GPIB_Board.Items26"),
            resources.GetString("IF_Cbx_GPIB_Board.Items27"),
            resources.GetString("IF_Cbx_GPIB_Board.Items28"),
            resources.GetString("IF_Cbx_GPIB_Board.Items29"),
            resources.GetString("IF_Cbx_GPIB_Board.Items30"),
            resources.GetString("IF_Cbx_GPIB_Board.Items31"),
            resources.GetString("IF_Cbx_GPIB_Board.Items32"),
            resources.GetString("IF_Cbx_GPIB_Board.Items33"),
            resources.GetString("IF_Cbx_GPIB_Board.Items34"),
            resources.GetString("IF_Cbx_GPIB_Board.Items35"),
            resources.GetString("IF_Cbx_GPIB_Board.Items36"),
            resources.GetString("IF_Cbx_GPIB_Board.Items37"),
            resources.GetString("IF_Cbx_GPIB_Board.Items38"),
            resources.GetString("IF_Cbx_GPIB_Board.Items39"),
            resources.GetString("IF_Cbx_GPIB_Board.Items40"),
            resources.GetString("IF_Cbx_GPIB_Board.Items41"),
            resources.GetString("IF_Cbx_GPIB_Board.Items42"),
            resources.GetString("IF_Cbx_GPIB_Board.Items43"),
            resources.GetString("IF_Cbx_GPIB_Board.Items44"),
            resources.GetString("IF_Cbx_GPIB_Board.Items45"),
            resources.GetString("IF_Cbx_GPIB_Board.Items46"),
            resources.GetString("IF_Cbx_GPIB_Board.Items47"),
            resources.GetString("IF_Cbx_GPIB_Board.Items48"),
            resources.GetString("IF_Cbx_GPIB_Board.Items49"),
            resources.GetString("IF_Cbx_GPIB_Board.Items50"),
            resources.GetString("IF_Cbx_GPIB_Board.Items51"),
            resources.GetString("IF_Cbx_GPIB_Board.Items52"),
            resources.GetString("IF_Cbx_GPIB_Board.Items53"),
            resources.GetString("IF_Cbx_GPIB_Board.Items54"),
            resources.GetString("IF_Cbx_GPIB_Board.Items55"),
            resources.GetString("IF_Cbx_GPIB_Board.Items56"),
            resources.GetString("IF_Cbx_GPIB_Board.Items57"),
            resources.GetString("IF_Cbx_GPIB_Board.Items58"),
            resources.GetString("IF_Cbx_GPIB_Board.Items59"),
            resources.GetString("IF_Cbx_GPIB_Board.Items60"),
            resources.GetString("IF_Cbx_GPIB_Board.Items61"),
            resources.GetString("IF_Cbx_GPIB_Board.Items62"),
            resources.GetString("IF_Cbx_GPIB_Board.Items63"),
            resources.GetString("IF_Cbx_GPIB_Board.Items64"),
            resources.GetString("IF_Cbx_GPIB_Board.Items65"),
            resources.GetString("IF_Cbx_GPIB_Board.Items66"),
            resources.GetString("IF_Cbx_GPIB_Board.Items67"),
            resources.GetString("IF_Cbx_GPIB_Board.Items68"),
            resources.GetString("IF_Cbx_GPIB_Board.Items69"),
            resources.GetString("IF_Cbx_GPIB_Board.Items70"),
            resources.GetString("IF_Cbx_GPIB_Board.Items71"),
            resources.GetString("IF_Cbx_GPIB_Board.Items72"),
            resources.GetString("IF_Cbx_GPIB_Board.Items73"),
            resources.GetString("IF_Cbx_GPIB_Board.Items74"),
            resources.GetString("IF_Cbx_GPIB_Board.Items75"),
            resources.GetString("IF_Cbx_GPIB_Board.Items76"),
            resources.GetString("IF_Cbx_GPIB_Board.Items77"),
            resources.GetString("IF_Cbx_GPIB_Board.Items78"),
            resources.GetString("IF_Cbx_GPIB_Board.Items79"),
            resources.GetString("IF_Cbx_GPIB_Board.Items80"),
            resources.GetString("IF_Cbx_GPIB_Board.Items81"),
            resources.GetString("IF_Cbx_GPIB_Board.Items82"),
            resources.GetString("IF_Cbx_GPIB_Board.Items83"),
            resources.GetString("IF_Cbx_GPIB_Board.Items84"),
            resources.GetString("IF_Cbx_GPIB_Board.Items85"),
            resources.GetString("IF_Cbx_GPIB_Board.Items86"),
            resources.GetString("IF_Cbx_GPIB_Board.Items87"),
            resources.GetString("IF_Cbx_GPIB_Board.Items88"),
            resources.GetString("IF_Cbx_GPIB_Board.Items89"),
            resources.GetString("IF_Cbx_GPIB_Board.Items90"),
            resources.GetString("IF_Cbx_GPIB_Board.Items91"),
            resources.GetString("IF_Cbx_GPIB_Board.Items92"),
            resources.GetString("IF_Cbx_GPIB_Board.Items93"),
            resources.GetString("IF_Cbx_GPIB_Board.Items94"),
            resources.GetString("IF_Cbx_GPIB_Board.Items95"),
            resources.GetString("IF_Cbx_GPIB_Board.Items96"),
            resources.GetString("IF_Cbx_GPIB_Board.Items97"),
            resources.GetString("IF_Cbx_GPIB_Board.Items98"),
            resources.GetString("IF_Cbx_GPIB_Board.Items99")});
			this.IF_Cbx_GPIB_Board.Name = "IF_Cbx_GPIB_Board";
			// 
			// IF_Cbx_USB_Port
			// 
			resources.ApplyResources(this.IF_Cbx_USB_Port, "IF_Cbx_USB_Port");
			this.IF_Cbx_USB_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.IF_Cbx_USB_Port.FormattingEnabled = true;
			this.IF_Cbx_USB_Port.Name = "IF_Cbx_USB_Port";
			// 
			// IF_Lab_GPIB_Board
			// 
			resources.ApplyResources(this.IF_Lab_GPIB_Board, "IF_Lab_GPIB_Board");
			this.IF_Lab_GPIB_Board.Name = "IF_Lab_GPIB_Board";
			// 
			// IF_Lab_RS_Port
			// 
			resources.ApplyResources(this.IF_Lab_RS_Port, "IF_Lab_RS_Port");
			this.IF_Lab_RS_Port.Name = "IF_Lab_RS_Port";
			// 
			// IF_Lab_LAN_IP
			// 
			resources.ApplyResources(this.IF_Lab_LAN_IP, "IF_Lab_LAN_IP");
			this.IF_Lab_LAN_IP.Name = "IF_Lab_LAN_IP";
			// 
			// IF_Lab_USB_Port
			// 
			resources.ApplyResources(this.IF_Lab_USB_Port, "IF_Lab_USB_Port");
			this.IF_Lab_USB_Port.Name = "IF_Lab_USB_Port";
			// 
			// IF_Rbtn_GPIB
			// 
			resources.ApplyResources(this.IF_Rbtn_GPIB, "IF_Rbtn_GPIB");
			this.IF_Rbtn_GPIB.Name = "IF_Rbtn_GPIB";
			this.IF_Rbtn_GPIB.UseVisualStyleBackColor = true;
			this.IF_Rbtn_GPIB.CheckedChanged += new System.EventHandler(this.IF_Rbtn_GPIB_CheckedChanged);
			// 
			// IF_Rbtn_RS
			// 
			resources.ApplyResources(this.IF_Rbtn_RS, "IF_Rbtn_RS");
			this.IF_Rbtn_RS.Name = "IF_Rbtn_RS";
			this.IF_Rbtn_RS.UseVisualStyleBackColor = true;
			this.IF_Rbtn_RS.CheckedChanged += new System.EventHandler(this.IF_Rbtn_RS_CheckedChanged);
			// 
			// IF_Rbtn_LAN
			// 
			resources.ApplyResources(this.IF_Rbtn_LAN, "IF_Rbtn_LAN");
			this.IF_Rbtn_LAN.Name = "IF_Rbtn_LAN";
			this.IF_Rbtn_LAN.UseVisualStyleBackColor = true;
			this.IF_Rbtn_LAN.CheckedChanged += new System.EventHandler(this.IF_Rbtn_LAN_CheckedChanged);
			// 
			// IF_Rbtn_USB
			// 
			resources.ApplyResources(this.IF_Rbtn_USB, "IF_Rbtn_USB");
			this.IF_Rbtn_USB.Checked = true;
			this.IF_Rbtn_USB.Name = "IF_Rbtn_USB";
			this.IF_Rbtn_USB.TabStop = true;
			this.IF_Rbtn_USB.UseVisualStyleBackColor = true;
			this.IF_Rbtn_USB.CheckedChanged += new System.EventHandler(this.IF_Rbtn_USB_CheckedChanged);
			// 
			// IF_Btn_Exit
			// 
			resources.ApplyResources(this.IF_Btn_Exit, "IF_Btn_Exit");
			this.IF_Btn_Exit.Name = "IF_Btn_Exit";
			this.IF_Btn_Exit.UseVisualStyleBackColor = true;
			this.IF_Btn_Exit.Click += new System.EventHandler(this.IF_Btn_Exit_Click);
			// 
			// Form_Interface
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.IF_Btn_Exit);
			this.Controls.Add(this.IF_Btn_Refresh);
			this.Controls.Add(this.Gbx_IF);
			this.Name = "Form_Interface";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Interface_FormClosing);
			this.Gbx_IF.ResumeLayout(false);
			this.Gbx_IF.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button IF_Btn_Refresh;
		private System.Windows.Forms.GroupBox Gbx_IF;
		private System.Windows.Forms.TextBox IF_Tbx_LAN_Port;
		private System.Windows.Forms.Label IF_Lab_LAN_Port;
		private System.Windows.Forms.TextBox IF_Tbx_LAN_IP;
		private System.Windows.Forms.Label IF_Lab_GPIB_Address;
		private System.Windows.Forms.Label IF_Lab_RS_Baud;
		private System.Windows.Forms.ComboBox IF_Cbx_RS_Baud;
		private System.Windows.Forms.ComboBox IF_Cbx_RS_Port;
		private System.Windows.Forms.ComboBox IF_Cbx_GPIB_Address;
		private System.Windows.Forms.ComboBox IF_Cbx_GPIB_Board;
		private System.Windows.Forms.ComboBox IF_Cbx_USB_Port;
		private System.Windows.Forms.Label IF_Lab_GPIB_Board;
		private System.Windows.Forms.Label IF_Lab_RS_Port;
		private System.Windows.Forms.Label IF_Lab_LAN_IP;
		private System.Windows.Forms.Label IF_Lab_USB_Port;
		private System.Windows.Forms.RadioButton IF_Rbtn_GPIB;
		private System.Windows.Forms.RadioButton IF_Rbtn_RS;
		private System.Windows.Forms.RadioButton IF_Rbtn_LAN;
		private System.Windows.Forms.RadioButton IF_Rbtn_USB;
		private System.Windows.Forms.Button IF_Btn_Exit;
	}
}
