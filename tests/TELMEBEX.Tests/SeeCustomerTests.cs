using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Com.Server.AppCode.Rule;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Notice;
using Com.TELMEBEX.AppCode.SeeCustomer;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.Forms.Customer;
using Com.TELMEBEX.Forms.SeeCustomer;
using Xunit;
using static Com.TELMEBEX.Tests.Fresh;

namespace Com.TELMEBEX.Tests
{
    public class SeeCustomerTests
    {
        static void Reset()
        {
            Fresh.Database();
            WinControl.page = 1;
            // seeCustomerflag and WinControl.page are static and reset here with the database.
            UCSeeCustomer.seeCustomerflag = "";
            PubShare.UserName = "admin";
            // Adds customer 张三 with cf03 张三商行, which the visit form lists in its customer box.
            new BusinessRule { Function = "AddOrder", JsonData = "{\"Memberid\":\"1001\",\"Cf01\":\"张三\",\"Cf03\":\"张三商行\"}" }.ExecuteDatabase();
        }

        static void AddVisit(string thing, DateTime when, string key)
        {
            // Seedate is passed in the current culture's date-time format. Mainkey fixes the row's
            // cf_id.
            SeeCustomerEntity visit = new SeeCustomerEntity { Realname = "admin", Seeid = "张三", Thing = thing, Seedate = when.ToString(), Mainkey = key };
            Assert.True(new SeeCustomerService().AddSeeCustomer(visit));
        }

        /// <summary>The list shown after running a handler of the panel, as (cf_id, thing shown in the detail).</summary>
        static DataGridView Listed(UCSeeCustomer uc, string handler)
        {
            Call(uc, handler, null, EventArgs.Empty);
            return Field<DataGridView>(uc, "dgvSeeCustomer");
        }

        static string Key(DataGridView dgv, int row)
        {
            return ((DataRowView)dgv.Rows[row].DataBoundItem).Row["cf_id"].ToString();
        }

        /// <summary>Shows the panel on a form with its start-up timer stopped, then loads it as that timer would.</summary>
        static UCSeeCustomer Panel(Form host)
        {
            // The panel is shown docked in a 1000×700 form so its layout and grid exist.
            UCSeeCustomer uc = new UCSeeCustomer { Dock = DockStyle.Fill };
            host.Size = new System.Drawing.Size(1000, 700);
            host.Controls.Add(uc);
            host.Show();
            // The timer is stopped right after Show. It cannot tick before the message loop runs,
            // so the panel loads only once, by the direct call.
            Field<Timer>(uc, "timer1").Enabled = false;
            Call(uc, "Timer1Tick", null, EventArgs.Empty);
            return uc;
        }

