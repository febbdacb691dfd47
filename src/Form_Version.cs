using System;
using System.Windows.Forms;

namespace ST5600PCapp
{
	public partial class Form_Version : Form
	{
		public Form_Version()
		{
			InitializeComponent();
			MaximizeBox = false;
			MinimizeBox = false;
			Ver_Lab_Version.Text = Application.ProductName + "  Ver." + GetType().Assembly.GetName().Version.ToString(3);
		}

		private void Ver_Btn_OK_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
