using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Sms;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.Forms.Sms;
using Xunit;
using static Com.TELMEBEX.Tests.Fresh;

namespace Com.TELMEBEX.Tests
{
    public class SmsTests
    {
        /// <summary>
        /// Queues a new message from the SMS manager for the current member and user.
        /// </summary>
        static void Queue(string mobile, string text)
        {
            Assert.True(new SmsServer().AddSms(new SmsEntity { MEMBERID = PubShare.Memberid, USERNAME = PubShare.UserName, RECEIVEMOBILE = mobile,
                SMSCONTENT = text, SMSFROM = ParamEnum.SMSFROM_SMSMANAGE, SENDSTATIC = ParamEnum.SMS_NEW }));
        }

        static DataRow[] Rows()
        {
            // Sorted by TID, so rows keep the order they were queued in and the indexes below stay
            // fixed.
            return new SmsServer().GetSmsList(0).Select("", "TID");
        }

        /// <summary>Starts stubs/SmsGateway with the balance on App.config's SmsServiceUrl port; returns once it listens.</summary>
        static Process Gateway(int balance, [CallerFilePath] string here = "")
        {
            // The script path is relative to this source file, two folders up under
            // stubs/SmsGateway. The balance is passed as its argument.
            string script = Path.Combine(Path.GetDirectoryName(here), "..", "..", "stubs", "SmsGateway", "gateway.py");
            Process p = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + script + "\" " + balance) { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the stub prints its first line, so no message is sent before it
            // listens.
            Assert.StartsWith("SMS gateway on", p.StandardOutput.ReadLine());
            return p;
        }

        /// <summary>Stops the gateway and returns the lines it logged.</summary>
        static string Stop(Process gateway)
        {
            // The process is killed and waited on before ReadToEnd, so the read ends with the
            // process's output.
            gateway.Kill();
            gateway.WaitForExit();
            return gateway.StandardOutput.ReadToEnd();
        }

        [Fact]
        public void SmsPanelListsPagesSearchesShowsAndDeletes()
        {
            Fresh.Database();
            for (int i = 1; i <= 30; i++)
            {
                // i.ToString("00") gives 11-digit mobiles, e.g. i = 7 gives 13800000007.
                Queue("138000000" + i.ToString("00"), "第" + i + "条");
            }
            WinControl.page = 1;
            using (Form form = new Form())
            {
                UCSms uc = new UCSms();
                form.Controls.Add(uc);
                form.Show();
                DataGridView grid = Field<DataGridView>(uc, "dgvSms");
                // 30 messages at 28 per page: 28 on page 1, 2 on page 2.
                Assert.Equal(28, grid.Rows.Count);
                Assert.Equal(2, UCSms.allPages);
                Assert.StartsWith("共30条记录", Field<Label>(uc, "lblPage").Text);
                Call(uc, "LllNextPageLinkClicked", null, null);
                Assert.Equal(2, grid.Rows.Count);

                // "第3" matches 第3条 and 第30条: 2 rows on one page.
                Field<TextBox>(uc, "txtKey").Text = "第3";
                Field<Button>(uc, "btnSearch").PerformClick();
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal(1, UCSms.allPages);

                Call(uc, "DgvSmsCellClick", grid, new DataGridViewCellEventArgs(2, 0));
                // Row 0 is 第30条, the one queued last.
                Assert.Contains("短信内容：第30条", Field<TextBox>(uc, "txtInfo").Text);

                grid.Rows[0].Cells["isDel"].Value = true;
                // Cancel leaves all 30. OK deletes only the ticked row.
                AnsweringMessageBoxes(DialogResult.Cancel, () => Call(uc, "BtnDeleteClick", null, null));
                Assert.Equal(30, Rows().Length);
                AnsweringMessageBoxes(DialogResult.OK, () => Call(uc, "BtnDeleteClick", null, null));
                Assert.Equal(29, Rows().Length);
                Assert.Equal(1, grid.Rows.Count);
            }
        }

