using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Salerecord;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.Forms.Salerecord;
using Xunit;
using static Com.TELMEBEX.Tests.Fresh;

namespace Com.TELMEBEX.Tests
{
    /// <summary>
    /// Both tests start from Reset. The page and the flag, mainkey and custnamewhere fields are
    /// static.
    /// </summary>
    public class SalerecordTests
    {
        /// <summary>
        /// The customer is added through the same column list the customer form sends. hm024
        /// carries the action name.
        /// </summary>
        static void Customer(string name, string phone)
        {
            new CFService().ExecuteCFEntity(new List<ColumnEntity> {
                new ColumnEntity { ColumnName = "hm001", ColumnValue = name },
                new ColumnEntity { ColumnName = "hm007", ColumnValue = phone },
                new ColumnEntity { ColumnName = "hm024", ColumnValue = "添加" } }, "", "add");
        }

        /// <summary>A fresh database holding 李四 once and 张三 twice (duplicate rule C20 set to 0, as in the settings).</summary>
        static void Reset()
        {
            Fresh.Database();
            new SysParamService().GetParamList(ParamEnum.Param_Base);
            // The parameter table must be loaded before C20 can be edited, and edited before the
            // customers are added so the second 张三 is accepted.
            SysParamService.dtSysParam.Select("PARAMNAME='C20'")[0]["PARAMVALUE"] = "0";
            Customer("李四", "010-1");
            Customer("张三", "010-2");
            Customer("张三", "010-3");
            WinControl.page = 1;
        }

        /// <summary>Saves FormSalerecord (a null name keeps the loaded one); returns the message boxes closed.</summary>
        static int Save(string flag, string mainkey, string name, string product, string saledate)
        {
            // FormSalerecord reads these statics when it is built, so they are set before new.
            SalerecordService.flag = flag;
            SalerecordService.mainkey = mainkey;
            using (FormSalerecord form = new FormSalerecord())
            {
                // Show runs the form's Load. In edit mode that fills the fields a null name leaves
                // as loaded.
                form.Show();
                if (name != null) Field<TextBox>(form, "txtCustname").Text = name;
                Field<TextBox>(form, "txtProductname").Text = product;
                Field<DateTimePicker>(form, "dtpSaledate").Value = DateTime.Parse(saledate);
                return Fresh.ClosingMessageBoxes(() => Call(form, "BtnSaveClick", null, EventArgs.Empty));
            }
        }

        /// <summary>Runs action while a timer handles each FormSameCustomers it opens; returns the rows the dialog showed.</summary>
        static int SameCustomers(Action<Form, DataGridView> handle, Action action)
        {
            // -1 means FormSameCustomers never opened.
            int rows = -1;
            WhileOpen(form =>
            {
                if (form is FormSameCustomers)
                {
                    DataGridView dgv = Field<DataGridView>(form, "dgvSameCustomers");
                    rows = dgv.Rows.Count;
                    handle(form, dgv);
                }
            }, action);
            return rows;
        }

        static DataTable List(UCSalerecord list, string grid)
        {
            Call(list, "ShowSalerecordList");
            return (DataTable)Field<DataGridView>(list, grid).DataSource;
        }

