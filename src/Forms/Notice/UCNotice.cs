using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Notice;

namespace Com.TELMEBEX.Forms.Notice
{
    /// <summary>
    /// 营销提示管理：列表（全部或当前），分页，修改，删除。
    /// </summary>
    public class UCNotice : UserControl
    {
        public static double allPages = 0;
        public static int pagesize = 15;
        /// <summary>GetNotices 的筛选条件；空为全部（GetNoticeList）。</summary>
        private string vwhere = "";
        private DataGridView dgvNotice;
        private CheckBox checkBox1;
        private Label lblPage;
        private LinkLabel lllLastPage;
        private LinkLabel lllNextPage;

        public UCNotice()
        {
            InitializeComponent();
        }

        //加载提示列表
        private void ShowNoticeList()
        {
            // Unchecking fires CheckBox1CheckedChanged on the old rows. The box must not stay
            // ticked over rows that are rebuilt unticked.
            checkBox1.Checked = false;
            NoticeService ns = new NoticeService();
            ns.Page = WinControl.page;
            ns.PageSize = pagesize;
            DataTable dt = vwhere == "" ? ns.GetNoticeList() : ns.GetNotices(vwhere);
            WinControl.recordCount = NoticeService.RecordCount;
            // Page count is never below 1, so an empty list still shows "1/1". For example, 31
            // records at 15 per page gives Ceiling(2.07) = 3 pages.
            allPages = Math.Max(1, Math.Ceiling(WinControl.recordCount / (double)pagesize));
            // WinControl.page is shared, and deleting rows can leave it past the last page. Clamp
            // it and reload once; the reload passes this check unless the count changes in
            // between.
            if (WinControl.page > allPages)
            {
                WinControl.page = (int)allPages;
                ShowNoticeList();
                return;
            }
            lblPage.Text = string.Format("共{0}条记录 每页{1}条 当前{2}/{3}页", WinControl.recordCount, pagesize, WinControl.page, allPages);
            lllLastPage.Visible = allPages > 1;
            lllNextPage.Visible = allPages > 1;
            dgvNotice.Columns.Clear();
            dgvNotice.AutoGenerateColumns = false;
            // The grid is unbound while its columns are rebuilt. With AutoGenerateColumns off,
            // only the columns added below appear once the table is bound again.
            dgvNotice.DataSource = null;
            WinControl.AddCheckBoxColumn("isDel", dgvNotice, "", "", 40, true);
            // This column has width 0 and visible false. Clicks read TID from the bound row, not
            // from this column.
            WinControl.AddTextBoxColumn("tid", dgvNotice, "编号", "TID", 0, false);
            WinControl.AddTextBoxColumn("noticecontent", dgvNotice, "提醒内容", "NOTICECONTENT", 300, true, DataGridViewAutoSizeColumnMode.Fill);
            WinControl.AddTextBoxColumn("begdate", dgvNotice, "开始日期", "BEGDATE", 100, true, DataGridViewAutoSizeColumnMode.None);
            WinControl.AddTextBoxColumn("enddate", dgvNotice, "结束日期", "ENDDATE", 100, true, DataGridViewAutoSizeColumnMode.None);
            WinControl.AddTextBoxColumn("username", dgvNotice, "登记人", "USERNAME", 80, true, DataGridViewAutoSizeColumnMode.None);
            WinControl.AddImageColumn("imgEdit", dgvNotice, "", "", "/Resources/修改.ico", 23, true);
            WinControl.AddImageColumn("imgDelete", dgvNotice, "", "", "/Resources/删除.ico", 23, true);
            dgvNotice.DataSource = dt;
            WinControl.SetDataGridViewStyle(dgvNotice);
        }

        private void BtnTodayClick(object sender, EventArgs e)
        {
            // Inclusive on both ends: a notice is current from its start date through its end
            // date. date() yields YYYY-MM-DD text, so the two columns must hold dates in that form
            // for the comparison to hold.
            vwhere = " AND BEGDATE <= date('now','localtime') AND ENDDATE >= date('now','localtime')";
            // A new filter changes the record count, so paging restarts at 1.
            WinControl.page = 1;
            ShowNoticeList();
        }

        private void BtnAllClick(object sender, EventArgs e)
        {
            vwhere = "";
            WinControl.page = 1;
            ShowNoticeList();
        }

        //修改或删除一条
        private void DgvNoticeCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            string tid = ((DataRowView)dgvNotice.Rows[e.RowIndex].DataBoundItem).Row["TID"].ToString();
            if (e.ColumnIndex == dgvNotice.Columns["imgEdit"].Index)
            {
                // FormNotice reads the static tid, so it must be set before the form is created.
                FormNotice.tid = tid;
                if (new FormNotice().ShowDialog() == DialogResult.OK)
                {
                    ShowNoticeList();
                }
            }
            else if (e.ColumnIndex == dgvNotice.Columns["imgDelete"].Index)
            {
                if (MessageBox.Show("是否确认要删除该提示！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    new NoticeService().deleteNotice(tid);
                    ShowNoticeList();
                }
            }
        }

