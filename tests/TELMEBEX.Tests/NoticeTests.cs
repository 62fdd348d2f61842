using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Com.Server.AppCode.Rule;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Notice;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.User;
using Com.TELMEBEX.AppCode.Warranty;
using Com.TELMEBEX.Forms.Notice;
using Xunit;
using static Com.TELMEBEX.Tests.Fresh;

namespace Com.TELMEBEX.Tests
{
    /// <summary>
    /// Each test begins with Reset. The database and several static fields (filter, page, alarm
    /// list) are shared by every test.
    /// </summary>
    public class NoticeTests
    {
        /// <summary>
        /// ShowNoticeList refills dgvNotice, so the grid is read only after the call.
        /// </summary>
        static DataGridView ListedIn(UCNotice uc)
        {
            Call(uc, "ShowNoticeList");
            return Field<DataGridView>(uc, "dgvNotice");
        }

        /// <summary>
        /// Dates are stored as short date strings, and AddNotice must report success.
        /// </summary>
        static void Add(string content, DateTime from, DateTime to)
        {
            NoticeEntity n = new NoticeEntity { Memberid = PubShare.Memberid, Noticecontent = content, Begdate = from.ToShortDateString(), Enddate = to.ToShortDateString() };
            Assert.True(new NoticeService().AddNotice(n));
        }

        /// <summary>
        /// AlarmService.vwhere and WinControl.page are static and outlive a test. Clearing them
        /// keeps one test's filter or page out of the next.
        /// </summary>
        static void Reset()
        {
            Fresh.Database();
            AlarmService.vwhere = "";
            WinControl.page = 1;
        }

        [Fact]
        public void NoticeAddedInFormNoticeIsListedModifiedAndDeleted()
        {
            Reset();
            FormNotice form = new FormNotice();
            Field<TextBox>(form, "txtContent").Text = "回访张三";
            // A successful save shows exactly one message box, which the helper closes and counts.
            Assert.Equal(1, Fresh.ClosingMessageBoxes(() => Call(form, "BtnSaveClick", null, EventArgs.Empty)));
            Assert.Equal(DialogResult.OK, form.DialogResult);

            UCNotice uc = new UCNotice();
            DataGridView dgv = ListedIn(uc);
            Assert.Equal(1, dgv.Rows.Count);
            DataRow row = ((DataRowView)dgv.Rows[0].DataBoundItem).Row;
            Assert.Equal("回访张三", row["NOTICECONTENT"]);
            // The save stored today's date as the begin date, text in yyyy-MM-dd form.
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), row["BEGDATE"]);
            string tid = row["TID"].ToString();

            // The constructor reads FormNotice.tid and clears it, so it must be set before new.
            // The form then edits that notice.
            FormNotice.tid = tid;
            form = new FormNotice();
            Assert.Equal("", FormNotice.tid);
            // The form is never shown, so its Load handler is called directly to load the stored
            // notice.
            Call(form, "FormNoticeLoad", null, EventArgs.Empty);
            TextBox content = Field<TextBox>(form, "txtContent");
            Assert.Equal("回访张三", content.Text);
            content.Text = "回访李四";
            Field<DateTimePicker>(form, "dtpTo").Value = DateTime.Today.AddDays(3);
            Assert.Equal(1, Fresh.ClosingMessageBoxes(() => Call(form, "BtnSaveClick", null, EventArgs.Empty)));
            row = ((DataRowView)ListedIn(uc).Rows[0].DataBoundItem).Row;
            Assert.Equal("回访李四", row["NOTICECONTENT"]);
            Assert.Equal(DateTime.Today.AddDays(3).ToString("yyyy-MM-dd"), row["ENDDATE"]);

