using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.Forms.Customer;
using NPOI.HSSF.UserModel;
using Xunit;
using static Com.TELMEBEX.Tests.Fresh;

namespace Com.TELMEBEX.Tests
{
    public class CustomerTests
    {
        /// <summary>Runs action while a timer answers every dialog it opens (OK on message boxes); returns their titles.</summary>
        static List<string> Answering(Action action)
        {
            List<string> seen = new List<string>();
            WhileOpen(form =>
            {
                if (form.Modal)
                {
                    seen.Add(form.Text);
                    form.DialogResult = DialogResult.OK;
                }
            }, action);
            return seen;
        }

        static void Reset(string c20)
        {
            Fresh.Database();
            // These statics outlive a test, so each one starts from the same paging, condition and
            // selection state.
            CFService.sqldata_long = CFService.sqldata_short = "";
            CFService.condition = "会员编号='" + PubShare.Memberid + "'";
            CFService.pagesize = 18;
            WinControl.page = 1;
            UCCustomer.selectAllState = 0;
            new SysParamService().GetParamList(ParamEnum.Param_Base).Select("PARAMNAME='C20'")[0]["PARAMVALUE"] = c20;
            new CFService().GetAllFields();
        }

        /// <summary>Registers through FormEditCF as MainForm's RegCustomer does; returns the dialogs it showed.</summary>
        static List<string> Register(params string[] fields)
        {
            FormEditCF.act = "add";
            using (FormEditCF form = new FormEditCF())
            {
                form.Show();
                // fields are pairs of a control name and its text; an odd count would index past
                // the end.
                for (int i = 0; i < fields.Length; i += 2)
                {
                    form.Controls.Find(fields[i], true)[0].Text = fields[i + 1];
                }
                return Answering(() => Call(form, "BtnSubmitClick", null, EventArgs.Empty));
            }
        }

        static DataTable Rows(string where)
        {
            return new CFService().GetCFList("*", where);
        }

        [Fact]
        public void RegisteringSavesTheCustomerThenOpensWarrantyAndFirstNotice()
        {
            Reset("1");
            List<string> dialogs = Register("hm001", "张三", "hm008", "13911111111", "hm009", "zs@abc.com");
            // The warranty dialog opens before the first notice.
            Assert.Equal(new[] { "保函登记", "首次提醒" }, dialogs.ToArray());
            DataRow row = Rows("where seeid='张三'").Rows[0];
            Assert.Equal("13911111111", row["手机"]);
            Assert.Equal("zs@abc.com", row["电子邮箱"]);
            // The customer is stored under the current member number, 1001 in a fresh database.
            Assert.Equal("1001", row["会员编号"]);
            Assert.Contains("张三", Rows("where 1=1").Rows[0]["cf01"].ToString());
        }

        [Fact]
        public void DuplicateRuleRefusesARepeatOnlyWhileItIsOn()
        {
            Reset("1");
            Register("hm001", "李四");
            // A refusal shows one message box with this caption and saves nothing.
            Assert.Equal(new[] { "我稻客IT服务台" }, Register("hm001", "李四").ToArray());
            Assert.Equal(1, Rows("where hm001='李四'").Rows.Count);

            // With C20 "2" the check moves to the mobile, so a new name with a used mobile is
            // refused.
            SysParamService.dtSysParam.Select("PARAMNAME='C20'")[0]["PARAMVALUE"] = "2";
            Register("hm001", "王五", "hm008", "13922222222");
            Assert.Equal(new[] { "我稻客IT服务台" }, Register("hm001", "王六", "hm008", "13922222222").ToArray());

            SysParamService.dtSysParam.Select("PARAMNAME='C20'")[0]["PARAMVALUE"] = "0";
            Register("hm001", "李四");
            Assert.Equal(2, Rows("where hm001='李四'").Rows.Count);
        }

