using System;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;

namespace Com.TELMEBEX.Forms.Customer
{
    /// <summary>
    /// QQ在线客户：列出 updateQQStat 标为在线（L）的客户，确定后主窗体列出 QQ 跟踪的评估类客户
    /// </summary>
    public class FormQQ : Form
    {
        private DataGridView dgvQQ;

        public FormQQ()
        {
            InitializeComponent();
        }

        private void FormQQLoad(object sender, EventArgs e)
        {
            dgvQQ.AutoGenerateColumns = false;
            // Single quotes in the member id are doubled so it stays one SQL string literal. Only
            // this member's rows with qqstat 'L' are listed.
            dgvQQ.DataSource = new CFService().GetCFList("客户名称,QQ号码,状态,跟踪记录", "会员编号='" + PubShare.Memberid.Replace("'", "''") + "' and qqstat='L'");
            WinControl.SetDataGridViewStyle(dgvQQ);
            WinControl.AddTextBoxColumn("客户名称", dgvQQ, "客户名称", "客户名称", 110, true);
            WinControl.AddTextBoxColumn("QQ号码", dgvQQ, "QQ号码", "QQ号码", 90, true);
            WinControl.AddTextBoxColumn("状态", dgvQQ, "状态", "状态", 70, true);
            WinControl.AddTextBoxColumn("跟踪记录", dgvQQ, "跟踪记录", "跟踪记录", 100, true, DataGridViewAutoSizeColumnMode.Fill);
        }

        /// <summary>
        /// btnOK closes the dialog with DialogResult.OK, which the caller uses to list customers.
        /// Cancel and Esc return Cancel instead.
        /// </summary>
        private void InitializeComponent()
        {
            dgvQQ = new DataGridView();
            Button btnOK = new Button();
            Button btnCancel = new Button();
            Panel panelBottom = new Panel();
            SuspendLayout();
            dgvQQ.Dock = DockStyle.Fill;
            dgvQQ.BackgroundColor = Color.WhiteSmoke;
            dgvQQ.Name = "dgvQQ";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(270, 6);
            btnOK.Size = new Size(85, 26);
            btnOK.Text = "列出客户";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(365, 6);
            btnCancel.Size = new Size(85, 26);
            btnCancel.Text = "关闭";
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 38;
            panelBottom.Controls.AddRange(new Control[] { btnOK, btnCancel });
            Controls.Add(dgvQQ);
            Controls.Add(panelBottom);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(460, 300);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormQQ";
            StartPosition = FormStartPosition.CenterParent;
            Text = "QQ在线客户";
            Load += FormQQLoad;
            ResumeLayout(false);
        }
    }
}
