using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Sms;

namespace Com.TELMEBEX.Forms.Sms
{
    /// <summary>短信群发: customers' mobiles picked or typed, the text queued with AddSms for SysService to send.</summary>
    public class FormSms : Form
    {
        private ListBox listBox1;
        private TextBox txtMobile, txtContent;
        private Button btnSend, btnCancel;
        /// <summary>Mobile -> name of each customer picked from the list.</summary>
        private Dictionary<string, string> picked = new Dictionary<string, string>();

        public FormSms()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "短信群发";
            ClientSize = new Size(560, 360);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            listBox1 = new ListBox { Location = new Point(10, 30), Size = new Size(170, 320) };
            txtMobile = new TextBox { Location = new Point(190, 30), Size = new Size(360, 60), Multiline = true };
            txtContent = new TextBox { Location = new Point(190, 120), Size = new Size(360, 190), Multiline = true, MaxLength = 300 };
            btnSend = new Button { Text = "发送", Location = new Point(370, 320), Width = 80 };
            btnCancel = new Button { Text = "取消", Location = new Point(470, 320), Width = 80, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] {
                new Label { Text = "客户（点击选取）：", Location = new Point(10, 10), AutoSize = true },
                new Label { Text = "接收号码（多个号码以逗号隔开）：", Location = new Point(190, 10), AutoSize = true },
                new Label { Text = "短信内容：", Location = new Point(190, 100), AutoSize = true },
                listBox1, txtMobile, txtContent, btnSend, btnCancel });
            CancelButton = btnCancel;
            Load += FormSmsLoad;
            btnSend.Click += BtnSendClick;
        }

        private void FormSmsLoad(object sender, EventArgs e)
        {
            listBox1.DataSource = new CFService().GetCFList("hm001 as CFName,hm008 as Mobile", " and hm008 <> ''");
            listBox1.DisplayMember = "CFName";
            listBox1.ValueMember = "Mobile";
            listBox1.SelectedIndex = -1;
            // Attached only after binding and clearing the selection, so the binding's initial
            // pick does not add a number.
            listBox1.SelectedIndexChanged += ListBox1SelectedIndexChanged;
        }

        private void ListBox1SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView row = listBox1.SelectedItem as DataRowView;
            if (row == null)
            {
                return;
            }
            string mobile = row["Mobile"].ToString().Trim();
            // Each number is added once; picking it again does nothing. TrimEnd avoids a double
            // comma: "a," plus b gives "a,b".
            if (!picked.ContainsKey(mobile))
            {
                picked[mobile] = row["CFName"].ToString();
                txtMobile.Text = (txtMobile.Text.Trim().Length > 0 ? txtMobile.Text.Trim().TrimEnd(',') + "," : "") + mobile;
            }
        }

        //加入发送队列
        private void BtnSendClick(object sender, EventArgs e)
        {
            // Full-width commas, line breaks and ';' all separate numbers, and empty pieces are
            // dropped. For example, "a，b\r\nc;;" yields a, b, c.
            string[] mobiles = txtMobile.Text.Replace("，", ",").Replace("\r\n", ",").Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (mobiles.Length == 0)
            {
                MessageBox.Show("接收号码不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMobile.Focus();
                return;
            }
            if (txtContent.Text.Trim().Length == 0)
            {
                MessageBox.Show("短信内容不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtContent.Focus();
                return;
            }
            SmsServer sms = new SmsServer();
            int queued = 0;
            foreach (string m in mobiles)
            {
                string mobile = m.Trim(), name;
                // Numbers picked from the list carry the customer name and the customer source.
                // Typed numbers get a null name and the SMS-manage source.
                bool customer = picked.TryGetValue(mobile, out name);
                SmsEntity entity = new SmsEntity { MEMBERID = PubShare.Memberid, USERNAME = PubShare.UserName, SMSCONTENT = txtContent.Text.Trim(),
                    RECEIVEMOBILE = mobile, RECEIVELIST = name, SENDSTATIC = ParamEnum.SMS_NEW,
                    SMSFROM = customer ? ParamEnum.SMSFROM_MYCUSTOMER : ParamEnum.SMSFROM_SMSMANAGE };
                // Whitespace-only entries are skipped, and only successful AddSms calls are
                // counted. Numbers typed twice are queued twice.
                if (mobile.Length > 0 && sms.AddSms(entity))
                {
                    queued++;
                }
            }
            MessageBox.Show("已有" + queued + "条短信加入发送队列！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Closes even when queued is 0.
            DialogResult = DialogResult.OK;
        }
    }
}