        [Fact]
        public void SmsFormQueuesPickedAndTypedMobiles()
        {
            Fresh.Database();
            PubShare.UserName = "admin";
            new SysParamService().GetParamList(ParamEnum.Param_Base);
            Fresh.ClosingMessageBoxes(() => Assert.True(new CFService().ExecuteCFEntity(new List<ColumnEntity> {
                new ColumnEntity { ColumnName = "hm001", ColumnValue = "张三" }, new ColumnEntity { ColumnName = "hm008", ColumnValue = "13800138000" },
                new ColumnEntity { ColumnName = "hm024", ColumnValue = "添加" } }, "", "add")));
            using (FormSms form = new FormSms())
            {
                form.Show();
                ListBox list = Field<ListBox>(form, "listBox1");
                TextBox mobile = Field<TextBox>(form, "txtMobile");
                Assert.Equal(1, list.Items.Count);
                Assert.Equal("", mobile.Text);
                // Picking 张三 fills his mobile. A second number is appended after a full-width
                // comma.
                list.SelectedIndex = 0;
                mobile.Text += "，13900139000";
                // With no content one message box appears and nothing is queued.
                Assert.Equal(1, Fresh.ClosingMessageBoxes(() => Call(form, "BtnSendClick", null, null)));
                Assert.Empty(Rows());    // no text: nothing queued
                Field<TextBox>(form, "txtContent").Text = "周末促销";
                Assert.Equal(1, Fresh.ClosingMessageBoxes(() => Call(form, "BtnSendClick", null, null)));
            }
            DataRow[] rows = Rows();
            Assert.Equal(2, rows.Length);
            Func<DataRow, string> text = r => string.Join("|", new[] { "RECEIVELIST", "RECEIVEMOBILE", "SMSFROM", "SENDSTATIC", "USERNAME", "SMSCONTENT" }.Select(c => r[c]));
            // The picked number carries the customer name and source "g". The typed one has no
            // name and source "s". Both are queued with status 0.
            Assert.Equal("张三|13800138000|g|0|admin|周末促销", text(rows[0]));
            Assert.Equal("|13900139000|s|0|admin|周末促销", text(rows[1]));
        }

        [Fact]
        public void TimerSendsQueueThroughGatewayAndMarksEachRow()
        {
            Fresh.Database();
            PubShare.UserName = "admin";
            Queue("13800138000", "您好 hello");
            // A 10-digit mobile never reaches the gateway and is marked SENDERROR.
            Queue("1380013800", "too short");
            Process gateway = Gateway(5);
            try
            {
                SysService.SearchAndSendSms();
                // One message sent: the balance goes from 5 to 4.
                Assert.Equal("4", SysService.GetSmsNum());
            }
            finally
            {
                // The gateway is stopped in finally, so it ends even when an assertion fails.
                string log = Stop(gateway);
                Assert.Contains("sent to 13800138000 by admin: 您好　ｈｅｌｌｏ (balance 4)", log);
                Assert.DoesNotContain("1380013800 ", log);
            }
            DataRow[] rows = Rows();
            Assert.Equal("SENT", rows[0]["SENDSTATIC"]);
            Assert.Equal("SENDERROR", rows[1]["SENDSTATIC"]);

            // Gateway stopped: the next queued message is marked SENDERROR; sent rows are not taken again.
            Queue("13900139000", "again");
            SysService.SearchAndSendSms();
            rows = Rows();
            Assert.Equal("SENT", rows[0]["SENDSTATIC"]);
            // The stopped gateway turns the new row into SENDERROR. Row 0 stays SENT.
            Assert.Equal("SENDERROR", rows[2]["SENDSTATIC"]);
        }

        [Fact]
        public void SendingStopsWhenTheBalanceRunsOut()
        {
            Fresh.Database();
            PubShare.UserName = "admin";
            Queue("13800138001", "one");
            Queue("13800138002", "two");
            // A balance of 1 covers one message. The second is marked SENDERROR, and the balance
            // ends at 0.
            Process gateway = Gateway(1);
            try
            {
                SysService.SearchAndSendSms();
                Assert.Equal("0", SysService.GetSmsNum());
            }
            finally
            {
                Stop(gateway);
            }
            DataRow[] rows = Rows();
            Assert.Equal("SENT", rows[0]["SENDSTATIC"]);
            Assert.Equal("SENDERROR", rows[1]["SENDSTATIC"]);
        }
    }
}
