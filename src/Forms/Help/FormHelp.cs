using System;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;

namespace Com.TELMEBEX.Forms.Help
{
	/// <summary>
	/// 帮助窗体：显示 FormHelp.flag 对应的帮助内容（Config\Help.xml）
	/// </summary>
	public class FormHelp : Form
	{
		public static string flag = "";
		private TextBox txtHelp;

		public FormHelp()
		{
			InitializeComponent();
		}

		void FormHelpLoad(object sender, EventArgs e)
		{
			XmlRule xmlRule = new XmlRule(@"Config\Help.xml");
			string sHelp = xmlRule.getXmlNodePropertiesValue("Help/Topic", "flag", flag);
			// An unknown or blank topic falls back to the "default" topic.
			if (sHelp == null || sHelp.Trim().Length == 0)
			{
				sHelp = xmlRule.getXmlNodePropertiesValue("Help/Topic", "flag", "default");
			}
			xmlRule = null;
			// Bare \n characters from the file become CRLF so that the multiline box breaks lines.
			txtHelp.Text = sHelp.Trim().Replace("\n", Environment.NewLine);
			// Puts the caret at the start with nothing selected.
			txtHelp.Select(0, 0);
		}

		private void InitializeComponent()
		{
			this.txtHelp = new TextBox();
			this.SuspendLayout();
			this.txtHelp.Dock = DockStyle.Fill;
			this.txtHelp.Multiline = true;
			this.txtHelp.ReadOnly = true;
			this.txtHelp.BackColor = Color.White;
			this.txtHelp.ScrollBars = ScrollBars.Vertical;
			this.ClientSize = new Size(480, 360);
			this.Controls.Add(this.txtHelp);
			this.Name = "FormHelp";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "帮助";
			this.Load += new EventHandler(this.FormHelpLoad);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
