namespace ST5600PCapp
{
	partial class Form_Version
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Version));
			this.Ver_Lab_Version = new System.Windows.Forms.Label();
			this.Ver_Btn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Ver_Lab_Version
			// 
			resources.ApplyResources(this.Ver_Lab_Version, "Ver_Lab_Version");
			this.Ver_Lab_Version.Name = "Ver_Lab_Version";
			// 
			// Ver_Btn_OK
			// 
			resources.ApplyResources(this.Ver_Btn_OK, "Ver_Btn_OK");
			this.Ver_Btn_OK.Name = "Ver_Btn_OK";
			this.Ver_Btn_OK.UseVisualStyleBackColor = true;
			this.Ver_Btn_OK.Click += new System.EventHandler(this.Ver_Btn_OK_Click);
			// 
			// Form_Version
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Ver_Btn_OK);
			this.Controls.Add(this.Ver_Lab_Version);
			this.Name = "Form_Version";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label Ver_Lab_Version;
		private System.Windows.Forms.Button Ver_Btn_OK;
	}
}
