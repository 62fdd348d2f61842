using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Salerecord;

namespace Com.TELMEBEX.Forms.Salerecord
{
    /// <summary>
    /// 营销记录录入/修改（SalerecordService.flag 为"添加"时录入，否则修改 SalerecordService.mainkey 那条）
    /// </summary>
    public class FormSalerecord : Form
    {
        public static string flag = "";
        public static string seeid = "";
        public static string custnamewhere = "";
        private SalerecordEntity entity = new SalerecordEntity();
        private TextBox txtCustname, txtLevelname, txtProductname, txtReceivable, txtCollections, txtArrears, txtRemark;
        private DateTimePicker dtpSaledate, dtpBackdate;

        public FormSalerecord()
        {
            InitializeComponent();
        }

        private void FormSalerecordLoad(object sender, EventArgs e)
        {
            // seeid is static. Clear it so an id from an earlier open cannot carry into add mode.
            seeid = "";
            if (SalerecordService.flag == "添加") return;
            Text = "修改营销记录";
            // vwhere is static and shared; it is set right before the call that reads it.
            SalerecordService.vwhere = "select * from Salerecord where mainkey={0}";
            entity = new SalerecordService().getSalerecordInfo();
            seeid = entity.Seeid ?? "";
            txtCustname.Text = entity.Custname;
            txtLevelname.Text = entity.Levelname;
            txtProductname.Text = entity.Productname;
            txtReceivable.Text = entity.Receivable;
            txtCollections.Text = entity.Collections;
            txtArrears.Text = entity.Arrears;
            txtRemark.Text = entity.Remark;
            DateTime d;
            // An unparsable stored date leaves the picker at its default value.
            if (DateTime.TryParse(entity.Saledate, out d)) dtpSaledate.Value = d;
            if (DateTime.TryParse(entity.Backdate, out d)) dtpBackdate.Value = d;
        }

        //按客户名称取得客户，重名时由FormSameCustomers选择
        private bool ChooseCustomer()
        {
            seeid = "";
            // Doubling quotes keeps the name one SQL literal: a'b becomes 'a''b'.
            custnamewhere = "where 客户名称='" + txtCustname.Text.Trim().Replace("'", "''") + "'";
            DataTable dt = new CFService().GetCFs(custnamewhere);
            if (dt != null && dt.Rows.Count == 1)
            {
                seeid = dt.Rows[0]["seeid"].ToString();
            }
            else if (dt != null && dt.Rows.Count > 1)
            {
                // When names repeat, seeid stays empty unless it is set during this dialog, and
                // then the check below fails.
                flag = "froalerecordeditwlgz";
                new FormSameCustomers().ShowDialog();
            }
            if (seeid.Length > 0) return true;
            MessageBox.Show("没有选定客户，请先登记该客户资料", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private void BtnSaveClick(object sender, EventArgs e)
        {
            bool add = SalerecordService.flag == "添加";
            if (txtCustname.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入客户名称", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Look the customer up when adding, when no id is held, or when the name was edited.
            // An edit that keeps the name keeps the loaded seeid.
            if ((add || seeid.Length == 0 || txtCustname.Text.Trim() != entity.Custname) && !ChooseCustomer()) return;
            entity.Seeid = seeid;
            entity.Custname = txtCustname.Text.Trim();
            entity.Levelname = txtLevelname.Text.Trim();
            entity.Productname = txtProductname.Text.Trim();
            entity.Receivable = txtReceivable.Text.Trim();
            entity.Collections = txtCollections.Text.Trim();
            entity.Arrears = txtArrears.Text.Trim();
            entity.Remark = txtRemark.Text.Trim();
            entity.Saledate = dtpSaledate.Value.ToString("yyyy-MM-dd");
            entity.Backdate = dtpBackdate.Value.ToString("yyyy-MM-dd");
            SalerecordService ss = new SalerecordService();
            bool ok;
            if (add)
            {
                entity.Memberid = PubShare.Memberid;
                entity.Username = PubShare.UserName;
                // Only set on add; an update keeps the values loaded into entity.
                entity.Regdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                ok = ss.AddSalerecord(entity);
            }
            else
            {
                SalerecordService.vwhere = "mainkey={0}";
                ok = ss.UpdateSalerecord(entity);
            }
            if (ok)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void InitializeComponent()
        {
            string[] titles = { "客户名称", "客户分级", "产品名称", "应收佣金", "实收佣金", "欠收佣金", "起息日", "到账日期", "备注" };
            Control[] inputs = {
                txtCustname = new TextBox(), txtLevelname = new TextBox(), txtProductname = new TextBox(),
                txtReceivable = new TextBox(), txtCollections = new TextBox(), txtArrears = new TextBox(),
                dtpSaledate = new DateTimePicker(), dtpBackdate = new DateTimePicker(), txtRemark = new TextBox() };
            SuspendLayout();
            for (int i = 0; i < inputs.Length; i++)
            {
                Controls.Add(new Label { Text = titles[i] + "：", AutoSize = true, Location = new Point(20, 23 + i * 32) });
                inputs[i].Location = new Point(100, 20 + i * 32);
                inputs[i].Width = 240;
                Controls.Add(inputs[i]);
            }
            dtpSaledate.Format = dtpBackdate.Format = DateTimePickerFormat.Short;
            txtRemark.Multiline = true;
            txtRemark.Height = 60;
            Button btnSave = new Button { Text = "保存", Location = new Point(100, 370), Size = new Size(75, 25) };
            Button btnCancel = new Button { Text = "取消", Location = new Point(200, 370), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            btnSave.Click += BtnSaveClick;
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            AcceptButton = btnSave;
            CancelButton = btnCancel;
            ClientSize = new Size(370, 410);
            Font = new Font("微软雅黑", 9F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormSalerecord";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "添加营销记录";
            Load += FormSalerecordLoad;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