        [Fact]
        public void VisitSubmittedInFormSeeCustomerIsRecordedWithNoticeAndCustomerUpdate()
        {
            Reset();
            new SysParamService().GetParamList(ParamEnum.Param_Base);
            FormSeeCustomer form = new FormSeeCustomer();
            form.Show();
            ComboBox customer = Field<ComboBox>(form, "cmbCustom");
            // The customer box is bound to rows and lists cf03.
            Assert.Equal("张三商行", ((DataRowView)customer.Items[0])["cf03"]);
            // the load leaves no customer chosen, and the first one, here the only one, can be picked
            Assert.Equal("", FormSeeCustomer.seeid1);
            customer.SelectedIndex = 0;
            Field<ComboBox>(form, "cmbCustLevel").Text = "重要";
            Field<CheckBox>(form, "chkWeight").Checked = true;
            Field<TextBox>(form, "txtOtherthing").Text = "电话回访，客户满意";
            Field<CheckBox>(form, "chkSeeNotice").Checked = true;
            Field<TextBox>(form, "txtSeeContent").Text = "下周再访";
            Field<DateTimePicker>(form, "dtpTo").Value = DateTime.Today.AddDays(7);
            Assert.Equal(1, Fresh.ClosingMessageBoxes(() => Call(form, "BtnSubmitClick", null, EventArgs.Empty)));
            Assert.Equal(DialogResult.OK, form.DialogResult);

            DataTable seen = new SeeCustomerService().GetSeeCusts("where seeid='张三'");
            Assert.Equal(1, seen.Rows.Count);
            // The full-width comma typed in the form is stored as ',': "电话回访，客户满意" becomes
            // "电话回访,客户满意".
            Assert.Equal("电话回访,客户满意", seen.Rows[0]["seecontent"]);
            // seedate holds today's date followed by a time.
            Assert.StartsWith(DateTime.Today.ToString("yyyy-MM-dd "), seen.Rows[0]["seedate"].ToString());

            DataRow notice = new NoticeService().GetNoticeList().Rows[0];
            Assert.Equal("下周再访", notice["NOTICECONTENT"]);
            Assert.Equal("张三", notice["SEEID"]);
            Assert.Equal(DateTime.Today.AddDays(7).ToString("yyyy-MM-dd"), notice["ENDDATE"]);

            DataRow cust = new CFService().GetCFs("where cf01='张三'").Rows[0];
            Assert.Equal("重要", cust["cf03"]);
            // The ticked 重点客户 box is stored in cf13 as "True".
            Assert.Equal("True", cust["cf13"]);

            // 重点客户 comes back ticked when the customer is picked again
            FormSeeCustomer again = new FormSeeCustomer();
            again.Show();
            Field<ComboBox>(again, "cmbCustom").SelectedIndex = 0;
            Assert.True(Field<CheckBox>(again, "chkWeight").Checked);

            // a name typed but not picked from the list records nothing
            new BusinessRule { Function = "AddOrder", JsonData = "{\"Memberid\":\"1001\",\"Cf01\":\"李四\",\"Cf03\":\"李四商行\"}" }.ExecuteDatabase();
            FormSeeCustomer typed = new FormSeeCustomer();
            typed.Show();
            // SelectedText only types into the box and leaves SelectedIndex unset. Submitting
            // gives one message box, and the count stays at the one earlier visit.
            Field<ComboBox>(typed, "cmbCustom").SelectedText = "李四商行";
            Field<TextBox>(typed, "txtOtherthing").Text = "上门拜访";
            Assert.Equal(1, Fresh.ClosingMessageBoxes(() => Call(typed, "BtnSubmitClick", null, EventArgs.Empty)));
            Assert.Equal(1, new SeeCustomerService().GetSeeCusts("").Rows.Count);
        }

