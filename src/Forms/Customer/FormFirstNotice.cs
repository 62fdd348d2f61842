using System;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Notice;

namespace Com.TELMEBEX.Forms.Customer
{
    /// <summary>
    /// 保存客户后的首次提醒：以登记时生成的提示内容（NoticeService.noticeContent）为该客户添加营销提示
    /// </summary>
    public class FormFirstNotice : Form
    {
        private TextBox txtContent;
        private DateTimePicker dtpDate;

        public FormFirstNotice()
        {
            InitializeComponent();
            // Prefilled from the static NoticeService.noticeContent, so it must be set before this
            // form is created.
            txtContent.Text = NoticeService.noticeContent;
            dtpDate.Value = DateTime.Today.AddDays(1);
        }

        private void BtnSaveClick(object sender, EventArgs e)
        {
            NoticeEntity notice = new NoticeEntity();
            // The key is the current time down to the millisecond, 17 digits long.
            notice.Mainkey = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            notice.Username = PubShare.UserName;
            notice.Memberid = PubShare.Memberid;
            notice.Noticecontent = txtContent.Text.Trim();
            notice.Begdate = dtpDate.Value.ToString("yyyy-MM-dd");
            // A one-day notice that ends on the day it begins.
            notice.Enddate = notice.Begdate;
            // Tied to the record id held in the static CFService.cf_seeid.
            notice.Seeid = CFService.cf_seeid;
            if (new NoticeService().AddNotice(notice))
            {
                // Setting DialogResult closes the modal dialog. On failure the dialog stays open
                // so the user can retry or cancel.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("添加提醒失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void InitializeComponent()
        {
            Label lblContent = new Label();
            Label lblDate = new Label();
            txtContent = new TextBox();
            dtpDate = new DateTimePicker();
            Button btnSave = new Button();
            Button btnCancel = new Button();
            SuspendLayout();
            lblContent.Location = new Point(15, 15);
            lblContent.Size = new Size(75, 20);
            lblContent.Text = "提醒内容：";
            txtContent.Location = new Point(90, 12);
            txtContent.Multiline = true;
            txtContent.Size = new Size(300, 70);
            lblDate.Location = new Point(15, 98);
            lblDate.Size = new Size(75, 20);
            lblDate.Text = "提醒日期：";
            dtpDate.Format = DateTimePickerFormat.Short;
            dtpDate.Location = new Point(90, 95);
            dtpDate.Size = new Size(110, 21);
            btnSave.Location = new Point(210, 130);
            btnSave.Size = new Size(85, 26);
            btnSave.Text = "添加提醒";
            btnSave.Click += BtnSaveClick;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(305, 130);
            btnCancel.Size = new Size(85, 26);
            btnCancel.Text = "不用提醒";
            CancelButton = btnCancel;
            ClientSize = new Size(410, 170);
            Controls.AddRange(new Control[] { lblContent, txtContent, lblDate, dtpDate, btnSave, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormFirstNotice";
            StartPosition = FormStartPosition.CenterParent;
            Text = "首次提醒";
            ResumeLayout(false);
        }
    }
}