            Assert.True(new NoticeService().deleteNotice(tid));
            Assert.Equal(0, ListedIn(uc).Rows.Count);
        }

        [Fact]
        public void BirthdayToday_GivesOneNoticeAtStart_AndFormAlarmListsIt()
        {
            Reset();
            Fresh.ClosingMessageBoxes(() => new UserService().RegistUserInfo(new UserEntity { UserName = "admin", UserPass = "1", Memberid = PubShare.Memberid }));
            PubShare.UserName = "admin";
            new SysParamService().GetParamList(ParamEnum.Param_Base);
            // 王建国 turns 40 today. 李明's birthday is tomorrow, so only 王建国 should produce a notice.
            foreach (KeyValuePair<string, DateTime> c in new Dictionary<string, DateTime> { { "王建国", DateTime.Today.AddYears(-40) }, { "李明", DateTime.Today.AddDays(1).AddYears(-30) } })
            {
                Fresh.ClosingMessageBoxes(() => Assert.True(new CFService().ExecuteCFEntity(new List<ColumnEntity> {
                    new ColumnEntity { ColumnName = "hm001", ColumnValue = c.Key }, new ColumnEntity { ColumnName = "hm024", ColumnValue = "添加" },
                    new ColumnEntity { ColumnName = "hm025", ColumnValue = c.Value.ToString("yyyy-MM-dd") } }, "", "add")));
            }

            // MainForm's timer: InitSystemData, then AlarmCount and FormAlarm; a second start adds no second notice
            SysService.InitSystemData();
            // Running the start-up step twice must still leave a single birthday notice.
            SysService.InitSystemData();
            DataTable dt = new NoticeService().GetNoticeList();
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("今天是客户王建国的生日", dt.Rows[0]["NOTICECONTENT"]);
            // lstAlarm is static and may hold earlier entries. Cleared, AlarmCount counts only
            // this run.
            AlarmService.lstAlarm.Clear();
            Assert.Equal(1, SysService.AlarmCount());
            ListBox alarms = Field<ListBox>(new FormAlarm(), "lstAlarm");
            Assert.Equal(1, alarms.Items.Count);
            // The single alarm line carries the count 1.
            Assert.Contains("1", alarms.Items[0].ToString());
        }

        [Fact]
        public void ListFiltersCurrentNoticesPagesAndDeletesEndedOnes()
        {
            Reset();
            // 16 current notices, one that ended two days ago and one that starts in two days: 18
            // in all.
            for (int i = 0; i < 16; i++)
            {
                Add("提示" + i, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
            }
            Add("已过期", DateTime.Today.AddDays(-9), DateTime.Today.AddDays(-2));
            Add("未开始", DateTime.Today.AddDays(2), DateTime.Today.AddDays(4));

            UCNotice uc = new UCNotice();
            // The first load lists all 18 at 15 per page: 15 rows on page 1, 3 on page 2.
            Assert.Equal(15, ListedIn(uc).Rows.Count);
            Assert.Equal(2, UCNotice.allPages);
            Call(uc, "LllNextPageLinkClicked", null, null);
            Assert.Equal(3, Field<DataGridView>(uc, "dgvNotice").Rows.Count);
            // Paging past the last page stays on page 2.
            Call(uc, "LllNextPageLinkClicked", null, null);
            Assert.Equal(2, WinControl.page);

            // The today filter keeps the 16 current notices and restarts at page 1.
            Call(uc, "BtnTodayClick", null, EventArgs.Empty);
            Assert.Equal(1, WinControl.page);
            Assert.Equal(16, WinControl.recordCount);
            Assert.Equal(2, UCNotice.allPages);

            // MainForm's automatic clean-up removes only the notices already ended
            Assert.True(new NoticeService().deleteNotice("自动删除系统通知消息(天)"));
            Call(uc, "BtnAllClick", null, EventArgs.Empty);
            Assert.Equal(17, WinControl.recordCount);

            // several notices are deleted by their TIDs joined with ','
            DataGridView dgv = Field<DataGridView>(uc, "dgvNotice");
            // Two TIDs joined with ',' delete both: 17 becomes 15.
            string tids = ((DataRowView)dgv.Rows[0].DataBoundItem).Row["TID"] + "," + ((DataRowView)dgv.Rows[1].DataBoundItem).Row["TID"];
            Assert.True(new NoticeService().deleteNotice(tids));
            Call(uc, "BtnAllClick", null, EventArgs.Empty);
            Assert.Equal(15, WinControl.recordCount);
        }

        [Fact]
        public void AddNoticeWithAnOuterConditionStoresTheNoticeAndClearsIt()
        {
            Reset();
            // With an outer condition set, AddNotice must still store the notice and leave vwhere
            // empty.
            AlarmService.vwhere = "warrantydate < '1/1/2020'";
            Add("拜访提醒", DateTime.Today, DateTime.Today);
            Assert.Equal("", AlarmService.vwhere);
            Assert.Equal(1, new NoticeService().GetNoticeList().Rows.Count);
        }

        [Fact]
        public void CreateAlertNoticeFlagsExpiredWarrantiesOnly()
        {
            Reset();
            WarrantyService ws = new WarrantyService();
            // W1 expired 30 days ago and W2 expires in 30 days, so only W1 should get warrantyflag
            // '1'.
            Assert.True(ws.AddWarranty(new WarrantyEntity { Warrantyno = "W1", Seeid = "1", Safedeadline = DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd") }));
            Assert.True(ws.AddWarranty(new WarrantyEntity { Warrantyno = "W2", Seeid = "1", Safedeadline = DateTime.Today.AddDays(30).ToString("yyyy-MM-dd") }));
            // CreateAlertNotice runs with no parameter table loaded.
            SysParamService.dtSysParam = null;
            new AlarmService().CreateAlertNotice();
            DataTable dt = ws.GetWarrantyList(" warrantyflag='1'", 0);
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("W1", dt.Rows[0]["WARRANTYNO"]);
        }
    }
}
