/*
 * Lists the customers that match the name filter stored in FormSalerecord.custnamewhere, and
 * passes the one the user clicks back through static fields on other forms. On load, the grid is
 * filled from CFService.GetCFs using that filter, and its columns are added by hand. Clicking a
 * data row copies values from the bound row into the static field chosen by FormSalerecord.flag,
 * clears the filter and closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.Forms.SeeCustomer;

namespace Com.TELMEBEX.Forms.Salerecord
{
	public partial class FormSameCustomers : Form
	{
		public FormSameCustomers()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		void FormSameCustomersLoad(object sender, EventArgs e)
		{
			ShowSameCustomers();
		}
		
		void ShowSameCustomers()
		{
			CFService cfservice = new CFService();
			dgvSameCustomers.Columns.Clear();
			// Automatic column generation is off, so only the columns added below appear.
			dgvSameCustomers.AutoGenerateColumns = false;
    		dgvSameCustomers.DataSource =  cfservice.GetCFs(FormSalerecord.custnamewhere);
    		cfservice = null;
    		ColumnService columnservice = new ColumnService();
    		WinControl.SetDataGridViewStyle(dgvSameCustomers);
    		WinControl.AddCheckBoxColumn("chk",dgvSameCustomers,"chk","",40,true);
    		WinControl.AddTextBoxColumn("序号",dgvSameCustomers,columnservice.GetColumnName("xuhao"),"tid",80,true,DataGridViewAutoSizeColumnMode.Fill);
    		WinControl.AddTextBoxColumn("客户名称",dgvSameCustomers,columnservice.GetColumnName("hm001"),"客户名称",80,true);
    		WinControl.AddTextBoxColumn("公司名称",dgvSameCustomers,columnservice.GetColumnName("hm005"),"公司名称",80,true);
    		WinControl.AddTextBoxColumn("公司电话",dgvSameCustomers,columnservice.GetColumnName("hm007"),"电话",80,true);
    		WinControl.AddTextBoxColumn("公司邮箱",dgvSameCustomers,columnservice.GetColumnName("hm009"),"电子邮箱",80,true);
    		columnservice = null;
		}
		
		void DgvSameCustomersCellClick(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;
			// A header click gives a RowIndex of -1. In that case nothing is copied and the filter
			// is kept, but the form still closes.
			if (e.RowIndex >= 0)
			{
				// The caller's flag decides which fields receive the row's values. An unmatched
				// flag copies nothing but still clears the filter.
				if (FormSalerecord.flag == "froalerecordeditwlgz"){
					FormSalerecord.seeid = ((DataRowView)dgv.Rows[e.RowIndex].DataBoundItem).Row["seeid"].ToString();
				}else if(FormSalerecord.flag == "contracts_search"){
					FormSeeCustomer.seeid1 = ((DataRowView)dgv.Rows[e.RowIndex].DataBoundItem).Row["id"].ToString();
					FormSeeCustomer.weight = ((DataRowView)dgv.Rows[e.RowIndex].DataBoundItem).Row["weight"].ToString();
					FormSeeCustomer.custtype = ((DataRowView)dgv.Rows[e.RowIndex].DataBoundItem).Row["custtype"].ToString();
					FormSeeCustomer.custlevel = ((DataRowView)dgv.Rows[e.RowIndex].DataBoundItem).Row["level1"].ToString();
				}else if(FormSalerecord.flag == "bonus_search_cust")
				{
					UCSeeCustomer.seeid = ((DataRowView)dgv.Rows[e.RowIndex].DataBoundItem).Row["id"].ToString();
				}
				FormSalerecord.custnamewhere = "";
			}
			this.Close();
		}
		
		void FormSameCustomersFormClosed(object sender, FormClosedEventArgs e)
		{
			// The result is OK on every close, whether or not a row was clicked.
			this.DialogResult = DialogResult.OK;
		}
	}
}
