using System;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Email;

namespace Com.TELMEBEX.Forms.Email
{
    /// <summary>
    /// 邮件管理: the user's mail account (sender, password, SMTP host), the sent-mail log with
    /// search and paging, and opening (FormEmail) or deleting a logged mail.
    /// </summary>
    public class UCEmail : UserControl
    {
        public static double allPages = 1;
        private TextBox txtEmailUser = new TextBox(), txtEmailPwd = new TextBox(), txtEmailSmtp = new TextBox(), txtKey = new TextBox();
        private DataGridView dgvEmail = new DataGridView();
        private Label lblPage = new Label();
        private LinkLabel lllLastPage = new LinkLabel(), lllNextPage = new LinkLabel();

        public UCEmail()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Panel top = new Panel(), bottom = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 64;
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 28;
            Add(top, new Label(), "发件邮箱：", 8, 10, 70);
            Add(top, txtEmailUser, "", 78, 6, 160);
            Add(top, new Label(), "密码：", 250, 10, 45);
            Add(top, txtEmailPwd, "", 295, 6, 110).PasswordChar = '*';
            Add(top, new Label(), "SMTP服务器：", 415, 10, 85);
            Add(top, txtEmailSmtp, "", 500, 6, 130);
            Add(top, new Button(), "保存配置", 640, 4, 75).Click += BtnSaveSetClick;
            Add(top, new Label(), "主题/收件人：", 8, 40, 85);
            Add(top, txtKey, "", 93, 36, 200);
            Add(top, new Button(), "查询", 300, 34, 60).Click += BtnSearchClick;
            Add(top, new Button(), "查看", 370, 34, 60).Click += BtnViewClick;
            Add(top, new Button(), "删除", 440, 34, 60).Click += BtnDeleteClick;
            Add(bottom, lblPage, "", 8, 7, 400);
            Add(bottom, lllLastPage, "上一页", 420, 7, 50).LinkClicked += LllLastPageLinkClicked;
            Add(bottom, lllNextPage, "下一页", 480, 7, 50).LinkClicked += LllNextPageLinkClicked;
            dgvEmail.Dock = DockStyle.Fill;
            dgvEmail.AutoGenerateColumns = false;
            dgvEmail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvEmail.CellDoubleClick += BtnViewClick;
            WinControl.SetDataGridViewStyle(dgvEmail);
            WinControl.AddTextBoxColumn("TID", dgvEmail, "编号", "TID", 0, false);
            WinControl.AddTextBoxColumn("SENDOBJECT", dgvEmail, "收件人", "SENDOBJECT", 260, true, DataGridViewAutoSizeColumnMode.None);
            WinControl.AddTextBoxColumn("EMAILTITLE", dgvEmail, "主题", "EMAILTITLE", 200, true, DataGridViewAutoSizeColumnMode.Fill);
            WinControl.AddTextBoxColumn("SENDDATE", dgvEmail, "发送时间", "SENDDATE", 150, true, DataGridViewAutoSizeColumnMode.None);
            WinControl.AddTextBoxColumn("SENDFLAG", dgvEmail, "发送成功", "SENDFLAG", 70, true, DataGridViewAutoSizeColumnMode.None);
            Controls.Add(dgvEmail);
            Controls.Add(top);
            Controls.Add(bottom);
            VisibleChanged += UCEmailVisibleChanged;
        }

        /// <summary>
        /// Places the control at a fixed height of 25 and returns it typed, so callers can set
        /// PasswordChar or hook events inline.
        /// </summary>
        private static T Add<T>(Control parent, T control, string text, int x, int y, int width) where T : Control
        {
            control.Text = text;
            control.SetBounds(x, y, width, 25);
            parent.Controls.Add(control);
            return control;
        }

        //每次显示时载入邮件配置和第一页
        private void UCEmailVisibleChanged(object sender, EventArgs e)
        {
            // This also runs on hide. Only a shown page reloads the account and returns to page 1,
            // since WinControl.page is shared with other pages.
            if (!Visible)
            {
                return;
            }
            EmailEntity emailSet = new EmailService().SearchEmail();
            if (emailSet != null)
            {
                txtEmailUser.Text = emailSet.EmailUser;
                txtEmailPwd.Text = emailSet.EmailPwd;
                txtEmailSmtp.Text = emailSet.EmailSmtp;
            }
            WinControl.page = 1;
            ShowEmailList();
        }

        //已发送邮件列表，有查询内容时按主题或收件人查询
        private void ShowEmailList()
        {
            EmailSendService es = new EmailSendService();
            string key = txtKey.Text.Trim();
            // With a search key, memberid and key are sent as a quoted name/value fragment. An
            // empty or blank key lists all mail.
            dgvEmail.DataSource = key.Length > 0 ? es.GetEmailListSearch(string.Format("\"memberid\":\"{0}\",\"key\":\"{1}\"", PubShare.Memberid, key), 1) : es.GetEmailList(1);
            lblPage.Text = WinControl.getPageContent(EmailSendService.RecordCount, EmailSendService.pagesize, "Email").Replace("&nbsp;", " ");
            lllLastPage.Visible = lllNextPage.Visible = allPages > 1;
        }

        private void BtnSaveSetClick(object sender, EventArgs e)
        {
            EmailEntity emailSet = new EmailEntity();
            emailSet.EmailUser = txtEmailUser.Text.Trim();
            // The password is kept untrimmed, while user and host are trimmed.
            emailSet.EmailPwd = txtEmailPwd.Text;
            emailSet.EmailSmtp = txtEmailSmtp.Text.Trim();
            new EmailService().SaveEmailInfo(emailSet);
        }

        private void BtnSearchClick(object sender, EventArgs e)
        {
            WinControl.page = 1;
            ShowEmailList();
        }

        //在发送邮件窗口中打开选定邮件
        private void BtnViewClick(object sender, EventArgs e)
        {
            if (dgvEmail.CurrentRow == null)
            {
                return;
            }
            // FormEmail gets the mail through this static before it opens. The hidden TID column
            // holds the id.
            EmailSendService.Tid = dgvEmail.CurrentRow.Cells["TID"].Value.ToString();
            new FormEmail().ShowDialog();
            ShowEmailList();
        }

        private void BtnDeleteClick(object sender, EventArgs e)
        {
            // With no selection, or if the user cancels, nothing changes.
            if (dgvEmail.SelectedRows.Count == 0 || MessageBox.Show("是否确认要删除选定邮件记录！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            EmailSendService es = new EmailSendService();
            foreach (DataGridViewRow row in dgvEmail.SelectedRows)
            {
                // One delete request is sent per selected row.
                es.DelEmail(string.Format("\"memberid\":\"{0}\",\"tid\":\"{1}\"", PubShare.Memberid, row.Cells["TID"].Value));
            }
            ShowEmailList();
        }

        //上一页
        private void LllLastPageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (WinControl.page > 1)
            {
                WinControl.page--;
                ShowEmailList();
            }
        }

        //下一页
        private void LllNextPageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (WinControl.page < allPages)
            {
                WinControl.page++;
                ShowEmailList();
            }
        }
    }
}
