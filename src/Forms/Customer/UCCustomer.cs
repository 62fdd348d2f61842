using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;

namespace Com.TELMEBEX.Forms.Customer
{
    /// <summary>
    /// 客户资料：按 CFService.condition 分页列出客户，查看/修改、删除、重复客户、客户数量
    /// </summary>
    public class UCCustomer : UserControl
    {
        /// <summary>
        /// This is the upper bound for WinControl.page in the paging handlers and in the clamp in
        /// ShowCustList.
        /// </summary>
        public static double allPages = 1;
        /// <summary>全选框的状态（1 选中），MainForm 切换菜单时清空</summary>
        public static int selectAllState = 0;
        /// <summary>
        /// These are set from the clicked row before FormShow opens or a single delete runs.
        /// </summary>
        public static string seeid = "";
        public static string tab_seeid = "";
        public static string tid = "";
        private DataGridView dgvCustomer;
        private CheckBox chkAll;
        private Label lblCount;
        private Label lblPage;
        private LinkLabel lllLastPage;
        private LinkLabel lllNextPage;

        public UCCustomer()
        {
            InitializeComponent();
        }

        //切换到本页面时按当前条件重新加载
        private void UCCustomerVisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hide, so the list reloads only when shown. The
            // select-all tick is restored first so that Bind applies it.
            if (Visible)
            {
                chkAll.Checked = selectAllState == 1;
                ShowCustList();
            }
        }

        //加载客户列表
        private void ShowCustList()
        {
            CFService cfService = new CFService();
            // This runs before the list query reads CFService.sqldata_short and before Bind reads
            // CFService.dtColumn.
            cfService.GetAllFields();
            CFService.pageflag = 1;
            Bind(cfService.GetCFList(CFService.sqldata_short + ",seeid", CFService.condition));
            lblPage.Text = WinControl.getPageContent(WinControl.recordCount, CFService.pagesize, "Customer").Replace("&nbsp;", " ");
            //删除后页数变少：显示最后一页
            if (WinControl.page > allPages)
            {
                // Deleting rows can leave the page past the new page count. For example, page 3
                // with only 2 pages left is clamped to 2 and reloaded once, and that second pass
                // no longer enters here.
                WinControl.page = (int)allPages;
                ShowCustList();
                return;
            }
            lllLastPage.Visible = lllNextPage.Visible = allPages > 1;
            // The first figure is the count from GetCounts with no filter; the second is the count
            // of rows matching the current condition.
            lblCount.Text = "客户总数：" + cfService.GetCounts("") + "    符合条件：" + WinControl.recordCount;
            cfService = null;
        }

        private void Bind(DataTable dt)
        {
            // Columns are rebuilt from dtColumn on every bind, so the old ones are cleared first.
            dgvCustomer.Columns.Clear();
            dgvCustomer.AutoGenerateColumns = false;
            dgvCustomer.DataSource = dt;
            WinControl.SetDataGridViewStyle(dgvCustomer);
            WinControl.AddCheckBoxColumn("chk", dgvCustomer, "", "", 30, true);
            // Only the first five configured columns are shown. With no dtColumn, only the check,
            // time and icon columns appear.
            for (int i = 0; CFService.dtColumn != null && i < CFService.dtColumn.Rows.Count && i < 5; i++)
            {
                string name = CFService.dtColumn.Rows[i]["columnname"].ToString();
                WinControl.AddTextBoxColumn(name, dgvCustomer, name, name, 100, true);
            }
            WinControl.AddTextBoxColumn("gt", dgvCustomer, "登记时间", "gt", 100, true, DataGridViewAutoSizeColumnMode.Fill);
            WinControl.AddImageColumn("imgEdit", dgvCustomer, "", "修改", "/Resources/修改.ico", 23, true);
            WinControl.AddImageColumn("imgDelete", dgvCustomer, "", "删除", "/Resources/删除.ico", 23, true);
            // The check column is not bound to data, so its ticks are reset from selectAllState
            // after each rebind.
            foreach (DataGridViewRow row in dgvCustomer.Rows)
            {
                row.Cells["chk"].Value = selectAllState == 1;
            }
        }

        //点选一位客户：记下其编号，修改图标或双击打开客户资料，删除图标删除
        private void DgvCustomerCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have index -1 and carry no row.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            DataRow row = ((DataRowView)dgvCustomer.Rows[e.RowIndex].DataBoundItem).Row;
            tid = row["tid"].ToString();
            seeid = row["seeid"].ToString();
            tab_seeid = seeid;
            CFService.cf_tid = tid;
            CFService.cf_seeid = seeid;
            string name = dgvCustomer.Columns[e.ColumnIndex].Name;
            if (name == "imgEdit")
            {
                DgvCustomerCellDoubleClick(sender, e);
            }
            else if (name == "imgDelete" && MessageBox.Show("是否确认要删除客户“" + seeid + "”！", "我稻客IT服务台", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                new CFService().deleteCustomer(seeid);
                ShowCustList();
            }
        }

