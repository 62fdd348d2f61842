using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Sms;

namespace Com.TELMEBEX.Forms.Sms
{
    /// <summary>短信群发管理: the SMS records, searched, paged, viewed and deleted.</summary>
    public class UCSms : UserControl
    {
        public static double allPages = 1;
        private TextBox txtKey, txtInfo;
        private Button btnSearch, btnDelete;
        private DataGridView dgvSms;
        private Label lblPage;
        private LinkLabel lllLastPage, lllNextPage;

        public UCSms()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Panel top = new Panel { Dock = DockStyle.Top, Height = 36 };
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 130 };
            top.Controls.Add(new Label { Text = "关键字：", Location = new Point(8, 10), AutoSize = true });
            txtKey = new TextBox { Location = new Point(70, 7), Width = 200 };
            btnSearch = new Button { Text = "查询", Location = new Point(280, 5), Width = 70 };
            btnDelete = new Button { Text = "删除选中", Location = new Point(360, 5), Width = 80 };
            lllLastPage = new LinkLabel { Text = "上一页", Location = new Point(460, 10), AutoSize = true };
            lllNextPage = new LinkLabel { Text = "下一页", Location = new Point(520, 10), AutoSize = true };
            lblPage = new Label { Dock = DockStyle.Top, Height = 20 };
            txtInfo = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            top.Controls.AddRange(new Control[] { txtKey, btnSearch, btnDelete, lllLastPage, lllNextPage });
            bottom.Controls.Add(txtInfo);
            bottom.Controls.Add(lblPage);
            dgvSms = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, BackgroundColor = Color.White };
            WinControl.SetDataGridViewStyle(dgvSms);
            WinControl.AddCheckBoxColumn("isDel", dgvSms, "", "", 40, true);
            WinControl.AddTextBoxColumn("TID", dgvSms, "编号", "TID", 0, false);
            WinControl.AddTextBoxColumn("RECEIVELIST", dgvSms, "接收人", "RECEIVELIST", 100, true, DataGridViewAutoSizeColumnMode.None);
            WinControl.AddTextBoxColumn("RECEIVEMOBILE", dgvSms, "手机号码", "RECEIVEMOBILE", 110, true, DataGridViewAutoSizeColumnMode.None);
            WinControl.AddTextBoxColumn("SMSCONTENT", dgvSms, "短信内容", "SMSCONTENT", 300, true, DataGridViewAutoSizeColumnMode.Fill);
            WinControl.AddTextBoxColumn("SENDDATE", dgvSms, "时间", "SENDDATE", 140, true, DataGridViewAutoSizeColumnMode.None);
            WinControl.AddTextBoxColumn("STATICNAME", dgvSms, "状态", "STATICNAME", 70, true, DataGridViewAutoSizeColumnMode.None);
            Controls.Add(dgvSms);
            Controls.Add(bottom);
            Controls.Add(top);
            btnSearch.Click += (s, e) => { WinControl.page = 1; ShowSmsList(); };
            btnDelete.Click += BtnDeleteClick;
            lllLastPage.LinkClicked += LllLastPageLinkClicked;
            lllNextPage.LinkClicked += LllNextPageLinkClicked;
            dgvSms.CellClick += DgvSmsCellClick;
            VisibleChanged += (s, e) => { if (Visible) ShowSmsList(); };
        }

        //加载短信列表
        private void ShowSmsList()
        {
            SmsServer sms = new SmsServer();
            // Doubling quotes keeps the key inside the LIKE literals. The key matches as a
            // substring of name, mobile or content.
            string key = txtKey.Text.Trim().Replace("'", "''");
            DataTable dt = key.Length == 0 ? sms.GetSmsList(1)
                : sms.GetSmsListSearch(string.Format(" AND (RECEIVELIST LIKE '%{0}%' OR RECEIVEMOBILE LIKE '%{0}%' OR SMSCONTENT LIKE '%{0}%')", key), 1);
            // getPageContent's text contains &nbsp;, which a Label would show literally.
            lblPage.Text = WinControl.getPageContent(WinControl.recordCount, SmsServer.pagesize, "Sms").Replace("&nbsp;", " ");
            lllLastPage.Visible = lllNextPage.Visible = allPages > 1;
            dgvSms.DataSource = dt;
            // The detail box belongs to the old list, so it is cleared.
            txtInfo.Text = "";
        }

        //查看短信
        private void DgvSmsCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the checkbox column only toggle it and do not load the details.
            if (e.RowIndex < 0 || e.ColumnIndex == dgvSms.Columns["isDel"].Index)
            {
                return;
            }
            DataTable dt = new SmsServer().GetSmsListInfo(dgvSms.Rows[e.RowIndex].Cells["TID"].Value.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];
                txtInfo.Text = string.Format("接收人：{0}　手机号码：{1}\r\n时间：{2}　状态：{3}\r\n短信内容：{4}", r["RECEIVELIST"], r["RECEIVEMOBILE"], r["SENDDATE"], r["STATICNAME"], r["SMSCONTENT"]);
            }
        }

        //删除选中的短信
        private void BtnDeleteClick(object sender, EventArgs e)
        {
            string tids = "";
            foreach (DataGridViewRow row in dgvSms.Rows)
            {
                if (Convert.ToBoolean(row.Cells["isDel"].Value))
                {
                    // Builds the id list for IN (...), for example "3,7".
                    tids += (tids.Length > 0 ? "," : "") + row.Cells["TID"].Value;
                }
            }
            if (tids.Length == 0)
            {
                MessageBox.Show("未选择要删除的短信记录！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (MessageBox.Show("是否确认要删除选定短信记录！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                new SmsServer().DelSms(" AND TID IN (" + tids + ")");
                ShowSmsList();
            }
        }

        //上一页
        private void LllLastPageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (WinControl.page > 1)
            {
                WinControl.page--;
                ShowSmsList();
            }
        }

        //下一页
        private void LllNextPageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // For an integer page this equals page < allPages.
            if (WinControl.page <= allPages - 1)
            {
                WinControl.page++;
                ShowSmsList();
            }
        }
    }
}