        [Fact]
        public void SaleRecordsAreAddedListedCountedPerMonthEditedAndDeleted()
        {
            Reset();
            Assert.Equal(1, Save("添加", null, "李四", "基金A", "2024-01-05"));
            // two customers are named 张三: FormSameCustomers lists both and the second is picked
            int boxes = 0;
            // Cell (column 1, row 1) picks the second 张三.
            int shown = SameCustomers((form, dgv) => Call(form, "DgvSameCustomersCellClick", dgv, new DataGridViewCellEventArgs(1, 1)),
                () => boxes = Save("添加", null, "张三", "基金B", "2024-02-10"));
            Assert.Equal(2, shown);
            Assert.Equal(1, boxes);
            // A completed pick leaves custnamewhere empty. A cancelled one keeps it (see the
            // second test).
            Assert.Equal("", FormSalerecord.custnamewhere);

            UCSalerecord list = new UCSalerecord();
            DataTable rows = List(list, "dgvSalerecord");
            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal(2, WinControl.recordCount);
            // Here the record added second is row 0. Its customer name is under seeid.
            Assert.Equal("张三", rows.Rows[0]["seeid"]);
            Assert.Equal("基金B", rows.Rows[0]["productname"]);
            Assert.Equal("2024-02", rows.Rows[0]["monthstatic"]);
            DataTable months = (DataTable)Field<DataGridView>(list, "dgvStatic").DataSource;
            // One sale in each month: 2024-01 1 and 2024-02 1.
            Assert.Equal("2024-01 1,2024-02 1", string.Join(",", Array.ConvertAll(months.Select(), r => r["monthstatic"] + " " + r["total"])));

            // FormShow's sale-record tab: only 李四's record, its product, amount and date under their titles
            DataTable his;
            // FormShow takes its customer from the static UCCustomer.seeid.
            Forms.Customer.UCCustomer.seeid = "李四";
            using (Forms.Customer.FormShow show = new Forms.Customer.FormShow())
            {
                Call(show, "ShowdgvSalerecord");
                DataGridView tab = Field<DataGridView>(show, "dgvSalerecord");
                his = (DataTable)tab.DataSource;
                Assert.Equal(1, his.Rows.Count);
                // The product name comes back under "produceid".
                Assert.Equal("基金A", his.Rows[0]["produceid"]);
                Assert.Equal(new[] { "产品名称", "金额", "购买日期" }, tab.Columns.Cast<DataGridViewColumn>().Skip(3).Select(c => c.HeaderText));
                // Each titled column must be bound to a column the table really has, or it would
                // show empty cells.
                foreach (DataGridViewColumn column in tab.Columns.Cast<DataGridViewColumn>().Skip(3))
                {
                    Assert.True(his.Columns.Contains(column.DataPropertyName), column.DataPropertyName);
                }
            }

            // edited from the list: the form loads the record, the month moves with the sale date
            string key = his.Rows[0]["mainkey"].ToString();
            // A null name keeps 李四. Moving the date to 2024-02-20 puts both sales in 2024-02,
            // total 2.
            Assert.Equal(1, Save("修改", key, null, "基金C", "2024-02-20"));
            rows = List(list, "dgvSalerecord");
            Assert.Equal("李四", rows.Rows[1]["custname"]);
            Assert.Equal("基金C", rows.Rows[1]["productname"]);
            months = (DataTable)Field<DataGridView>(list, "dgvStatic").DataSource;
            Assert.Equal("2024-02 2", string.Join(",", Array.ConvertAll(months.Select(), r => r["monthstatic"] + " " + r["total"])));

            // deleted from the list after confirming
            DataGridView grid = Field<DataGridView>(list, "dgvSalerecord");
            // Row 1 is 李四's record. Answering OK confirms the delete.
            AnsweringMessageBoxes(DialogResult.OK, () => Call(list, "DgvSalerecordCellClick", grid, new DataGridViewCellEventArgs(grid.Columns["imgDelete"].Index, 1)));
            rows = List(list, "dgvSalerecord");
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal("张三", rows.Rows[0]["custname"]);
        }

        [Fact]
        public void RecordIsNotSavedWithoutAChosenCustomer()
        {
            Reset();
            // no such customer
            Assert.Equal(1, Save("添加", null, "王五", "基金A", "2024-01-05"));
            // FormSameCustomers closed from the title bar: no customer chosen, the filter stays
            int boxes = 0;
            // Closing the dialog picks no one: one message box, custnamewhere still holds 张三, and
            // the list stays empty.
            SameCustomers((form, dgv) => form.Close(), () => boxes = Save("添加", null, "张三", "基金B", "2024-02-10"));
            Assert.Equal(1, boxes);
            Assert.Contains("张三", FormSalerecord.custnamewhere);
            Assert.Equal(0, List(new UCSalerecord(), "dgvSalerecord").Rows.Count);
        }
    }
}