        private void DgvCustomerCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            FormShow.act = "edit";
            FormShow frm = new FormShow();
            frm.ShowDialog();
            frm = null;
            ShowCustList();
        }

        //删除选中的客户
        private void BtnDeleteClick(object sender, EventArgs e)
        {
            // This commits a pending checkbox edit so that the current cell's tick is counted.
            dgvCustomer.EndEdit();
            List<string> ids = new List<string>();
            foreach (DataGridViewRow row in dgvCustomer.Rows)
            {
                if (Convert.ToBoolean(row.Cells["chk"].Value))
                {
                    ids.Add(((DataRowView)row.DataBoundItem).Row["seeid"].ToString().Replace("'", "''"));
                }
            }
            if (ids.Count == 0)
            {
                MessageBox.Show("请选择要删除的客户！", "我稻客IT服务台", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (MessageBox.Show("是否确认要删除选中的 " + ids.Count + " 位客户！", "我稻客IT服务台", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The ids are joined as a','b, so the string is passed without outer quotes.
                new CFService().deleteCustomerList(string.Join("','", ids.ToArray()));
                // Select-all is cleared so the reloaded page starts with no ticks.
                selectAllState = 0;
                chkAll.Checked = false;
                ShowCustList();
            }
        }

        //重复客户：同名客户标记后列出
        private void BtnRepeatClick(object sender, EventArgs e)
        {
            CFService cfService = new CFService();
            // This matches rows of this member whose hm001 occurs more than once.
            string vwhere = string.Format("hm001 in (select hm001 from postcustomer where memberid = '{0}' group by hm001 having count(*) > 1)", PubShare.Memberid.Replace("'", "''"));
            // UpdateRepeat runs on the same filter before the rows are read back.
            cfService.UpdateRepeat(vwhere);
            DataTable dt = cfService.GetRepeatCusts(CFService.sqldata_short + ",seeid", vwhere);
            Bind(dt);
            lblPage.Text = "重复客户：" + (dt == null ? 0 : dt.Rows.Count) + " 条";
            // The label shows the row count of this list, and the paging links are hidden.
            lllLastPage.Visible = lllNextPage.Visible = false;
            cfService = null;
        }

        private void ChkAllCheckedChanged(object sender, EventArgs e)
        {
            // This is kept static so that Bind and the next visit reapply it.
            selectAllState = chkAll.Checked ? 1 : 0;
            foreach (DataGridViewRow row in dgvCustomer.Rows)
            {
                row.Cells["chk"].Value = chkAll.Checked;
            }
        }

        //上一页
        private void LllLastPageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (WinControl.page <= 1) return;
            WinControl.page--;
            ShowCustList();
        }

        //下一页
        private void LllNextPageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (WinControl.page >= allPages) return;
            WinControl.page++;
            ShowCustList();
        }

        private void InitializeComponent()
        {
            dgvCustomer = new DataGridView();
            chkAll = new CheckBox();
            lblCount = new Label();
            lblPage = new Label();
            lllLastPage = new LinkLabel();
            lllNextPage = new LinkLabel();
            Button btnDelete = new Button();
            Button btnRepeat = new Button();
            Panel panelTop = new Panel();
            Panel panelBottom = new Panel();
            SuspendLayout();
            chkAll.Location = new Point(8, 8);
            chkAll.Size = new Size(60, 20);
            chkAll.Text = "全选";
            chkAll.CheckedChanged += ChkAllCheckedChanged;
            btnDelete.Location = new Point(70, 5);
            btnDelete.Size = new Size(80, 24);
            btnDelete.Text = "删除选中";
            btnDelete.Click += BtnDeleteClick;
            btnRepeat.Location = new Point(160, 5);
            btnRepeat.Size = new Size(80, 24);
            btnRepeat.Text = "重复客户";
            btnRepeat.Click += BtnRepeatClick;
            lblCount.Location = new Point(255, 10);
            lblCount.AutoSize = true;
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 34;
            panelTop.Controls.AddRange(new Control[] { chkAll, btnDelete, btnRepeat, lblCount });
            dgvCustomer.Dock = DockStyle.Fill;
            dgvCustomer.BackgroundColor = Color.WhiteSmoke;
            dgvCustomer.Name = "dgvCustomer";
            dgvCustomer.RowTemplate.Height = 23;
            dgvCustomer.AllowUserToAddRows = false;
            dgvCustomer.CellClick += DgvCustomerCellClick;
            dgvCustomer.CellDoubleClick += DgvCustomerCellDoubleClick;
            lblPage.Location = new Point(8, 8);
            lblPage.AutoSize = true;
            lllLastPage.Location = new Point(400, 8);
            lllLastPage.Size = new Size(50, 20);
            lllLastPage.Text = "上一页";
            lllLastPage.LinkClicked += LllLastPageLinkClicked;
            lllNextPage.Location = new Point(460, 8);
            lllNextPage.Size = new Size(50, 20);
            lllNextPage.Text = "下一页";
            lllNextPage.LinkClicked += LllNextPageLinkClicked;
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 30;
            panelBottom.Controls.AddRange(new Control[] { lblPage, lllLastPage, lllNextPage });
            Controls.Add(dgvCustomer);
            Controls.Add(panelTop);
            Controls.Add(panelBottom);
            Name = "UCCustomer";
            Size = new Size(809, 600);
            VisibleChanged += UCCustomerVisibleChanged;
            ResumeLayout(false);
        }
    }
}
