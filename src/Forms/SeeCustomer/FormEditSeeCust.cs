using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.SeeCustomer;

namespace Com.TELMEBEX.Forms.SeeCustomer
{
    /// <summary>
    /// 修改拜访记录：UCSeeCustomer.mainkey 所指的一条（GetSeeCustInfo 读出，updateSeeCust 保存）。
    /// </summary>
    public class FormEditSeeCust : Form
    {
        private Label lblTitle;
        private TextBox txtThing;

        public FormEditSeeCust()
        {
            InitializeComponent();
        }

        private void FormEditSeeCustLoad(object sender, EventArgs e)
        {
            // UCSeeCustomer.mainkey must be set before this form opens. With no matching row, both
            // fields stay empty.
            DataTable dt = new SeeCustomerService().GetSeeCustInfo(UCSeeCustomer.mainkey);
            if (dt != null && dt.Rows.Count > 0)
            {
                lblTitle.Text = dt.Rows[0]["wj_title"].ToString();
                txtThing.Text = dt.Rows[0]["wj_content"].ToString();
            }
        }

        private void BtnSubmitClick(object sender, EventArgs e)
        {
            SeeCustomerEntity seecustomer = new SeeCustomerEntity();
            seecustomer.Mainkey = UCSeeCustomer.mainkey;
            seecustomer.Thing = txtThing.Text;
            if (new SeeCustomerService().updateSeeCust(seecustomer, UCSeeCustomer.mainkey))
            {
                MessageBox.Show("操作成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Setting DialogResult closes the modal form. On failure it stays open so the text
                // can be saved again.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("操作失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            txtThing = new TextBox();
            Button btnSubmit = new Button();
            Button btnCancel = new Button();
            SuspendLayout();
            lblTitle.ForeColor = Color.Blue;
            lblTitle.Location = new Point(12, 12);
            lblTitle.Size = new Size(460, 18);
            txtThing.Location = new Point(12, 34);
            txtThing.Multiline = true;
            txtThing.Name = "txtThing";
            txtThing.Size = new Size(460, 110);
            btnSubmit.Location = new Point(306, 152);
            btnSubmit.Size = new Size(80, 25);
            btnSubmit.Text = "保存(&S)";
            btnSubmit.Click += new EventHandler(BtnSubmitClick);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(392, 152);
            btnCancel.Size = new Size(80, 25);
            btnCancel.Text = "取消(&C)";
            AcceptButton = btnSubmit;
            CancelButton = btnCancel;
            ClientSize = new Size(484, 186);
            Controls.AddRange(new Control[] { lblTitle, txtThing, btnSubmit, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormEditSeeCust";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "修改拜访记录";
            Load += new EventHandler(FormEditSeeCustLoad);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
