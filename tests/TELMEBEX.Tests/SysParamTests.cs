using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.Forms;
using Com.TELMEBEX.Forms.Customer;
using Com.TELMEBEX.Forms.Help;
using Com.TELMEBEX.Forms.SysParam;
using Xunit;
using static Com.TELMEBEX.Tests.Fresh;

namespace Com.TELMEBEX.Tests
{
    /// <summary>
    /// xUnit calls Dispose after each test, so every test here leaves the static caches reset.
    /// </summary>
    public class SysParamTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Handlers that read their event arguments, such as FormClosing or KeyDown, get e. The
        /// others get EventArgs.Empty.
        /// </summary>
        static int Click(object o, string handler, EventArgs e = null)
        {
            MethodInfo m = o.GetType().GetMethod(handler, Any);
            return Fresh.ClosingMessageBoxes(() => m.Invoke(o, new object[] { null, e ?? EventArgs.Empty }));
        }

        /// <summary>
        /// The base parameters are loaded into the cache before the form is built. showflag is
        /// static and must be set before the constructor; "内容" selects tab 1.
        /// </summary>
        static FormSysParam Open(string showflag)
        {
            Fresh.Database();
            new SysParamService().GetParamList(ParamEnum.Param_Base);
            FormSysParam.showflag = showflag;
            FormSysParam form = new FormSysParam();
            form.Show();
            return form;
        }

        static DataTable Columns(FormSysParam form)
        {
            return (DataTable)Field<DataGridView>(form, "dgvColumn").DataSource;
        }

        // the static caches the settings refresh stay as the next test expects them
        public void Dispose()
        {
            CFService.sqldata_long = CFService.sqldata_short = "";
            CFService.dtColumn = null;
            ColumnService.mapfieldNew = FormSysParam.showflag = "";
        }

