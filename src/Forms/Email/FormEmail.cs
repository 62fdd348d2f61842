/*
 * A WinForms dialog composes an e-mail, sends it and logs each attempt. On load it binds a
 * customer list whose selection appends addresses to the recipient box. It then either prefills
 * the recipient from the static sSendObject when regFlag is 1, or reloads a logged mail's fields
 * and attachments when EmailSendService.Tid is set. Sending validates recipients, subject and
 * body, builds an EmailSendEntity, requires at least one row from EmailService.SearchEmailList,
 * calls EmailSendService.SendMail and then writes the entity through AddEmail with SendFlag "1" or
 * "0". The static fields and Tid are read when the form loads; Load and FormClosed reset them.
 */
using System;
using Com.TELMEBEX;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using Com.TELMEBEX.AppCode.Email;
using Com.TELMEBEX.AppCode.Customer;

namespace Com.TELMEBEX.Forms.Email
{
    public partial class FormEmail : Form
    {
        public static string act = "0";
        /// <summary>
        /// When this is 1 as the form loads, FormEmailLoad puts sSendObject in the recipient box
        /// instead of reading a logged mail by Tid; Load then sets it back to 0.
        /// </summary>
        public static int regFlag = 0;
        public static string sSendObject = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormEmail()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void FormEmailLoad(object sender, EventArgs e)
        {
            CFService cfsrv = new CFService();
            // GetCFList takes the columns and the condition: every customer's name and e-mail.
            string fields = "hm001 as CFName,coalesce(nullif(hm009,''),'E-Mail未知') as MailAdds";
            string where = "";
            listBox1.DisplayMember = "CFName";
            // ListBox1SelectedIndexChanged reads the MailAdds value through SelectedValue. Binding
            // selects the first row, so the handler is off until that selection is cleared: only
            // a customer the user picks becomes a recipient.
            listBox1.ValueMember = "MailAdds";
            listBox1.SelectedIndexChanged -= new EventHandler(ListBox1SelectedIndexChanged);
            listBox1.DataSource = cfsrv.GetCFList(fields, where);
            listBox1.ClearSelected();
            listBox1.SelectedIndexChanged += new EventHandler(ListBox1SelectedIndexChanged);
            cfsrv = null;

            if (regFlag == 1)
            {
                txtMailTo.Text = sSendObject + ";";
            }
            else
            {
                String id = EmailSendService.Tid;

                // A null or blank Tid, which FormEmailFormClosed leaves as "", opens the form
                // empty for a new mail.
                if (id != null && id.Trim().Length > 0)
                {
                    EmailSendService emailsendsrv = new EmailSendService();
                    DataTable dt = emailsendsrv.GetEmailListInfo(id);
                    emailsendsrv = null;

                    if (dt != null)
                    {
                        txtMailTo.Text = dt.Rows[0]["SendObject"].ToString();
                        txtCCObject.Text = dt.Rows[0]["CCObject"].ToString();
                        txtEmailTitle.Text = dt.Rows[0]["EmailTitle"].ToString();
                        txtEmailContent.Text = dt.Rows[0]["EmailContent"].ToString();

                        String strAccessory = dt.Rows[0]["Accessory"].ToString();
                        // Attachments are stored ';'-joined, in the same form BtnSendEmailClick
                        // builds before saving.
                        string[] arrAccessory = strAccessory.Split(';');
                        // An empty Accessory column splits to a single empty string, so one blank
                        // item is added to the list.
                        for (int i = 0; i < arrAccessory.Length; i++)
                        {
                            ltbAccessory.Items.Add(arrAccessory[i]);
                        }
                        txtMailTo.Focus();
                    }
                }
            }

            // Reset after both branches so a prefilled recipient applies to one opening only.
            sSendObject = null;
            regFlag = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void FormEmailFormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing Tid makes the next FormEmailLoad skip the logged-mail path unless it is set
            // again.
            EmailSendService.Tid = "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnSendEmailClick(object sender, EventArgs e)
        {
            // An all-blank box must be caught here, because CheckSendObject skips blank entries
            // and would return true.
            if (txtMailTo.Text != null && txtMailTo.Text.Trim().Length == 0)
            {
                MessageBox.Show("收件人不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMailTo.Focus();
                return;
            }

            if (!CheckSendObject())
            {
                MessageBox.Show("收件人格式不正确！\r\n(提示：输入多个收件人Email时请以量加分号\';\'隔开。)", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMailTo.Focus();
                return;
            }

            if (txtEmailTitle.Text.Trim().Length == 0)
            {
                MessageBox.Show("邮件主题不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtEmailTitle.Focus();
                return;
            }
            if (txtEmailContent.Text.Trim().Length == 0)
            {
                MessageBox.Show("邮件内容不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtEmailContent.Focus();
                return;
            }

            EmailSendEntity em = new EmailSendEntity();
            string[] arrMailTo = txtMailTo.Text.Split(new char[] { ';' });
            if (em.MailTo != null)
            {
                em.MailTo.Clear();
            }
            em.CCObject = txtCCObject.Text.Trim().Replace("\r\n", ";").Replace("；", ";");
            em.EmailTitle = txtEmailTitle.Text.Trim();
            em.EmailContent = txtEmailContent.Text.Trim();
            for (int i = 0; i < arrMailTo.Length; i++)
            {
                em.MailTo.Add(arrMailTo[i]);
            }

            string strAccessory = "";
            // Paths are joined with ';' and no leading separator: items p1 and p2 give "p1;p2",
            // and an empty list gives "".
            for (int i = 0; i < ltbAccessory.Items.Count; i++)
            {
                if (strAccessory.Length <= 0)
                    strAccessory = ltbAccessory.Items[i].ToString();
                else
                    strAccessory = String.Format("{0};{1}", strAccessory, ltbAccessory.Items[i].ToString());
            }
            em.Accessory = strAccessory;

            EmailService emailsrv = new EmailService();
            // The account rows are only checked for existence here; SendMail receives em alone.
            DataTable userinfo = emailsrv.SearchEmailList();

            if (userinfo != null && userinfo.Rows.Count > 0)
            {
                // The log keeps the recipients, which FormEmailLoad reads back into txtMailTo.
                // With no account the send stops before anything is logged.
                em.SendObject = txtMailTo.Text.Trim();
            }
            else
            {
                MessageBox.Show("没有邮件帐号信息！\r\n注：请联系系统管理员！", "邮件帐号信息不完整", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only "OK", which SendMail returns on success, counts. Any other result, null
            // included, is logged with SendFlag "0".
            string sendResult = EmailSendService.SendMail(em);
            if (sendResult != null && sendResult.Equals("OK"))
            {
                // SendFlag is set before AddEmail below, so the log records the outcome of this
                // send.
                em.SendFlag = "1";
                MessageBox.Show("邮件发送成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtMailTo.Text = "";
                txtCCObject.Text = "";
                txtEmailTitle.Text = "";
                txtEmailContent.Text = "";
                ltbAccessory.Items.Clear();
            }
            else
            {
                em.SendFlag = "0";
            }

            EmailSendService emaillogsrv = new EmailSendService();
            // Each backslash in the logged paths is doubled before AddEmail: C:\a.txt is stored as
            // C:\\a.txt. The mail itself was sent with the single-backslash string assigned above.
            em.Accessory = strAccessory.Replace(@"\", "\\\\");
            emaillogsrv.AddEmail(em);
            emaillogsrv = null;
            em = null;

            // When the form is shown with ShowDialog, this closes it after a sent mail; after a
            // failed one it stays open with its inputs for another try.
            if (sendResult != null && sendResult.Equals("OK"))
            {
                DialogResult = DialogResult.OK;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected bool CheckSendObject()
        {
            string strSendObject = txtMailTo.Text.Trim();
            // The text is trimmed before splitting, so surrounding spaces on the whole list do not
            // create entries.
            string[] arySendObject = strSendObject.Split(new char[] { ';' });

            Regex oRegex = new Regex(@"[-_.a-zA-Z0-9]+@[-_a-zA-Z0-9]+\.[a-zA-Z0-9]+");
            bool bCheckSendObject = true;
            for (int i = 0; i < arySendObject.Length; i++)
            {
                if (arySendObject[i] != null && arySendObject[i].Trim().Length > 0)
                {
                    // IsMatch succeeds when the entry holds an address, so "Name <a@b.cn>" passes.
                    // Blank entries, such as the one after a trailing ';', are skipped above.
                    if (!oRegex.IsMatch(arySendObject[i]))
                    {
                        // The loop goes on after a failure, but a single bad entry makes the whole
                        // result false.
                        bCheckSendObject = false;
                    }
                }
            }
            oRegex = null;

            return bCheckSendObject;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TxtSendObjectLeave(object sender, EventArgs e)
        {
            //检查邮件地址格式
            bool bCheckEmail = CheckSendObject();
            // Runs each time the recipient box loses focus, so the warning can show before any
            // send. Focus is not forced back, and the user may leave the text as it is.
            if (!bCheckEmail)
            {
                MessageBox.Show("收件人格式不正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnAddAccessoryClick(object sender, EventArgs e)
        {
            // Any file type may be picked as an attachment.
            openFileDialog1.Filter = "mass files(*.*)|*.*";
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = Application.StartupPath;
            // With Multiselect at its default, each click adds at most one full path. Choosing the
            // same file twice adds it twice.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ltbAccessory.Items.Add(openFileDialog1.FileName);
            }
            openFileDialog1.InitialDirectory = Application.StartupPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BtnDelAccessoryClick(object sender, EventArgs e)
        {
            // Removing an item shrinks SelectedItems, so walking down from the last index keeps
            // the remaining indexes valid.
            for (int i = ltbAccessory.SelectedItems.Count - 1; i >= 0; i--)
            {
                ltbAccessory.Items.Remove(ltbAccessory.SelectedItems[i]);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ListBox1SelectedIndexChanged(object sender, EventArgs e)
        {
            // Customers without an address carry the coalesce default from FormEmailLoad and are
            // skipped.
            if (listBox1.SelectedValue.ToString() != "E-Mail未知")
            {
                // Contains is a substring test: an address already present anywhere in the text is
                // not appended again, even when it appears only inside a longer address.
                if (!txtMailTo.Text.Contains(listBox1.SelectedValue.ToString()))
                {
                    txtMailTo.Text = txtMailTo.Text + listBox1.SelectedValue.ToString() + ";";
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not when called from a
            // finalizer.
            if (disposing) {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
