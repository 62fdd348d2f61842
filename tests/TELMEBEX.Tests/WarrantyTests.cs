using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Warranty;
using Com.TELMEBEX.Forms.Customer;
using Com.TELMEBEX.Forms.Warranty;
using Xunit;
using static Com.TELMEBEX.Tests.Fresh;

namespace Com.TELMEBEX.Tests
{
    public class WarrantyTests
    {
        /// <summary>
        /// The leading space lets this be appended to a query. It selects one warranty of the
        /// current member.
        /// </summary>
        static string Where(string no)
        {
            return " memberid='" + PubShare.Memberid + "' and warrantyno='" + no + "'";
        }

        /// <summary>Saves a new warranty for the customer seeid (its name) through FormWarranty; returns its number.</summary>
        static string Add(string seeid, string begin)
        {
            // The form reads these statics when it is built, so they are set first.
            WarrantyService.warrantyflag = "add";
            WarrantyService.current_seeid = seeid;
            using (FormWarranty form = new FormWarranty())
            {
                form.Show();
                Control[] inputs = Field<Control[]>(form, "inputs");
                // Appending the date to the proposed number gives warranties added on different
                // dates different numbers.
                inputs[0].Text += begin;
                Assert.Equal(seeid, inputs[1].Text);
                // inputs[4] is stored as EFFECTDATE, as the list check at 421 shows.
                inputs[4].Text = begin;
                Assert.Equal(1, Fresh.ClosingMessageBoxes(() => Call(form, "BtnSaveClick", null, EventArgs.Empty)));
                return inputs[0].Text;
            }
        }

        /// <summary>
        /// The page and flags are static and would otherwise carry over from the previous test.
        /// </summary>
        static void Reset()
        {
            Fresh.Database();
            WarrantyService.page = 1;
            WarrantyService.warrantyflag = null;
            WarrantyService.WarrantyNo = null;
        }

        [Fact]
        public void WarrantyIsAddedListedEditedGivenItemsAndDeleted()
        {
            Reset();
            // The apostrophe in the name checks that saves and queries cope with a quote.
            string no = Add("O'Neil", "2030-01-02");

            UCWarranty list = new UCWarranty();
            Call(list, "ShowWarrantyList");
            DataTable rows = (DataTable)Field<DataGridView>(list, "dgvWarranty").DataSource;
            Assert.Equal(no, rows.Rows[0]["WARRANTYNO"]);
            Assert.Equal("O'Neil", rows.Rows[0]["SEEID"]);
            Assert.Equal("2030-01-02", rows.Rows[0]["EFFECTDATE"]);

            // opened from the list as UCWarranty does, edited, and given an additional item that is then removed
            WarrantyService.warrantyflag = "update";
            WarrantyService.WarrantyNo = no;
            WarrantyService.current_seeid = "O'Neil";
            using (FormWarranty form = new FormWarranty())
            {
                form.Show();
                Control[] inputs = Field<Control[]>(form, "inputs");
                Assert.Equal("O'Neil", inputs[1].Text);
                inputs[3].Text = "5000";
                inputs[5].Text = "2031-01-02";
                Assert.Equal(1, Fresh.ClosingMessageBoxes(() => Call(form, "BtnSaveClick", null, EventArgs.Empty)));

                Field<TextBox>(form, "txtAddType").Text = "盗抢险";
                Field<TextBox>(form, "txtAddMoney").Text = "300";
                Call(form, "BtnAddClick", null, EventArgs.Empty);
                DataGridView items = Field<DataGridView>(form, "dgvAdditional");
                Assert.Equal("盗抢险", new AdditionalService().GetAdditionalList(no).Rows[0]["SAFETYPE"]);
                // Selecting a cell in the item's row picks the item that BtnDelClick removes.
                items.CurrentCell = items.Rows[0].Cells[1];
                Call(form, "BtnDelClick", null, EventArgs.Empty);
                Assert.Equal(0, new AdditionalService().GetAdditionalList(no).Rows.Count);
                Assert.Equal(0, items.Rows.Count);
            }
            DataRow row = new WarrantyService().GetWarrantyList(Where(no), 0).Rows[0];
            Assert.Equal("5000", row["SAFEMONEY"]);
            Assert.Equal("2031-01-02", row["WARRANTYDATE"]);

            Assert.True(new WarrantyService().DelWarranty(Where(no)));
            Call(list, "ShowWarrantyList");
            Assert.Equal(0, ((DataTable)Field<DataGridView>(list, "dgvWarranty").DataSource).Rows.Count);
        }

        [Fact]
        public void FormShowsTabListsOnlyThatCustomersWarrantiesNewestFirst()
        {
            Reset();
            string older = Add("Bob Li", "2024-01-01");
            string newer = Add("Bob Li", "2025-01-01");
            // A customer whose name is a prefix of "Bob Li" must not be listed for him.
            Add("Bob", "2026-01-01");

            UCCustomer.seeid = "Bob Li";
            using (FormShow show = new FormShow())
            {
                show.showWarrantyGridView();
                DataGridView grid = Field<DataGridView>(show, "dgvWarranty");
                DataTable rows = (DataTable)grid.DataSource;
                Assert.Equal(2, rows.Rows.Count);
                Assert.Equal(newer, rows.Rows[0]["warrantynum"]);
                Assert.Equal(older, rows.Rows[1]["warrantynum"]);
                Assert.Equal(new[] { "warrantynum", "无条形码", "产品型号", "报修天数", "报修原因" },
                    grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    Assert.True(rows.Columns.Contains(column.DataPropertyName), column.DataPropertyName);
                }
            }
        }

        [Fact]
        public void ListPagesByPageSizeAndDeleteTakesOnlyItsWarrantysItems()
        {
            Reset();
            // With pagesize 19, as the label expects, 19 rows plus the one added below make 20
            // records: 2 pages, one row on the second.
            for (int i = 0; i < WarrantyService.pagesize; i++)
            {
                Assert.True(new WarrantyService().AddWarranty(new WarrantyEntity { Warrantyno = "N" + i, Seeid = "S" }));
            }
            string last = Add("S", "2030-01-01");
            UCWarranty list = new UCWarranty();
            Call(list, "ShowWarrantyList");
            Assert.Equal(2, UCWarranty.allPages);
            Assert.Contains("共20条记录", Field<Label>(list, "lblPage").Text);
            // The warranty added last is listed first.
            Assert.Equal(last, ((DataTable)Field<DataGridView>(list, "dgvWarranty").DataSource).Rows[0]["WARRANTYNO"]);
            Call(list, "LllNextPageClick", null, EventArgs.Empty);
            Assert.Equal(2, WarrantyService.page);
            Assert.Single(((DataTable)Field<DataGridView>(list, "dgvWarranty").DataSource).Rows);

            foreach (string no in new[] { "N0", "N1" })
            {
                Assert.True(new AdditionalService().AddAdditional(new AdditionalEntity { WARRANTYNO = no, SAFETYPE = "车损险", SAFEMONEY = "100" }));
            }
            Assert.True(new WarrantyService().DelWarranty(Where("N0")));
            // Nothing is left to delete the second time, so the result is false.
            Assert.False(new WarrantyService().DelWarranty(Where("N0")));
            Assert.Empty(new AdditionalService().GetAdditionalList("N0").Rows);
            // Only the deleted warranty's items go; N1 keeps its own.
            Assert.Single(new AdditionalService().GetAdditionalList("N1").Rows);
        }
    }
}