        [Fact]
        public void BadMobileOrEmailIsRefusedWithTheCodesMessage()
        {
            Reset("1");
            Assert.Equal(new[] { "我稻客IT服务台" }, Register("hm001", "甲", "hm008", "12345").ToArray());
            Assert.Equal(new[] { "我稻客IT服务台" }, Register("hm001", "乙", "hm009", "yi@abc").ToArray());
            // An empty where gives every row; both refused entries left none.
            Assert.Equal(0, Rows("").Rows.Count);
            Register("hm001", "丙", "hm008", "+86-15012345678");
            // The +86- prefix is dropped before the mobile is saved.
            Assert.Equal("15012345678", Rows("").Rows[0]["手机"]);
            // the whole number must match: trailing text is refused, a landline as the message shows is taken
            Assert.Equal(new[] { "我稻客IT服务台" }, Register("hm001", "丁", "hm008", "13911111111abc").ToArray());
            Register("hm001", "戊", "hm008", "010-67959560", "hm009", "wu.xiao@abc.info");
            Assert.Equal("wu.xiao@abc.info", Rows("where seeid='戊'").Rows[0]["电子邮箱"]);
            Assert.Equal(2, Rows("").Rows.Count);
        }

        [Fact]
        public void ListPagesDeletesOneAndTickedAndFindsRepeats()
        {
            Reset("0");
            foreach (string name in new[] { "甲", "乙", "丙", "丙" })
            {
                Register("hm001", name);
            }
            CFService.pageflag = 1;
            WinControl.page = 2;
            CFService.pagesize = 3;
            // Pages of 3 over 4 rows: page 2 holds one row, while recordCount still counts all 4.
            Assert.Equal(1, new CFService().GetCFList("", CFService.condition).Rows.Count);
            Assert.Equal(4, WinControl.recordCount);

            WinControl.page = 1;
            using (Form host = new Form())
            {
                UCCustomer list = new UCCustomer();
                host.Controls.Add(list);
                host.Show();
                DataGridView dgv = Field<DataGridView>(list, "dgvCustomer");
                Assert.Equal(3, dgv.Rows.Count);
                // allPages is a double: 4 rows over 3 per page round up to 2.
                Assert.Equal(2.0, UCCustomer.allPages);
                Assert.Contains("客户总数：4", Field<Label>(list, "lblCount").Text);

                // Clicking the delete column of row 0 deletes 甲 and leaves its name in seeid.
                Answering(() => Call(list, "DgvCustomerCellClick", dgv, new DataGridViewCellEventArgs(dgv.Columns["imgDelete"].Index, 0)));
                Assert.Equal("甲", UCCustomer.seeid);
                Assert.Equal(3, Rows("").Rows.Count);

                // Only repeated names are listed: the two 丙 rows.
                Call(list, "BtnRepeatClick", null, EventArgs.Empty);
                Assert.Equal(2, dgv.Rows.Count);
                Assert.Equal(2, Rows("where hm063='1001'").Rows.Count);

                // Ticking all and deleting removes both listed 丙 rows, leaving 乙 alone.
                Field<CheckBox>(list, "chkAll").Checked = true;
                Answering(() => Call(list, "BtnDeleteClick", null, EventArgs.Empty));
                Assert.Equal("乙", Rows("").Rows[0]["seeid"]);
                Assert.Equal("1", new CFService().GetCounts(""));

                // deleting the only row of the last page shows the page before it
                foreach (string name in new[] { "丁", "戊", "己" })
                {
                    Register("hm001", name);
                }
                // Three more rows make 4: page 2 holds only 己, so deleting it drops back to page
                // 1.
                Call(list, "ShowCustList");
                Call(list, "LllNextPageLinkClicked", null, null);
                Assert.Equal(2, WinControl.page);
                Answering(() => Call(list, "DgvCustomerCellClick", dgv, new DataGridViewCellEventArgs(dgv.Columns["imgDelete"].Index, 0)));
                Assert.Equal(1, WinControl.page);
                Assert.Equal(3, dgv.Rows.Count);
            }
        }

