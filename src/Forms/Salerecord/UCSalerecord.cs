using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Salerecord;

namespace Com.TELMEBEX.Forms.Salerecord
{
    /// <summary>
    /// 营销记录管理：分页列表、按月统计、修改、删除
    /// </summary>
    public class UCSalerecord : UserControl
    {
        public static double allPages = 1;
        private DataGridView dgvSalerecord;
        private DataGridView dgvStatic;
        private Label lblPage;
        private LinkLabel lllLastPage;
        private LinkLabel lllNextPage;

        public UCSalerecord()
        {
            InitializeComponent();
        }

        //切换到本页面时重新加载
        private void UCSalerecordVisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on hide; reload only when shown.
            if (Visible)
            {
                ShowSalerecordList();
            }
        }

        //加载营销记录列表及按月统计
        private void ShowSalerecordList()
        {
            SalerecordService ss = new SalerecordService();
            // Columns are cleared and re-added on each reload; otherwise repeated loads would
            // stack duplicates.
            dgvSalerecord.Columns.Clear();
            dgvSalerecord.AutoGenerateColumns = false;
            // vwhere is static and shared by both queries. It must be set immediately before each
            // one, because 438 overwrites it for the statistics.
            SalerecordService.vwhere = "select * from Salerecord";
            dgvSalerecord.DataSource = ss.getSalerecordList(1);
            // Reads WinControl.recordCount, so it must come after the list query. The result
            // contains &nbsp;, which a Label would show literally.
            lblPage.Text = WinControl.getPageContent(WinControl.recordCount, SalerecordService.pagesize, "Salerecord").Replace("&nbsp;", " ");
            lllLastPage.Visible = lllNextPage.Visible = allPages > 1;
            WinControl.SetDataGridViewStyle(dgvSalerecord);
            WinControl.AddTextBoxColumn("custname", dgvSalerecord, "客户名称", "custname", 90, true);
            WinControl.AddTextBoxColumn("levelname", dgvSalerecord, "客户分级", "levelname", 70, true);
            WinControl.AddTextBoxColumn("productname", dgvSalerecord, "产品名称", "productname", 100, true);
            WinControl.AddTextBoxColumn("receivable", dgvSalerecord, "应收佣金", "receivable", 70, true);
            WinControl.AddTextBoxColumn("collections", dgvSalerecord, "实收佣金", "collections", 70, true);
            WinControl.AddTextBoxColumn("arrears", dgvSalerecord, "欠收佣金", "arrears", 70, true);
            WinControl.AddTextBoxColumn("saledate", dgvSalerecord, "起息日", "saledate", 80, true);
            WinControl.AddTextBoxColumn("backdate", dgvSalerecord, "到账日期", "backdate", 80, true);
            WinControl.AddTextBoxColumn("remark", dgvSalerecord, "备注", "remark", 80, true, DataGridViewAutoSizeColumnMode.Fill);
            WinControl.AddImageColumn("imgEdit", dgvSalerecord, "", "修改", "/Resources/修改.ico", 23, true);
            WinControl.AddImageColumn("imgDelete", dgvSalerecord, "", "删除", "/Resources/删除.ico", 23, true);

            dgvStatic.Columns.Clear();
            dgvStatic.AutoGenerateColumns = false;
            SalerecordService.vwhere = " where memberid='" + PubShare.Memberid + "'";
            dgvStatic.DataSource = ss.getSalerecordStatic();
            WinControl.SetDataGridViewStyle(dgvStatic);
            WinControl.AddTextBoxColumn("monthstatic", dgvStatic, "月份", "monthstatic", 70, true);
            WinControl.AddTextBoxColumn("total", dgvStatic, "记录数", "total", 60, true, DataGridViewAutoSizeColumnMode.Fill);
            ss = null;
        }

        //修改或删除一条记录
        private void DgvSalerecordCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string mainkey = ((DataRowView)dgvSalerecord.Rows[e.RowIndex].DataBoundItem).Row["mainkey"].ToString();
            if (e.ColumnIndex == dgvSalerecord.Columns["imgEdit"].Index)
            {
                // FormSalerecord's Load reads flag and mainkey, so both are set before the form is
                // created. Any value other than "添加" means edit.
                SalerecordService.flag = "修改";
                SalerecordService.mainkey = mainkey;
                FormSalerecord frm = new FormSalerecord();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    ShowSalerecordList();
                }
                frm = null;
            }
            else if (e.ColumnIndex == dgvSalerecord.Columns["imgDelete"].Index)
            {
                if (MessageBox.Show("是否确认要删除该营销记录！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // deleteSalerecord takes a condition, not a bare key.
                    new SalerecordService().deleteSalerecord("mainkey=" + mainkey);
                    ShowSalerecordList();
                }
            }
        }

        //上一页
        private void LllLastPageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Page 1 is the lower bound.
            if (WinControl.page <= 1) return;
            WinControl.page--;
            ShowSalerecordList();
        }

        //下一页
        private void LllNextPageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // allPages is a double, so this compares the int page against it.
            if (WinControl.page >= allPages) return;
            WinControl.page++;
            ShowSalerecordList();
        }

        private void InitializeComponent()
        {
            dgvSalerecord = new DataGridView();
            dgvStatic = new DataGridView();
            lblPage = new Label();
            lllLastPage = new LinkLabel();
            lllNextPage = new LinkLabel();
            Panel panelBottom = new Panel();
            SuspendLayout();
            dgvSalerecord.Dock = DockStyle.Fill;
            dgvSalerecord.BackgroundColor = Color.WhiteSmoke;
            dgvSalerecord.Name = "dgvSalerecord";
            dgvSalerecord.RowTemplate.Height = 23;
            dgvSalerecord.CellClick += DgvSalerecordCellClick;
            dgvStatic.Dock = DockStyle.Right;
            dgvStatic.Width = 170;
            dgvStatic.BackgroundColor = Color.WhiteSmoke;
            dgvStatic.Name = "dgvStatic";
            lblPage.AutoSize = true;
            lblPage.Location = new Point(8, 6);
            lllLastPage.Text = "上一页";
            lllLastPage.AutoSize = true;
            lllLastPage.Location = new Point(360, 6);
            lllLastPage.LinkClicked += LllLastPageLinkClicked;
            lllNextPage.Text = "下一页";
            lllNextPage.AutoSize = true;
            lllNextPage.Location = new Point(420, 6);
            lllNextPage.LinkClicked += LllNextPageLinkClicked;
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 26;
            panelBottom.Controls.AddRange(new Control[] { lblPage, lllLastPage, lllNextPage });
            Controls.Add(dgvSalerecord);
            Controls.Add(dgvStatic);
            Controls.Add(panelBottom);
            Font = new Font("微软雅黑", 9F);
            Name = "UCSalerecord";
            Size = new Size(809, 600);
            VisibleChanged += UCSalerecordVisibleChanged;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
