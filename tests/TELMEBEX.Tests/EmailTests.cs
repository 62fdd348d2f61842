using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Email;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.Forms.Email;
using Xunit;
using static Com.TELMEBEX.Tests.Fresh;

namespace Com.TELMEBEX.Tests
{
    /// <summary>E-mail. Sending needs aiosmtpd on 127.0.0.1:25 (README, .ci/run).</summary>
    public class EmailTests
    {
        /// <summary>Runs action while a timer answers each message box; returns their captions.</summary>
        static List<string> Answering(DialogResult answer, Action action)
        {
            // A box whose DialogResult is already set is skipped, so one box is counted once even
            // if the timer meets it again before it closes.
            List<string> captions = new List<string>();
            WhileOpen(f =>
            {
                if (IsMessageBox(f) && f.DialogResult == DialogResult.None)
                {
                    captions.Add(f.Text);
                    f.DialogResult = answer;
                }
            }, action);
            return captions;
        }

        /// <summary>A fresh database with the user admin, three customers (王五 without e-mail) and, unless null, a mail account saved through UCEmail.</summary>
        static void Reset(string sender)
        {
            Fresh.Database();
            PubShare.UserName = "admin";
            WinControl.page = 3;
            EmailSendService.Tid = "";
            new SysParamService().GetParamList(ParamEnum.Param_Base);
            // C20 "0" lets the three customers in without the repeat check.
            SysParamService.dtSysParam.Select("PARAMNAME='C20'")[0]["PARAMVALUE"] = "0";
            foreach (string[] c in new[] { new[] { "张三", "zhangsan@example.com" }, new[] { "李四", "10001@qq.com" }, new[] { "王五", "" } })
            {
                // They are added through CFService directly, without the form's checks, so 王五 can
                // have an empty e-mail.
                new CFService().ExecuteCFEntity(new List<ColumnEntity> { new ColumnEntity { ColumnName = "hm001", ColumnValue = c[0] },
                    new ColumnEntity { ColumnName = "hm009", ColumnValue = c[1] }, new ColumnEntity { ColumnName = "hm024", ColumnValue = "添加" } }, "", "add");
            }
            if (sender != null)
            {
                UCEmail uc = new UCEmail();
                Field<TextBox>(uc, "txtEmailUser").Text = sender;
                Field<TextBox>(uc, "txtEmailPwd").Text = "secret";
                Field<TextBox>(uc, "txtEmailSmtp").Text = "127.0.0.1";
                Assert.Equal(new[] { "更新提示" }, Answering(DialogResult.OK, () => Call(uc, "BtnSaveSetClick", null, null)).ToArray());
            }
        }

        static DataRow[] Log()
        {
            // Ordered by TID, so [0] is the first logged send.
            return new EmailSendService().GetEmailList(0).Select("", "TID");
        }

        /// <summary>Opens FormEmail as EmailSend does, fills it and presses 发送邮件; returns the message box captions.</summary>
        static List<string> Send(string to, Action<FormEmail> pick, params string[] files)
        {
            using (FormEmail form = new FormEmail())
            {
                form.Show();
                if (to != null)
                {
                    Field<TextBox>(form, "txtMailTo").Text = to;
                }
                pick(form);
                Field<TextBox>(form, "txtEmailTitle").Text = "价目表";
                Field<TextBox>(form, "txtEmailContent").Text = "您好，附件是新的价目表。";
                Field<ListBox>(form, "ltbAccessory").Items.AddRange(files);
                return Answering(DialogResult.OK, () => Call(form, "BtnSendEmailClick", null, null));
            }
        }

        [Fact]
        public void MailSettingsAreSavedOncePerUserAndReadBack()
        {
            Reset(null);
            // With no account saved, SearchEmail gives null.
            Assert.Null(new EmailService().SearchEmail());
            Reset("sales@example.com");
            UCEmail uc = new UCEmail();
            Field<TextBox>(uc, "txtEmailUser").Text = "sales@example.com";
            Field<TextBox>(uc, "txtEmailSmtp").Text = "localhost";
            // A second save for the same user updates the row: one row, with the blank password
            // saved as "".
            Answering(DialogResult.OK, () => Call(uc, "BtnSaveSetClick", null, null));
            EmailEntity saved = new EmailService().SearchEmail();
            Assert.Equal("sales@example.com", saved.EmailUser);
            Assert.Equal("", saved.EmailPwd);
            Assert.Equal("localhost", saved.EmailSmtp);
            Assert.Equal(1, new EmailService().SearchEmailList().Rows.Count);
        }

        [Fact]
        public void FormEmailSendsToPickedCustomersWithAttachmentsAndLogsIt()
        {
            Reset("sales@example.com");
            string a = Path.GetTempFileName(), b = Path.GetTempFileName();
            File.WriteAllText(a, "A100,199");
            File.WriteAllText(b, "B200,299");
            string to = null;
            List<string> boxes = Send(null, form =>
            {
                ListBox customers = Field<ListBox>(form, "listBox1");
                Assert.Equal(3, customers.Items.Count);
                Assert.Equal("", Field<TextBox>(form, "txtMailTo").Text);
                // Each pick appends its address and a ';'. 王五 has none, so picking him adds
                // nothing.
                customers.SelectedIndex = 0;
                customers.SelectedIndex = 1;
                customers.SelectedIndex = 2;
                to = Field<TextBox>(form, "txtMailTo").Text;
            }, a, b);
            Assert.Equal("zhangsan@example.com;10001@qq.com;", to);
            Assert.Equal(new[] { "提示" }, boxes.ToArray());
            DataRow sent = Log()[0];
            Assert.Equal("1", sent["SENDFLAG"]);
            Assert.Equal(to, sent["SENDOBJECT"]);
            // Attachments are joined with ';' and no trailing one.
            Assert.Equal(a + ";" + b, sent["ACCESSORY"]);
            Assert.Equal("admin", sent["USERNAME"]);
            File.Delete(a);
            File.Delete(b);
        }