        [Fact]
        public void FormShowLoadsEditsAndSavesACustomer()
        {
            Reset("1");
            Register("hm001", "赵一", "hm008", "13911111111");
            CFService.cf_tid = Rows("").Rows[0]["tid"].ToString();
            UCCustomer.seeid = "赵一";
            FormShow.act = "edit";
            using (FormShow form = new FormShow())
            {
                form.Show();
                Assert.Equal("13911111111", form.Controls.Find("hm008", true)[0].Text);
                form.Controls.Find("hm008", true)[0].Text = "13933333333";
                // 130 characters are typed; 120 are saved.
                Field<TextBox>(form, "txtOtherthing").Text = "甲" + new string('乙', 129);
                Assert.Equal(new[] { "首次提醒", "系统提示" }, Answering(() => Call(form, "BtnSubmitClick", null, EventArgs.Empty)).ToArray());
                TabControl tabs = Field<TabControl>(form, "tabControl1");
                // Every tab is opened after saving; the test only needs this not to throw.
                for (int i = 1; i < tabs.TabCount; i++)
                {
                    tabs.SelectedIndex = i;
                }
            }
            Assert.Equal("13933333333", Rows("").Rows[0]["手机"]);
            Assert.Equal("甲" + new string('乙', 119), Rows("").Rows[0]["otherthing"]);
            Assert.Equal(1, Rows("").Rows.Count);
        }

        [Fact]
        public void HoveringTheButtonsReleasesTheImagesTheyReplace()
        {
            Reset("1");
            FormEditCF.act = "add";
            using (FormEditCF edit = new FormEditCF())
            {
                foreach (string button in new[] { "Submit", "Cancle" })
                {
                    // The second move replaces the image the first set, which must then be
                    // disposed.
                    Call(edit, "Btn" + button + "MouseMove", null, null);
                    System.Drawing.Image first = Field<Button>(edit, "btn" + button).BackgroundImage;
                    Call(edit, "Btn" + button + "MouseMove", null, null);
                    Assert.True(Released(first), button);
                }
            }
        }

        [Fact]
        public void QQCustomersAreMarkedListedAndFiltered()
        {
            Reset("1");
            Register("hm001", "QQ客", "hm010", "10001", "hm020", "评估类", "hm021", "QQ联系");
            Register("hm001", "无QQ");
            // The condition is written in T-SQL, with isnull and bracketed names, as the program
            // writes its own.
            Assert.True(new CFService().updateQQStat(new CFEntity { Qqstat = "L" }, "isnull(q.[qq号码],'') <> ''"));
            using (FormQQ form = new FormQQ())
            {
                form.Show();
                Assert.Equal(1, Field<DataGridView>(form, "dgvQQ").Rows.Count);
            }
            DataTable dt = Rows("where 会员编号='1001' and 状态='评估类' and 跟踪记录 like '%QQ%'");
            Assert.Equal("QQ客", dt.Rows[0]["seeid"]);
            Assert.Equal(1, dt.Rows.Count);
        }

        [Fact]
        public void GradeSearchBuildsTheConditionTheListShows()
        {
            Reset("1");
            Register("hm001", "张三", "hm008", "13911111111");
            Register("hm001", "李四", "hm008", "13922222222");
            using (FormGradeSearch form = new FormGradeSearch())
            {
                form.Show();
                // Part of a mobile is enough: only 李四's contains 2222.
                form.Controls.Find("hm008", true)[0].Text = "2222";
                Call(form, "BtnSearchClick", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // The search leaves its condition in CFService.condition, which the list then uses.
            DataTable dt = new CFService().GetCFList("", CFService.condition);
            Assert.Equal("李四", dt.Rows[0]["客户名称"]);
            Assert.Equal(1, dt.Rows.Count);
        }

        [Fact]
        public void ExplorerWritesTheTickedColumnsToARealXls()
        {
            Reset("1");
            Register("hm001", "张三", "hm008", "13911111111");
            string file = Path.Combine(Path.GetTempPath(), "h4-customers.xls");
            // The fixed name is cleared first, so the checks read only the file this export wrote.
            File.Delete(file);
            using (FormExplorer form = new FormExplorer())
            {
                form.Show();
                Field<TextBox>(form, "txtFile").Text = file;
                Assert.Equal(new[] { "我稻客IT服务台" }, Answering(() => Call(form, "BtnExportClick", null, EventArgs.Empty)).ToArray());
            }
            using (FileStream fs = File.OpenRead(file))
            {
                NPOI.SS.UserModel.ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // With the default columns, the name is column 0, the mobile column 4 and the
                // e-mail column 5.
                Assert.Equal("客户名称", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("电子邮箱", sheet.GetRow(0).GetCell(5).StringCellValue);
                Assert.Equal("张三", sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("13911111111", sheet.GetRow(1).GetCell(4).StringCellValue);
            }
        }
    }
}
