using System;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Notice;

namespace Com.TELMEBEX.Forms.Notice
{
    /// <summary>
    /// 营销提示：新增（MainForm 的“营销提醒”），或修改 tid 指定的一条（UCNotice）。
    /// </summary>
    public class FormNotice : Form
    {
        /// <summary>要修改的通知编号；空为新增。</summary>
        public static string tid = "";
        private string editTid;
        private TextBox txtContent;
        private DateTimePicker dtpFrom;
        private DateTimePicker dtpTo;
        private Button btnSave;
        private Button btnCancel;

        public FormNotice()
        {
            InitializeComponent();
            // The static tid is copied and cleared at once, so the next FormNotice opened without
            // setting it starts in add mode.
            editTid = tid;
            tid = "";
        }

        private void FormNoticeLoad(object sender, EventArgs e)
        {
            if (editTid != "")
            {
                NoticeEntity notice = new NoticeService().getNoticeInfo(editTid);
                Text = "修改营销提示";
                txtContent.Text = notice.Noticecontent;
                DateTime d;
                // An unparsable date leaves the picker at its default, the current date.
                if (DateTime.TryParse(notice.Begdate, out d)) dtpFrom.Value = d;
                if (DateTime.TryParse(notice.Enddate, out d)) dtpTo.Value = d;
            }
        }

        private void BtnSaveClick(object sender, EventArgs e)
        {
            if (txtContent.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入提醒内容！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            NoticeService service = new NoticeService();
            NoticeEntity notice = new NoticeEntity();
            notice.Noticecontent = txtContent.Text.Trim();
            // Dates are saved as yyyy-MM-dd so that text comparison with date('now') in the today
            // list works.
            notice.Begdate = dtpFrom.Value.ToString("yyyy-MM-dd");
            notice.Enddate = dtpTo.Value.ToString("yyyy-MM-dd");
            if (editTid != "")
            {
                notice.Tid = editTid;
                // A failed update leaves the form open with no message.
                if (service.updateNoticeInfo(notice, editTid))
                {
                    DialogResult = DialogResult.OK;
                }
                return;
            }
            // This is a 17-digit local timestamp to the millisecond, so two adds in the same
            // millisecond get the same key.
            notice.Mainkey = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            notice.Username = PubShare.UserName;
            notice.Memberid = PubShare.Memberid;
            if (service.AddNotice(notice))
            {
                MessageBox.Show("添加成功！", "添加提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("添加失败！", "添加提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void InitializeComponent()
        {
            Label lblContent = new Label();
            Label lblFrom = new Label();
            Label lblTo = new Label();
            txtContent = new TextBox();
            dtpFrom = new DateTimePicker();
            dtpTo = new DateTimePicker();
            btnSave = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblContent.Location = new Point(15, 15);
            lblContent.Size = new Size(75, 20);
            lblContent.Text = "提醒内容：";
            txtContent.Location = new Point(90, 12);
            txtContent.Multiline = true;
            txtContent.Name = "txtContent";
            txtContent.Size = new Size(300, 90);
            lblFrom.Location = new Point(15, 118);
            lblFrom.Size = new Size(75, 20);
            lblFrom.Text = "开始日期：";
            dtpFrom.Format = DateTimePickerFormat.Short;
            dtpFrom.Location = new Point(90, 115);
            dtpFrom.Name = "dtpFrom";
            dtpFrom.Size = new Size(110, 21);
            lblTo.Location = new Point(210, 118);
            lblTo.Size = new Size(70, 20);
            lblTo.Text = "结束日期：";
            dtpTo.Format = DateTimePickerFormat.Short;
            dtpTo.Location = new Point(280, 115);
            dtpTo.Name = "dtpTo";
            dtpTo.Size = new Size(110, 21);
            btnSave.Location = new Point(210, 150);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(85, 26);
            btnSave.Text = "保存";
            btnSave.Click += new EventHandler(BtnSaveClick);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(305, 150);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(85, 26);
            btnCancel.Text = "取消";
            CancelButton = btnCancel;
            ClientSize = new Size(410, 190);
            Controls.AddRange(new Control[] { lblContent, txtContent, lblFrom, dtpFrom, lblTo, dtpTo, btnSave, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormNotice";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "添加营销提示";
            Load += new EventHandler(FormNoticeLoad);
            ResumeLayout(false);
        }
    }
}