        [Fact]
        public void EmailPanelListsPagesSearchesOpensAndDeletes()
        {
            Reset("sales@example.com");
            for (int i = 1; i <= 9; i++)
            {
                // 9 mails at 8 per page make 2 pages.
                new EmailSendService().AddEmail(new EmailSendEntity { SendObject = "c" + i + "@example.com;", EmailTitle = "Mail " + i, EmailContent = "正文", Accessory = "/tmp/x.txt", SendFlag = "1" });
            }
            using (Form host = new Form())
            {
                UCEmail uc = new UCEmail();
                host.Controls.Add(uc);
                host.Show();
                DataGridView grid = Field<DataGridView>(uc, "dgvEmail");
                Assert.Equal("sales@example.com", Field<TextBox>(uc, "txtEmailUser").Text);
                Assert.Equal(8, grid.Rows.Count);
                Assert.Equal(2, UCEmail.allPages);
                Assert.StartsWith("共9条记录 每页8条 当前1/2页", Field<Label>(uc, "lblPage").Text);
                Call(uc, "LllNextPageLinkClicked", null, null);
                Assert.Equal("Mail 1", grid.Rows[0].Cells["EMAILTITLE"].Value);
                Call(uc, "LllLastPageLinkClicked", null, null);
                Assert.Equal("Mail 9", grid.Rows[0].Cells["EMAILTITLE"].Value);

                // The search matches part of the recipient text, so only Mail 3 is found.
                Field<TextBox>(uc, "txtKey").Text = "c3@";
                Call(uc, "BtnSearchClick", null, null);
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal(1, UCEmail.allPages);

                string opened = null;
                WhileOpen(f =>
                {
                    if (f is FormEmail)
                    {
                        opened = Field<TextBox>(f, "txtMailTo").Text + "|" + Field<TextBox>(f, "txtEmailTitle").Text + "|" + Field<ListBox>(f, "ltbAccessory").Items[0];
                        f.Close();
                    }
                }, () => Call(uc, "BtnViewClick", null, null));
                Assert.Equal("c3@example.com;|Mail 3|/tmp/x.txt", opened);
                // Viewing a mail leaves Tid empty.
                Assert.Equal("", EmailSendService.Tid);

                grid.Rows[0].Selected = true;
                string tid = grid.Rows[0].Cells["TID"].Value.ToString();
                // Cancel keeps the mail; OK deletes it.
                Answering(DialogResult.Cancel, () => Call(uc, "BtnDeleteClick", null, null));
                Assert.Equal(9, Log().Length);
                Answering(DialogResult.OK, () => Call(uc, "BtnDeleteClick", null, null));
                Assert.Equal(8, Log().Length);
                Assert.Empty(new EmailSendService().GetEmailListInfo(tid).Rows);
                // The search still applies, so the grid is empty once its one mail is gone.
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void NoAccountOrABadAddressStopsTheSendAndAFailedSendKeepsTheForm()
        {
            Reset(null);
            // Without an account the send stops before anything is logged.
            Assert.Equal(new[] { "邮件帐号信息不完整" }, Send("lisi@example.org", f => { }).ToArray());
            Assert.Empty(Log());

            Reset("sales@example.com");
            // An address without '@' is refused and nothing is logged.
            Assert.Equal(new[] { "提示" }, Send("lisi.example.org", f => { }).ToArray());
            Assert.Empty(Log());

            // a server that does not answer: the failure is logged and the form stays open with its inputs
            UCEmail uc = new UCEmail();
            Field<TextBox>(uc, "txtEmailUser").Text = "sales@example.com";
            Field<TextBox>(uc, "txtEmailSmtp").Text = "127.0.0.2";
            Answering(DialogResult.OK, () => Call(uc, "BtnSaveSetClick", null, null));
            using (FormEmail form = new FormEmail())
            {
                form.Show();
                Field<TextBox>(form, "txtMailTo").Text = "lisi@example.org";
                Field<TextBox>(form, "txtEmailTitle").Text = "价目表";
                Field<TextBox>(form, "txtEmailContent").Text = "您好";
                Assert.Equal(new[] { "提示" }, Answering(DialogResult.OK, () => Call(form, "BtnSendEmailClick", null, null)).ToArray());
                // DialogResult stays None: the form is not closed and keeps its inputs.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("价目表", Field<TextBox>(form, "txtEmailTitle").Text);
            }
            Assert.Equal("0", Log()[0]["SENDFLAG"]);

            // SendMail logs in with the text before '@' and takes it without a check.
            Reset("sales");
            // Call invokes through reflection, which wraps the thrown exception.
            TargetInvocationException thrown = Assert.Throws<TargetInvocationException>(() => Send("lisi@example.org", f => { }));
            Assert.IsType<ArgumentOutOfRangeException>(thrown.InnerException);
            Assert.Empty(Log());
        }
    }
}