        [Fact]
        public void SettingsChangeParametersColumnsMenuAndBackup_AndTheirReadersSeeIt()
        {
            FormSysParam form = Open("内容");
            Assert.Equal(1, Field<TabControl>(form, "tabControl1").SelectedIndex);

            // a parameter: FormEditCF and MainForm read the new values from the refreshed cache
            DataView param = (DataView)Field<DataGridView>(form, "dgvParam").DataSource;
            // Both the grid's table and the check box are changed, so the saved value is the same
            // whichever one the save reads.
            param.Table.Select("PARAMNAME='sms.Alert'")[0]["PARAMVALUE"] = "false";
            Field<CheckBox>(form, "chkAlarm").Checked = false;
            Assert.Equal(1, Click(form, "BtnParamSaveClick"));
            Assert.Equal("false", new SysParamService().GetParamInfo("paintcaption", " AND PARAMNAME='sms.Alert'"));
            Assert.Equal("否", new SysParamService().GetParamInfo("paintcaption", " AND PARAMNAME='营销提示未完成对特定客户回访'"));

            // a column: the first free field, shown by FormEditCF, saved and listed under its name
            Field<TextBox>(form, "txtColumnName").Text = "爱好";
            // The first free field is hm022, and success shows no message.
            Assert.Equal(0, Click(form, "BtnColumnAddClick"));
            Assert.Equal("hm022", Columns(form).Select("COLUMNNAME='爱好'")[0]["MAPFIELD"]);
            // act is static and is read when the form loads, so it is set before the form is
            // created.
            FormEditCF.act = "Add";
            FormEditCF edit = new FormEditCF();
            Click(edit, "FormEditCFLoad");
            Assert.Single(Field<GroupBox>(edit, "groupBox1").Controls.Find("hm022", true));
            // The assertion runs inside ClosingMessageBoxes, so any message the save raises is
            // closed.
            Fresh.ClosingMessageBoxes(() => Assert.True(new CFService().ExecuteCFEntity(new List<ColumnEntity> {
                new ColumnEntity { ColumnName = "hm001", ColumnValue = "张三" }, new ColumnEntity { ColumnName = "hm024", ColumnValue = "添加" },
                new ColumnEntity { ColumnName = "hm022", ColumnValue = "钓鱼" } }, "", "add")));
            Assert.Equal("钓鱼", new CFService().GetCFList("爱好", "").Rows[0]["爱好"]);

            // the menu: a second category column becomes a second root of the main window's tree
            Click(form, "BtnMenuAddClick");
            DataTable menu = (DataTable)Field<DataGridView>(form, "dgvMenu").DataSource;
            // BtnMenuAddClick appends the new menu row last.
            menu.Rows[menu.Rows.Count - 1]["PARAMNAME"] = "状态";
            // REMARK lists the child nodes in brackets, comma-separated: two values give two
            // children at 265.
            menu.Rows[menu.Rows.Count - 1]["REMARK"] = "[有效,评估类]";
            Assert.Equal(1, Click(form, "BtnMenuSaveClick"));
            MainForm main = new MainForm();
            typeof(MainForm).GetMethod("getCustomerTreeView", Any).Invoke(main, null);
            TreeView tree = Field<TreeView>(main, "tvCustomer");
            Assert.Equal(new[] { "客户类型", "状态" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "有效", "评估类" }, tree.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
            main.Dispose();

            // the backup: a copy of the database file where the user chose
            string bak = Path.Combine(Path.GetTempPath(), "telmebex-bak-" + Guid.NewGuid().ToString("N") + ".mdf");
            Field<TextBox>(form, "txtBakPath").Text = bak;
            Assert.Equal(1, Click(form, "BtnBakClick"));
            Assert.Equal(File.ReadAllBytes(Fresh.DataFile), File.ReadAllBytes(bak));
            File.Delete(bak);

            Click(form, "FormSysParamFormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            form.Close();
        }

        [Fact]
        public void F1OpensTheHelpOfMainFormAndOfTheSettings()
        {
            FormSysParam form = Open("");
            MainForm main = new MainForm();
            // OnKeyDown is protected on Control. Invoking the virtual method reaches MainForm's
            // own handling of F1.
            typeof(Control).GetMethod("OnKeyDown", Any).Invoke(main, new object[] { new KeyEventArgs(Keys.F1) });
            Assert.StartsWith("主界面：", Field<TextBox>(Application.OpenForms.OfType<FormHelp>().Single(), "txtHelp").Text);
            // Each help window is closed so Single() finds only the next one.
            Application.OpenForms.OfType<FormHelp>().Single().Close();
            Click(form, "FormSysParamKeyDown", new KeyEventArgs(Keys.F1));
            Assert.StartsWith("系统设置：", Field<TextBox>(Application.OpenForms.OfType<FormHelp>().Single(), "txtHelp").Text);
            Application.OpenForms.OfType<FormHelp>().Single().Close();
            main.Dispose();
            form.Close();
        }

        [Fact]
        public void GetNewValue_IsTheGroupsNumberPlusOne_AndAddparamSavesIt()
        {
            Fresh.Database();
            SysParamService service = new SysParamService();
            service.GetParamList(ParamEnum.Param_Base);
            Assert.Equal("", service.GetNewValue(ParamEnum.Param_Base));   // 是 is no number
            Assert.Equal("", service.GetNewValue("无此组"));
            // With the group's number set to 7, GetNewValue gives 8.
            Assert.True(service.Updateparam(new SysParamEntity { TID = "1", PARAMVALUE = "7" }));
            // Clearing the static cache forces a re-read; otherwise the old value would still be
            // seen.
            SysParamService.dtSysParam = null;
            service.GetParamList(ParamEnum.Param_Base);
            Assert.Equal("8", service.GetNewValue(ParamEnum.Param_Base));

            SysParamEntity entity = new SysParamEntity { PARAMGROUP = ParamEnum.Param_Base, PARAMNAME = "序号" };
            // The first add succeeds with one message; the second, with the same name, is refused.
            Assert.Equal(1, Fresh.ClosingMessageBoxes(() => Assert.True(service.Addparam(entity))));
            Assert.Equal(1, Fresh.ClosingMessageBoxes(() => Assert.False(service.Addparam(entity))));   // the name is there already
            SysParamService.dtSysParam = null;
            Assert.Equal("8", service.GetParamList(ParamEnum.Param_Base).Select("PARAMNAME='序号'").Single()["PARAMVALUE"]);
            // another group is read as asked for, and the next call for the base group reads that group again
            Assert.Equal(new[] { ParamEnum.Param_Menu }, service.GetParamList(ParamEnum.Param_Menu).Select().Select(r => r["PARAMGROUP"].ToString()).Distinct());
            Assert.Single(service.GetParamList(ParamEnum.Param_Base).Select("PARAMNAME='序号'"));
        }

        [Fact]
        public void ColumnFullShowsTheMessage_RepeatedNamesAndSystemColumnsAreRefused()
        {
            FormSysParam form = Open("内容");
            TextBox name = Field<TextBox>(form, "txtColumnName");
            // mapfieldList is static and is restored in finally, so a failing assert cannot leave
            // the list full for later tests.
            string list = ColumnService.mapfieldList;
            try
            {
                ColumnService.mapfieldList = "hm001,hm002";   // every field used
                name.Text = "备用";
                Assert.Equal(1, Click(form, "BtnColumnAddClick"));
                // When no field is free, none is reserved and no column row is added.
                Assert.Equal("", ColumnService.mapfieldNew);
            }
            finally
            {
                ColumnService.mapfieldList = list;
            }
            Assert.Empty(Columns(form).Select("COLUMNNAME='备用'"));

            // a name a column has already, or one the customer table has: refused, nothing left behind
            name.Text = "电话";
            Assert.Equal(1, Click(form, "BtnColumnAddClick"));
            // "电话" already exists, so the refused add leaves it there just once.
            Assert.Single(Columns(form).Select("COLUMNNAME='电话'"));
            name.Text = "hm003";
            Assert.Equal(1, Click(form, "BtnColumnAddClick"));
            Assert.Empty(Columns(form).Select("COLUMNNAME='hm003'"));

            // a system column stays; a column the user added goes
            DataGridView grid = Field<DataGridView>(form, "dgvColumn");
            // Row 0 holds a system column (客户名称), which the delete refuses.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Assert.Equal(1, Click(form, "BtnColumnDelClick"));
            Assert.Single(Columns(form).Select("COLUMNNAME='客户名称'"));
            name.Text = "爱好";
            Click(form, "BtnColumnAddClick");
            // The column just added is the last row.
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
            Assert.Equal(0, Click(form, "BtnColumnDelClick"));
            Assert.Empty(Columns(form).Select("COLUMNNAME='爱好'"));
            // and the same name can be added again
            name.Text = "爱好";
            Assert.Equal(0, Click(form, "BtnColumnAddClick"));
            Assert.Single(Columns(form).Select("COLUMNNAME='爱好'"));
            form.Close();
        }
    }
}