        //删除选定
        private void LllDeleteLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            List<string> tids = new List<string>();
            foreach (DataGridViewRow row in dgvNotice.Rows)
            {
                if (Convert.ToBoolean(row.Cells["isDel"].Value))
                {
                    tids.Add(((DataRowView)row.DataBoundItem).Row["TID"].ToString());
                }
            }
            if (tids.Count == 0)
            {
                MessageBox.Show("未选择要删除的提示！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (MessageBox.Show("是否确认要删除选定提示！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // One call with comma-joined ids, for example "3,7,12".
                new NoticeService().deleteNotice(string.Join(",", tids.ToArray()));
                ShowNoticeList();
            }
        }

        //全选
        private void CheckBox1CheckedChanged(object sender, EventArgs e)
        {
            // Commits any pending edit of a checkbox cell before every row is overwritten.
            dgvNotice.EndEdit();
            foreach (DataGridViewRow row in dgvNotice.Rows)
            {
                row.Cells["isDel"].Value = checkBox1.Checked;
            }
        }

        //上一页
        private void LllLastPageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (WinControl.page > 1)
            {
                WinControl.page--;
                ShowNoticeList();
            }
        }

        //下一页
        private void LllNextPageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (WinControl.page < allPages)
            {
                WinControl.page++;
                ShowNoticeList();
            }
        }

        //每次切换到本界面时重新加载
        private void UCNoticeVisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hide; reload only when shown.
            if (Visible)
            {
                ShowNoticeList();
            }
        }

        private void InitializeComponent()
        {
            Panel panelTop = new Panel();
            Panel panelBottom = new Panel();
            Button btnToday = new Button();
            Button btnAll = new Button();
            LinkLabel lllDelete = new LinkLabel();
            dgvNotice = new DataGridView();
            checkBox1 = new CheckBox();
            lblPage = new Label();
            lllLastPage = new LinkLabel();
            lllNextPage = new LinkLabel();
            ((System.ComponentModel.ISupportInitialize)dgvNotice).BeginInit();
            SuspendLayout();
            btnToday.Location = new Point(10, 8);
            btnToday.Size = new Size(90, 26);
            btnToday.Text = "当前提示";
            btnToday.Click += new EventHandler(BtnTodayClick);
            btnAll.Location = new Point(110, 8);
            btnAll.Size = new Size(90, 26);
            btnAll.Text = "全部提示";
            btnAll.Click += new EventHandler(BtnAllClick);
            checkBox1.Location = new Point(220, 12);
            checkBox1.Size = new Size(60, 20);
            checkBox1.Text = "全选";
            checkBox1.CheckedChanged += new EventHandler(CheckBox1CheckedChanged);
            lllDelete.Location = new Point(290, 14);
            lllDelete.Size = new Size(70, 20);
            lllDelete.Text = "删除选定";
            lllDelete.LinkClicked += new LinkLabelLinkClickedEventHandler(LllDeleteLinkClicked);
            panelTop.Controls.AddRange(new Control[] { btnToday, btnAll, checkBox1, lllDelete });
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 42;
            dgvNotice.AllowUserToAddRows = false;
            dgvNotice.BackgroundColor = Color.White;
            dgvNotice.Dock = DockStyle.Fill;
            dgvNotice.Name = "dgvNotice";
            dgvNotice.RowTemplate.Height = 23;
            dgvNotice.CellClick += new DataGridViewCellEventHandler(DgvNoticeCellClick);
            lblPage.Location = new Point(10, 6);
            lblPage.Size = new Size(300, 20);
            lllLastPage.Location = new Point(320, 6);
            lllLastPage.Size = new Size(50, 20);
            lllLastPage.Text = "上一页";
            lllLastPage.LinkClicked += new LinkLabelLinkClickedEventHandler(LllLastPageLinkClicked);
            lllNextPage.Location = new Point(380, 6);
            lllNextPage.Size = new Size(50, 20);
            lllNextPage.Text = "下一页";
            lllNextPage.LinkClicked += new LinkLabelLinkClickedEventHandler(LllNextPageLinkClicked);
            panelBottom.Controls.AddRange(new Control[] { lblPage, lllLastPage, lllNextPage });
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 30;
            Controls.Add(dgvNotice);
            Controls.Add(panelTop);
            Controls.Add(panelBottom);
            Name = "UCNotice";
            Size = new Size(809, 600);
            VisibleChanged += new EventHandler(UCNoticeVisibleChanged);
            ((System.ComponentModel.ISupportInitialize)dgvNotice).EndInit();
            ResumeLayout(false);
        }
    }
}