        [Fact]
        public void PanelListsTodaysVisitShowsItEditsAndDeletesTickedRows()
        {
            Reset();
            // One visit today and one ten days ago: today shows 1, 30 days shows 2, 7 days shows
            // 1.
            AddVisit("上门安装", DateTime.Now, "20260101000000001");
            AddVisit("电话回访", DateTime.Now.AddDays(-10), "20260101000000002");
            using (Form host = new Form())
            {
                UCSeeCustomer uc = Panel(host);
                DataGridView dgv = Field<DataGridView>(uc, "dgvSeeCustomer");
                TextBox detail = Field<TextBox>(uc, "txtSeeContent");
                Assert.Equal(1, dgv.Rows.Count);
                Assert.Equal("20260101000000001", Key(dgv, 0));
                Assert.Contains("上门安装", detail.Text);
                Assert.Equal(2, Listed(uc, "BtnThirtyClick").Rows.Count);
                Assert.Equal(1, Listed(uc, "BtnSevenClick").Rows.Count);
                // a staff name typed in the box, not picked from its list
                ComboBox staff = Field<ComboBox>(uc, "cmbCustom");
                // Clearing the selection first makes the filter use the typed text only.
                staff.SelectedIndex = -1;
                staff.Text = "李四";
                Assert.Equal(0, Listed(uc, "BtnThirtyClick").Rows.Count);
                staff.Text = "";
                // Reloads the 7-day list (today's visit only) so the double-click, edit and delete
                // below act on that row.
                Listed(uc, "BtnSevenClick");
                // hovering a button releases the picture it replaces
                Call(uc, "BtnTodayMouseMove", null, null);
                System.Drawing.Image hovered = Field<Button>(uc, "btnToday").BackgroundImage;
                Call(uc, "BtnTodayMouseLeave", null, EventArgs.Empty);
                // Released checks the hover picture was disposed once the normal one returns.
                Assert.True(Released(hovered));

                // a double-clicked row opens 客户详细信息 filled in with its customer
                string shown = null;
                WhileOpen(form =>
                {
                    if (form is FormShow)
                    {
                        // FormShow holds the customer name in the control named hm001.
                        shown = form.Controls.Find("hm001", true)[0].Text;
                        form.Close();
                    }
                }, () => Call(uc, "DgvSeeCustomerCellDoubleClick", dgv, new DataGridViewCellEventArgs(4, 0)));
                Assert.Equal("张三", shown);

                // FormEditSeeCust picks its visit by the static mainkey. Its Load is called
                // directly since the form is not shown.
                UCSeeCustomer.mainkey = "20260101000000001";
                FormEditSeeCust edit = new FormEditSeeCust();
                Call(edit, "FormEditSeeCustLoad", null, EventArgs.Empty);
                TextBox thing = Field<TextBox>(edit, "txtThing");
                Assert.Equal("上门安装", thing.Text);
                thing.Text = "上门安装并调试";
                Assert.Equal(1, Fresh.ClosingMessageBoxes(() => Call(edit, "BtnSubmitClick", null, EventArgs.Empty)));
                Assert.Equal(DialogResult.OK, edit.DialogResult);
                Listed(uc, "BtnTodayClick");
                Assert.Contains("上门安装并调试", detail.Text);

                // With no row ticked, deleting shows one message box and removes nothing.
                Assert.Equal(1, Fresh.ClosingMessageBoxes(() => Call(uc, "LllDeleteSomeLinkClicked", null, null)));
                Assert.Equal(1, dgv.Rows.Count);
                dgv.Rows[0].Cells["isDel"].Value = true;
                AnsweringMessageBoxes(DialogResult.OK, () => Call(uc, "LllDeleteSomeLinkClicked", null, null));
                Assert.Equal(0, dgv.Rows.Count);
                Assert.Equal("没有客户查看记录！", detail.Text);
                // The visit from ten days ago is still there.
                Assert.Equal(1, Listed(uc, "BtnThirtyClick").Rows.Count);
            }
        }

        [Fact]
        public void DateRangeTakesInTheWholeLastDayAndPages()
        {
            Reset();
            DateTime old = DateTime.Today.AddDays(-10);
            // Same day at 09:00 and 23:30. A range ending on that date must still include 23:30.
            AddVisit("第一次", old.AddHours(9), "1");
            AddVisit("第二次", old.AddHours(23.5), "2");
            AddVisit("第三次", DateTime.Now, "3");
            using (Form host = new Form())
            {
                UCSeeCustomer uc = Panel(host);
                Field<TextBox>(uc, "dtpFrom").Text = old.ToString("yyyy-MM-dd");
                Field<TextBox>(uc, "dtpTo").Text = old.ToString("yyyy-MM-dd");
                DataGridView dgv = Listed(uc, "BtnSearchClick");
                Assert.Equal(2, dgv.Rows.Count);
                // The later visit is listed first.
                Assert.Equal("2", Key(dgv, 0));

                // pagesize is static. At 1 row per page the two visits make 2 pages, and allPages
                // is a double.
                SeeCustomerService.pagesize = 1;
                Listed(uc, "BtnSearchClick");
                Assert.Equal(2.0, UCSeeCustomer.allPages);
                Call(uc, "LllNextPageLinkClicked", null, null);
                Assert.Equal("1", Key(dgv, 0));
                // Paging past the last page stays on page 2.
                Call(uc, "LllNextPageLinkClicked", null, null);
                Assert.Equal(2, WinControl.page);
                // a new filter starts again at page 1
                Assert.Equal("3", Key(Listed(uc, "BtnTodayClick"), 0));
                Assert.Equal(1, WinControl.page);
            }
        }
    }
}
