/*
 * Records a customer visit. On load it fills the customer list, the type and level lists and the
 * default reminder dates. Picking a customer fills in its type, level and key-customer flag. On
 * Save it checks the visit text and any reminder, then adds a notice if the reminder is ticked,
 * updates the customer row and adds the visit record. The static seeid1 and
 * UCSeeCustomer.seeCustomerflag carry state across the form's handlers and other screens, and both
 * are reset when the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Notice;
using Com.TELMEBEX.AppCode.SeeCustomer;
using Com.TELMEBEX.AppCode.SysParam;


namespace Com.TELMEBEX.Forms.SeeCustomer
{
	public partial class FormSeeCustomer : Form
	{
		public static string custlevel="";
		public static string custtype="";
		public static string seeid="";
		
		public static string weight="";
		/// <summary>
		/// Holds cf01 of the customer picked in cmbCustom; when the flag is empty it becomes the
		/// Seeid of new notices and visits. Being static, it is shared by every open instance.
		/// </summary>
		public static string seeid1="";
		
		#region 构造方法
		public FormSeeCustomer()
		{
			
			InitializeComponent();
		}
		#endregion 构造方法
		
		#region 窗体载入
		protected void FormSeeCustomerLoad(object sender, EventArgs e)
		{
			CFService cfService = new CFService();
			// The members are set first: binding selects the first customer, and its handler reads
			// SelectedValue.
			cmbCustom.DisplayMember = "cf03";
			cmbCustom.ValueMember = "cf01";
			cmbCustom.DataSource = cfService.GetCFList("cf01,cf03", "");
			cfService=null;
			// Clears the selection that binding made, so the first customer can be picked too and
			// the Save check fails until a customer is chosen from the list.
			cmbCustom.SelectedIndex = -1;

            SysParamService sysParamService = new SysParamService();
            // A reminder date is set only when its flag parameter equals "是" and its step
            // parameter is numeric. For example, First = 3 and Last = 7 give a from-date of today
            // + 3 and a to-date of today + 10, so Last counts from the from-date.
            string LineIndates = sysParamService.GetParamInfo("paintcaption", " AND PARAMGROUP='indates' AND PARAMNAME='Line'");
            string FromIndates = sysParamService.GetParamInfo("paintcaption", " AND PARAMGROUP='indates' AND PARAMNAME='From'");
            string FirstStep1 = sysParamService.GetParamInfo("paintcaption", " AND PARAMGROUP='step1' AND PARAMNAME='First'");
            string LastStep1 = sysParamService.GetParamInfo("paintcaption", " AND PARAMGROUP='step1' AND PARAMNAME='Last'");
            sysParamService = null;
            if (LineIndates.Equals("是") && FirstStep1 != null && PubShare.IsNumeric(FirstStep1))
            {
                dtpFrom.Text = DateTime.Today.AddDays(Int32.Parse(FirstStep1)).ToString();
            }
            if (FromIndates.Equals("是") && LastStep1 != null && LastStep1.Length > 0 && PubShare.IsNumeric(LastStep1))
            {
                dtpTo.Text = DateTime.Today.AddDays(Int32.Parse(LastStep1) + Int32.Parse(FirstStep1)).ToString();
            }

            ColumnService columnService = new ColumnService();
			// The column value is a comma list; line breaks and double spaces are removed before
			// splitting, so "A,\r\n  B" yields "A" and "B", while single spaces stay.
			string[] strCustType=(columnService.GetColumnValue("CFCustType").Replace("\r\n", "")).Replace("  ","").Split(',');
			for (int i = 0; i < strCustType.Length; i++)
			{
				cmbCustType.Items.Add(strCustType[i]);
			}
			string[] strCustLevel=(columnService.GetColumnValue("CFCustLevel").Replace("\r\n", "")).Replace("  ","").Split(',');
			for (int i = 0; i < strCustLevel.Length; i++)
			{
				cmbCustLevel.Items.Add(strCustLevel[i]);
			}
			// A non-empty flag prefills the fields from the customer whose cf01 is UCCustomer.tid.
			if( UCSeeCustomer.seeCustomerflag != "")
			{
				GetCustInfo();
				UCSeeCustomer.seeCustomerflag = "";
			}
			columnService = null;
		}
		#endregion 窗体载入
		
		#region 获取客户信息
		/// <summary>
		/// Looks up one customer row by UCCustomer.tid and copies its fields into the controls; if
		/// no row is found, the controls keep their current values.
		/// </summary>
		private void GetCustInfo()
		{
			CFService cfService = new CFService();
			
			
			string where = "where cf01 ='" + SqlText(Com.TELMEBEX.Forms.Customer.UCCustomer.tid) + "'";
			DataTable dt = cfService.GetCFs(where);
			if(dt != null && dt.Rows.Count > 0)
			{
				cmbCustom.Text = dt.Rows[0]["cf03"].ToString();
				cmbCustType.Text = dt.Rows[0]["cf02"].ToString();
				cmbCustLevel.Text = dt.Rows[0]["cf03"].ToString();
				// cf13 holds a bool as text; only the exact string "True" ticks the box, and
				// "true", empty or any other value clears it.
				if(dt.Rows[0]["cf13"].ToString() ==bool.TrueString)
				{ chkWeight.Checked = true; }
				else {chkWeight.Checked = false;}
				
			}
			cfService =null;
		}
		#endregion 获取客户信息
		
		#region 保存
		/// <summary>
		/// Checks run in this order: a customer is selected, the visit text is non-empty and at
		/// most 120 characters after trimming, and, if a reminder is ticked, the reminder text is
		/// non-empty and at most 120 characters. Any failed check warns and returns before anything
		/// is written.
		/// </summary>
		protected void BtnSubmitClick(object sender, EventArgs e)
		{
			
			bool closeForm = false;
			if(cmbCustom.SelectedIndex >= 0 && cmbCustom.Text.Trim().Length > 0)
			{
				
				if( txtOtherthing.Text != null && txtOtherthing.Text.Trim().Length > 0 )
				{
					if(txtOtherthing.Text.Trim().Length > 120)
					{
						MessageBox.Show("其它事项内容太多，不能超过60个汉字！", "提示",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						return;
					}
					// Unchecked is 0, so both Checked and Indeterminate count as choosing a
					// reminder.
					if(chkSeeNotice.CheckState > 0 )//选择提醒
					{
						if(txtSeeContent.Text != null && txtSeeContent.Text.Trim().Length > 0)
						{
							if (txtSeeContent.Text.Trim().Length > 120)
							{
								MessageBox.Show("拜访提醒内容太多，不能超过60个汉字！", "提示",
	                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
								return;
							}
						}
						else
						{
							MessageBox.Show("拜访提醒已选择！请输入拜访提醒内容！", "提示",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
							return;
						}
						if (dtpFrom.Text.Trim().Length >=0 && dtpTo.Text.Trim().Length >=0 && txtSeeContent.Text.Length >0)
						{
							NoticeService service = new NoticeService();
							NoticeEntity notice = new NoticeEntity();
							// The key is the current time down to the millisecond as a 17-digit
							// string. The visit record takes its own key from a separate
							// DateTime.Now call.
							notice.Mainkey = DateTime.Now.ToString("yyyyMMddHHmmssfff");
							notice.Username = PubShare.UserName;
							notice.Memberid = PubShare.Memberid;
							notice.Noticecontent = this.txtSeeContent.Text;
							// The dates are stored as the pickers' short-format text, so their
							// form follows the machine's culture settings.
							notice.Begdate = this.dtpFrom.Text;
							notice.Enddate = this.dtpTo.Text;
							if(UCSeeCustomer.seeCustomerflag != "")
							{notice.Seeid =  CFService.cf_seeid;}
							else
							{notice.Seeid =  seeid1;}
							
							service.AddNotice(notice);
							notice = null;
							service =null;
							txtSeeContent.Text ="";
							dtpFrom.Text ="";
							dtpTo.Text ="";
							closeForm= true;
						}
						else
						{
							
							MessageBox.Show("日期及内容未填写，不能保存！", "提示",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
							return;
						}
						
					}
					else
					{
						closeForm = true;					
					}
					//修改客户信息
					string where = "";
					CFEntity cf = new CFEntity();
					CFService cfService = new CFService();
					if(UCSeeCustomer.seeCustomerflag != "")
					{
						where = "where cf01='" + SqlText(CFService.cf_seeid) +"'";
					}
					else
					{
						where = "where cf01='" + SqlText(seeid1) +"'";
					}
					// Writes "True" or "False", the same text the cf13 checks compare against.
					cf.Cf13 = chkWeight.Checked.ToString();
					cf.Cf02 = cmbCustType.Text;
					cf.Cf03 = cmbCustLevel.Text;
					// Only type, level and the key flag are set on the entity before the update,
					// filtered by the escaped cf01.
					cfService.UpdateCust(cf,where);
					
					SeeCustomerService sservice = new SeeCustomerService();
					SeeCustomerEntity seecustomer = new SeeCustomerEntity();
					seecustomer.Realname = PubShare.UserName;
					seecustomer.Mainkey = DateTime.Now.ToString("yyyyMMddHHmmssfff");
					seecustomer.Thing = this.txtOtherthing.Text;
					// Uses the culture-dependent default DateTime text.
					seecustomer.Seedate = DateTime.Now.ToString();
					if(UCSeeCustomer.seeCustomerflag != "")
					{
						seecustomer.Seeid = Com.TELMEBEX.Forms.Customer.UCCustomer.tab_seeid;
					}
					else
					{
						seecustomer.Seeid =  seeid1;
					}
					
					sservice.AddSeeCustomer(seecustomer);
					this.txtOtherthing.Text = "";
					seecustomer = null;
					sservice = null;

					MessageBox.Show("操作成功！", "提示",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

				}
				else
				{
					MessageBox.Show("拜访记录没有填写！", "提示",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return;
				}
				// closeForm is set on both the reminder and no-reminder paths, so a successful
				// save closes the form.
				if(closeForm!= false)
				{ Close(); }
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("请选择客户！", "提示",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
		}
		#endregion 保存
		
		#region 取消
		void BtnCancelClick(object sender, EventArgs e)
		{
			Close();
		}
		#endregion 取消
		
		#region FormClosed 窗口被关闭时发生。
		/// <summary>
		/// Clears the shared static state so the next opening starts with no chosen customer and no
		/// flag.
		/// </summary>
		void FormSeeCustomerFormClosed(object sender, FormClosedEventArgs e)
		{
			seeid1 = "";
			UCSeeCustomer.seeCustomerflag = "";
		}
		#endregion FormClosed 窗口被关闭时发生。
		
		/// <summary>
		/// Toggles ReadOnly instead of reading Checked; this stays in step because the box starts
		/// unchecked and the text box starts read-only.
		/// </summary>
		void ChkSeeNoticeCheckedChanged(object sender, EventArgs e)
		{
			if (this.txtSeeContent.ReadOnly == true)
			{
				this.txtSeeContent.ReadOnly = false;
			}
			else
			{
				this.txtSeeContent.ReadOnly = true;
			}
		}

		//下拉自动填充option
		void CmbCustomSelectedIndexChanged(object sender, EventArgs e)
		{
			CFService cfService = new CFService();
			
			// SelectedValue is the bound cf01. When SelectedIndex is -1 it is null and
			// Convert.ToString returns "", so seeid1 is cleared.
			seeid1 = Convert.ToString(cmbCustom.SelectedValue);
			DataTable dt = cfService.GetCFs("where cf01 ='"+ SqlText(seeid1) +"'");
			if(dt != null && dt.Rows.Count > 0)
			{
				
				cmbCustType.Text = dt.Rows[0]["cf02"].ToString();
				cmbCustLevel.Text = dt.Rows[0]["cf03"].ToString();
				if(dt.Rows[0]["cf13"].ToString() ==bool.TrueString)
				{ chkWeight.Checked = true; }
				else {chkWeight.Checked = false;}
			}
		}
		
		/// <summary>
		/// Doubles each single quote so the value stays inside a quoted SQL literal: O'Neil becomes
		/// O''Neil, and null becomes "".
		/// </summary>
		private static string SqlText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}
		
	}
}
