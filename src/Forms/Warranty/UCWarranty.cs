using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Warranty;

namespace Com.TELMEBEX.Forms.Warranty
{
    /// <summary>
    /// 售后服务管理：保函列表（分页），修改（FormWarranty）与删除
    /// </summary>
    public class UCWarranty : UserControl
    {
        public static double allPages = 1;
        private DataGridView dgvWarranty = new DataGridView();
        private Label lblPage = new Label();
        private LinkLabel lllLastPage = new LinkLabel();
        private LinkLabel lllNextPage = new LinkLabel();

        public UCWarranty()
        {
            InitializeComponent();
        }

        //加载保函列表（面板每次显示时刷新）
        private void ShowWarrantyList()
        {
            WinControl.page = WarrantyService.page;
            dgvWarranty.DataSource = new WarrantyService().GetWarrantyList(" memberid='" + PubShare.Memberid + "'", 1);
            lblPage.Text = WinControl.getPageContent(WinControl.recordCount, WarrantyService.pagesize, "Warranty").Replace("&nbsp;", " ");
            lllLastPage.Visible = WarrantyService.page > 1;
            lllNextPage.Visible = WarrantyService.page < allPages;
            WinControl.SetDataGridViewStyle(dgvWarranty);
        }

        private void LllLastPageClick(object sender, EventArgs e)
        {
            WarrantyService.page--;
            ShowWarrantyList();
        }

        private void LllNextPageClick(object sender, EventArgs e)
        {
            WarrantyService.page++;
            ShowWarrantyList();
        }

        private void DgvWarrantyCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            DataRow row = ((DataRowView)dgvWarranty.Rows[e.RowIndex].DataBoundItem).Row;
            string no = row["WARRANTYNO"].ToString();
            if (dgvWarranty.Columns[e.ColumnIndex].Name == "imgEdit")
            {
                WarrantyService.warrantyflag = "update";
                WarrantyService.WarrantyNo = no;
                WarrantyService.current_seeid = row["SEEID"].ToString();
                new FormWarranty().ShowDialog();
                WarrantyService.warrantyflag = null;
                WarrantyService.WarrantyNo = null;
                WarrantyService.current_seeid = null;
                ShowWarrantyList();
            }
            else if (dgvWarranty.Columns[e.ColumnIndex].Name == "imgDelete" &&
                     MessageBox.Show("系统提示:确定删除保单 " + no + " 及其附加险吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (!new WarrantyService().DelWarranty(" memberid='" + PubShare.Memberid + "' and warrantyno='" + no.Replace("'", "''") + "'"))
                {
                    MessageBox.Show("系统提示:删除保函失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                ShowWarrantyList();
            }
        }

        private void InitializeComponent()
        {
            Panel panelTop = new Panel();
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 30;
            lblPage.SetBounds(10, 8, 420, 20);
            lllLastPage.Text = "上一页";
            lllLastPage.SetBounds(440, 8, 50, 20);
            lllLastPage.Click += LllLastPageClick;
            lllNextPage.Text = "下一页";
            lllNextPage.SetBounds(500, 8, 50, 20);
            lllNextPage.Click += LllNextPageClick;
            panelTop.Controls.AddRange(new Control[] { lblPage, lllLastPage, lllNextPage });

            dgvWarranty.Dock = DockStyle.Fill;
            dgvWarranty.BackgroundColor = Color.White;
            dgvWarranty.AutoGenerateColumns = false;
            dgvWarranty.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            WinControl.SetDataGridViewStyle(dgvWarranty);
            WinControl.AddImageColumn("imgEdit", dgvWarranty, "", "修改", "/Resources/修改.ico", 23, true);
            WinControl.AddImageColumn("imgDelete", dgvWarranty, "", "删除", "/Resources/删除.ico", 23, true);
            WinControl.AddTextBoxColumn("WARRANTYNO", dgvWarranty, "保单号码", "WARRANTYNO", 130, true);
            WinControl.AddTextBoxColumn("CUSTOMERNAME", dgvWarranty, "客户名称", "CUSTOMERNAME", 0, true, DataGridViewAutoSizeColumnMode.Fill);
            WinControl.AddTextBoxColumn("SAFETYPE", dgvWarranty, "保函类别", "SAFETYPE", 90, true);
            WinControl.AddTextBoxColumn("SAFEMONEY", dgvWarranty, "保函金额", "SAFEMONEY", 90, true);
            WinControl.AddTextBoxColumn("EFFECTDATE", dgvWarranty, "生效日期", "EFFECTDATE", 90, true);
            WinControl.AddTextBoxColumn("SAFEDEADLINE", dgvWarranty, "保函期限", "SAFEDEADLINE", 90, true);
            WinControl.AddTextBoxColumn("USERNAME", dgvWarranty, "登记人", "USERNAME", 80, true);
            dgvWarranty.CellClick += DgvWarrantyCellClick;

            Controls.Add(dgvWarranty);
            Controls.Add(panelTop);
            VisibleChanged += delegate { if (Visible) ShowWarrantyList(); };
        }
    }
}
