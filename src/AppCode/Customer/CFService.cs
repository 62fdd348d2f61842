/*
 * Manages customer records. Entered field values are mapped onto a CFEntity, phone and email are
 * validated, duplicates are checked according to a system parameter, and the record is added or
 * updated through the BusinessRule base by setting Function, JsonData and JsonCondition and then
 * calling ExecuteDatabase or SearchList. The static fields are shared by every instance:
 * GetAllFields loads dtColumn and the two select lists once, and the layout methods build WinForms
 * controls from dtColumn, so they draw nothing until GetAllFields has run. AddCFInfo stores the
 * new Cf01 in cf_seeid, which UpdateCFInfo and GetOtherthing then use as their key. Export
 * collects checkbox names from a panel, queries them through GetCFList and writes an .xls file
 * with GemBox.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;
using GemBox.ExcelLite;

using Com.Server.AppCode.Rule;
using Com.Server.AppCode.DataAccess;
using Com.Server.AppCode.Common;

using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Notice;
using Com.TELMEBEX.Forms.Customer;

#endregion

namespace Com.TELMEBEX.AppCode.Customer
{
	/// <summary>
	/// CFService 数据表CustomerInformation的相关操作类.
	/// </summary>
	public class CFService : BusinessRule
	{
		/// <summary>
		/// Page size that GetCFList applies only on a call where pageflag is 1.
		/// </summary>
		public static int pagesize = 18;
		/// <summary>
		/// One-shot switch: a caller sets it to 1, and the next GetCFList call applies
		/// WinControl.page and pagesize and then resets it to 0, so later queries are not paged
		/// unless it is set again.
		/// </summary>
		public static int pageflag = 0;
		/// <summary>
		/// Holds the Cf01 of the last record AddCFInfo inserted and is cleared before each insert.
		/// UpdateCFInfo matches hm001 against it and GetOtherthing matches puber against it, so it
		/// must identify the current record before either runs.
		/// </summary>
		public static string cf_seeid = "";
		/// <summary>
		/// Copied into CFEntity.Tid by ExecuteCFEntity. IsRepCustomer and UpdateCFInfo compare
		/// puber with it. It is read from PubShare.Puber once, when the class is first used.
		/// </summary>
		public static string cf_tid = PubShare.Puber;
		/// <summary>
		/// Column metadata loaded by GetAllFields. Its rows supply columnname, persionTgt,
		/// patchTgt, lookupenable, columnEnable, maxcarnum and searchenable to the layout methods.
		/// While it is null, those methods add no controls.
		/// </summary>
		public static DataTable dtColumn = null;
		/// <summary>
		/// Extra where-text that CustomerExporter passes to GetCFList in "importerdata" mode.
		/// </summary>
		public static string condition = "";
		/// <summary>
		/// Full select list built by GetAllFields. A non-empty value means it is already built, and
		/// the metadata is not loaded again.
		/// </summary>
		public static string sqldata_long = "";
		/// <summary>
		/// Short select list that GetCFList uses when vdata is empty. It stays empty until
		/// GetAllFields runs.
		/// </summary>
		public static string sqldata_short = "";
		/// <summary>
		/// Column count of the editor grid, chosen by BindControl: 2, or 3 when there are more than
		/// 20 metadata rows.
		/// </summary>
		public static int icol = 2;
		
		/// <summary>
		/// Copies each ColumnEntity into the CfNN property matching its hm column name; names not
		/// listed in the switch are ignored, and a repeated name overwrites the earlier value. A
		/// bad phone or email stops everything with a warning and returns false. A null or empty
		/// list returns false with no action. When no duplicate is found, act "add" inserts and act
		/// "modify" updates; any other act leaves the result false. On success a filled-in notice
		/// text is stored in NoticeService.noticeContent.
		/// </summary>
		public bool ExecuteCFEntity(List<ColumnEntity> listCF,string sOther,string act)
		{
			bool rtn = false;		
			
			if (listCF !=null && listCF.Count >0)
			{
				// Tid, Otherthing and Memberid are set before the mapping loop, so the entity
				// always carries the current owner and member even if the list has no matching
				// names.
				CFEntity cfEntity = new CFEntity();
				cfEntity.Tid = cf_tid;
				cfEntity.Otherthing = sOther;
				cfEntity.Memberid = PubShare.Memberid;
				for(int i=0;i<listCF.Count;i++)
				{
					switch(listCF[i].ColumnName)
					{
						case "hm001":
							cfEntity.Cf01 = listCF[i].ColumnValue;
							break;
						case "hm002":
							cfEntity.Cf02 = listCF[i].ColumnValue;
							break;
						case "hm005": 
							cfEntity.Cf03 = listCF[i].ColumnValue;
							break;
						case "hm007": 
							cfEntity.Cf04 = listCF[i].ColumnValue;
							break;
						case "hm008":
							// A null, empty or whitespace-only phone skips validation and is
							// stored as it is in the else branch.
							if ( listCF[i].ColumnValue != null && listCF[i].ColumnValue.Trim().Length >0)
							{
							
									// Accepts an optional three-digit prefix written as "(ddd)" or
									// "ddd-". After that it accepts either an 11-digit mobile
									// number beginning 13, 15 or 18 with a second digit from the
									// listed classes, or a landline of 0, then 2–3 digits, then
									// 7–8 digits. Example: "010-67959560" is tested as
									// "01067959560", which is 0 + "10" + 8 digits and matches the
									// landline branch.
									Regex regmobile =  new Regex(@"^((\(\d{3}\))|(\d{3}\-))?(13[0-9]\d{8}|15[0|9|1|2]\d{8}|18[7|9]\d{8}|18[0|5|6]\d{8}|18[2|3|4]\d{8}|0\d{2,3}\d{7,8})$");
			
									// Removes country-code prefixes in several spellings ("+86" or
									// "+086", followed by an ASCII hyphen, a space or a full-width
									// hyphen). The stripped text is written back into the list
									// item, so the stored value loses the prefix but keeps its
									// hyphens.
									string mobile = listCF[i].ColumnValue.Replace("+86-","").Replace("+86 ","").Replace("+86－","").Replace("+86－","").Replace("+086-","").Replace("+086－","");
							
									listCF[i].ColumnValue = mobile;
									// Hyphens are removed only from the local copy given to the
									// regex. "010-67959560" is therefore validated without hyphens
									// but stored with them.
									if ((mobile.IndexOf("-"))>=0)
									{
										mobile = mobile.Replace("-","");
									}
							
									if (regmobile.IsMatch(mobile))

									{
										cfEntity.Cf05 = listCF[i].ColumnValue;
									}
									else
									{
										// The display name of the column is looked up so that the
										// warning names the field. Returning here abandons the
										// whole entity, including the fields already mapped.
										ColumnService columnService = new ColumnService();
										string sColumnName = columnService.GetColumnName(listCF[i].ColumnName);
										MessageBox.Show(sColumnName+ " 数据格式不正确，" + sColumnName +  " 格式应该是：010-67959560 或者是 13911111111 或  港澳台电话 ，请更正！","我稻客IT服务台",MessageBoxButtons.OK,MessageBoxIcon.Warning);
										columnService = null;
										sColumnName = null;										
										return false;
									}
							}
							else
							{
								cfEntity.Cf05 = listCF[i].ColumnValue;
							}
							break;
						case "hm009": 
							if (listCF[i].ColumnValue != null && listCF[i].ColumnValue.Trim().Length >0)
							{
								Regex regemail = new Regex(@"^[-_.A-Za-z0-9]+@([-_A-Za-z0-9]+\.)+[A-Za-z0-9]{2,}$");
								if (regemail.IsMatch(listCF[i].ColumnValue))

								{
									cfEntity.Cf06 = listCF[i].ColumnValue;
								}
								else
								{
									ColumnService columnService = new ColumnService();
									string sColumnName = columnService.GetColumnName(listCF[i].ColumnName);
									MessageBox.Show(sColumnName+" 数据不符合邮箱格式，" + sColumnName +  " 格式应该是:user@domain，请更正！","我稻客IT服务台",MessageBoxButtons.OK,MessageBoxIcon.Warning);
									columnService = null;
									sColumnName = null;
									return false;

								}
							}
							else
							{
								cfEntity.Cf06 = listCF[i].ColumnValue;
							}
							break;
						case "hm010": 	
							cfEntity.Cf07 = listCF[i].ColumnValue;
							break;
						case "hm012": 
							cfEntity.Cf08 = listCF[i].ColumnValue;
							break;
						case "hm014": 
							cfEntity.Cf09 = listCF[i].ColumnValue;
							break;
						case "hm020": 
							cfEntity.Cf10 = listCF[i].ColumnValue;
							break;
						case "hm021": 
							cfEntity.Cf11 = listCF[i].ColumnValue;
							break;
						case "hm022": 
							cfEntity.Cf12 = listCF[i].ColumnValue;
							break;
						case "hm024":
							cfEntity.Cf13 = listCF[i].ColumnValue;
							break;
						case "hm025":
							cfEntity.Cf14 = listCF[i].ColumnValue;
							break;
						case "hm026":
							cfEntity.Cf15 = listCF[i].ColumnValue;
							break;
						case "hm027":
							cfEntity.Cf16 = listCF[i].ColumnValue;
							break;
						case "hm028":
							cfEntity.Cf17 = listCF[i].ColumnValue;
							break;
						case "hm029":
							cfEntity.Cf18 = listCF[i].ColumnValue;
							break;
						case "hm030":
							cfEntity.Cf19 = listCF[i].ColumnValue;
							break;
						case "hm031":
							cfEntity.Cf20 = listCF[i].ColumnValue;
							break;
						case "hm032":
							cfEntity.Cf21 = listCF[i].ColumnValue;
							break;
						case "hm033":
							cfEntity.Cf22 = listCF[i].ColumnValue;
							break;
						case "hm034":
							cfEntity.Cf23 = listCF[i].ColumnValue;
							break;
						case "hm035":
							cfEntity.Cf24 = listCF[i].ColumnValue;
							break;
						case "hm036":
							cfEntity.Cf25 = listCF[i].ColumnValue;
							break;
						case "hm037":
							cfEntity.Cf26 = listCF[i].ColumnValue;
							break;
						case "hm038":
							cfEntity.Cf27 = listCF[i].ColumnValue;
							break;
						case "hm039":
							cfEntity.Cf28 = listCF[i].ColumnValue;
							break;
						case "hm040":
							cfEntity.Cf29 = listCF[i].ColumnValue;
							break;
						case "hm041":
							cfEntity.Cf30 = listCF[i].ColumnValue;
							break;
						case "hm042":
							cfEntity.Cf31 = listCF[i].ColumnValue;
							break;
						case "hm043":
							cfEntity.Cf32 = listCF[i].ColumnValue;
							break;
						case "hm044":
							cfEntity.Cf33 = listCF[i].ColumnValue;
							break;
						case "hm045":
							cfEntity.Cf34 = listCF[i].ColumnValue;
							break;
						case "hm046":
							cfEntity.Cf35= listCF[i].ColumnValue;
							break;
						case "hm047":
							cfEntity.Cf36 = listCF[i].ColumnValue;
							break;
						case "hm048":
							cfEntity.Cf37 = listCF[i].ColumnValue;
							break;
						case "hm049":
							cfEntity.Cf38 = listCF[i].ColumnValue;
							break;
						case "hm050":
							cfEntity.Cf39 = listCF[i].ColumnValue;
							break;
						case "hm051":
							cfEntity.Cf40 = listCF[i].ColumnValue;
							break;
						case "hm052":
							cfEntity.Cf41 = listCF[i].ColumnValue;
							break;
						case "hm053":
							cfEntity.Cf42 = listCF[i].ColumnValue;
							break;
						case "hm054":
							cfEntity.Cf43 = listCF[i].ColumnValue;
							break;
						case "hm055":
							cfEntity.Cf44 = listCF[i].ColumnValue;
							break;
						case "hm056":
							cfEntity.Cf45 = listCF[i].ColumnValue;
							break;
						case "hm057":
							cfEntity.Cf46 = listCF[i].ColumnValue;
							break;
						case "hm058":
							cfEntity.Cf47 = listCF[i].ColumnValue;
							break;
						case "hm059":
							cfEntity.Cf48 = listCF[i].ColumnValue;
							break;
						case "hm060":
							cfEntity.Cf49 = listCF[i].ColumnValue;
							break;
						case "hm061":
							cfEntity.Cf50 = listCF[i].ColumnValue;
							break;
					}
				}
				// The duplicate check runs only after every field has been mapped and validated.
				// When it reports a duplicate, nothing is saved and the method returns false.
				if (!IsRepCustomer(cfEntity,act)) 
				{
					
					// cf24 is a tag placed in the notice only when Cf13 equals the "add" word. In
					// every other case Cf13 is overwritten with the "modify" word before saving.
					string cf24 = "";
					if (cfEntity.Cf13.ToLower().Equals("添加"))
					{
						cf24 = "[添加]";
					}		
					else
					{
						cfEntity.Cf13 = "修改";
					}
					
					// Only the exact strings "add" and "modify" lead to a save.
					if (act.Equals("add"))
					{
						rtn = AddCFInfo(cfEntity);
					}		
					else
					{
						if (act.Equals("modify"))
						{
							rtn = UpdateCFInfo(cfEntity);
						}			
					}
					
					if (rtn)
					{
						// Fills the AddRecord message template with {0} Cf01, {1} the current time
						// as yyyy-MM-dd HH:mm, {2} the add tag (empty if none) and {3} Cf02.
						string noticeContext = PubShare.GetMessageFromXml("AddRecord");
						noticeContext =string.Format(noticeContext,cfEntity.Cf01,DateTime.Now.ToString("yyyy-MM-dd HH:mm"),cf24,cfEntity.Cf02);
						NoticeService.noticeContent = noticeContext;
					}
					
				}	
				else
				{
					
					// Parameter C21 only changes the wording of the duplicate warning. "0" inserts
					// the "cannot" word, "1" inserts nothing, and any other value is inserted as
					// it is.
					SysParamService sysParamService = new SysParamService();            
					string isrepeatCust =  sysParamService.GetParamInfo("paintcaption"," AND PARAMCODE='POST_CUST_PARAMSET_TABLE' AND PARAMNAME='C21'");

					sysParamService = null;
					if (isrepeatCust.Equals("0"))
					{
						isrepeatCust = "不可以";
					}
					if (isrepeatCust.Equals("1"))
					{
						isrepeatCust = "";
					}
					
					MessageBox.Show("该客户已经存在于你所在的部门中，" +  isrepeatCust +  "重复转入或添加！","我稻客IT服务台",MessageBoxButtons.OK,MessageBoxIcon.Warning);					
	
				}
				cfEntity = null;
			}
			return rtn;
		}

		
		/// <summary>
		/// Parameter C20 selects the duplicate rule. "0" never reports a duplicate. "1" matches
		/// hm001 against Cf01. "2" requires every non-empty field among hm007, hm008 and hm009 to
		/// match at the same time. Any other value, including empty, leaves rtn true and blocks the
		/// save. For "modify", rows whose puber equals the entity's Tid are excluded, so the record
		/// being edited is not counted as its own duplicate.
		/// </summary>
		private bool IsRepCustomer( CFEntity cfEntity,string act)
		{
			bool rtn = true;
			SysParamService sysParamService = new SysParamService();            
			string isrepeat =  sysParamService.GetParamInfo("paintcaption"," AND PARAMCODE='POST_CUST_PARAMSET_TABLE' AND PARAMNAME='C20'");
			sysParamService = null;
			
			
			string condition = "";
			DataTable dataSet = new DataTable();
			switch(isrepeat)
			{
				case "0":
					rtn = false;
					break;
				case "1":
					// Quotes are escaped before formatting. For example, Cf01 "O'Brien" becomes "
					// and hm001 = 'O''Brien'".
					condition = string.Format(" and hm001 = '{0}'", SqlValue(cfEntity.Cf01));
					if (act.Equals("modify"))
					{
						condition = string.Format(" and hm001 = '{0}' and puber <> '{1}'", SqlValue(cfEntity.Cf01),SqlValue(cfEntity.Tid));
					}
					dataSet = this.GetCFList("hm001",condition);
					// Any returned row counts as a duplicate; a null table counts as no duplicate.
					rtn = (dataSet!=null && dataSet.Rows.Count > 0);
					break;
				case "2":
					// Each present field is prepended to condition. With Cf04 "A" and Cf05 "B" the
					// text becomes " and hm008 = 'B'  and hm007 = 'A' ", so both must match. If
					// all three fields are empty, no field filter is sent at all.
					condition = "";

					if (cfEntity.Cf04 != null && cfEntity.Cf04.Length >0)
					{
						condition = string.Format(" and hm007 = '{0}' {1}" ,SqlValue(cfEntity.Cf04),condition);
					}
					
					if (cfEntity.Cf05 != null && cfEntity.Cf05.Length >0)
					{
						condition =  string.Format(" and hm008 = '{0}' {1}" ,SqlValue(cfEntity.Cf05),condition);
					}
					if (cfEntity.Cf06 != null && cfEntity.Cf06.Length >0)
					{
						condition =  string.Format(" and hm009 = '{0}' {1}" ,SqlValue(cfEntity.Cf06),condition);
					}
					if (act.Equals("modify"))
					{
						// The owner exclusion is put in front of the field filters, so for
						// "modify" it applies to both the rule "1" query shape and this one.
						condition = string.Format(" and puber <> '{0}' " ,SqlValue(cfEntity.Tid)) + condition;
					}
					if (condition.IndexOf("008")>= 0)
					{
						dataSet = this.GetCFList("hm007" ,condition);
						rtn = (dataSet!=null && dataSet.Rows.Count > 0);
					}
					else
					{
						dataSet = this.GetCFList("hm007",condition);
						rtn = (dataSet!=null && dataSet.Rows.Count > 0);
					}
					break;
			
			}
			dataSet = null;
			return rtn;
		}

		/// <summary>
		/// 转义SQL文本中的单引号
		/// </summary>
		private static string SqlValue(string value)
		{
			// Doubles single quotes so the value can sit inside a quoted SQL literal. null stays
			// null, and string.Format then renders it as empty text.
			return value == null ? null : value.Replace("'", "''");
		}
	
		/// <summary>
		/// 取得数据列表.
		/// </summary>
		/// <returns>客户数据列表</returns>
		public DataTable GetCFList(string vdata,string vwhere)
		{
			// Sends Function "GetCFList" with vdata and vwhere wrapped unquoted as {data:...} and
			// {condition: ...}. An empty vdata falls back to sqldata_short. Both arguments must be
			// non-null because their Length is read. After SearchList, BusinessRule.RecordCount is
			// copied into WinControl.recordCount so the pager shows the latest count.
			this.Function = "GetCFList";
			
			if (vwhere.Length <=0)
			{
				vwhere = "";
			}
			if (vdata.Length <= 0)
			{
				vdata = sqldata_short;
			}
			this.JsonData = "{data:" +  vdata  + "}";		
			this.JsonCondition = "{condition:" +  string.Format(" {0} ",vwhere) + "}";

			// When the flag is not set, Page and PageSize are left as they already are on this
			// instance.
			if (pageflag == 1)
			{
				this.Page = WinControl.page;
				this.PageSize= CFService.pagesize;				
				pageflag = 0;
			}
			DataTable dataSet =  base.SearchList();
			
			WinControl.recordCount = BusinessRule.RecordCount;
			return dataSet;
		}
		
		/// <summary>
		/// 取得所有的字段名称
		/// </summary>
		/// <returns>字段列表</returns>
		public string GetAllFields()
		{
			
			// Builds both select lists from the column metadata on the first call and caches them
			// in static fields. Later calls return sqldata_long without another database read.
			// Both lists start with the tid, mid and gt aliases. The long list adds seeid and
			// every metadata column. The short list adds the postcode column and the first five
			// metadata columns; for example, with rows c1..c7 it ends ",c1,c2,c3,c4,c5".
			if (sqldata_long.Length <= 0)
			{
				//取得字段
				ColumnService columnService = new ColumnService();
				dtColumn = columnService.GetColumnList("");
			
				sqldata_long = "puber as tid,memberid as mid,Convert(nvarchar(15),gettime,21) as gt,seeid";
				sqldata_short = "puber as tid,memberid as mid,Convert(nvarchar(15),gettime,21) as gt,hm003 as [邮政编码]";
			
				if (dtColumn!=null && dtColumn.Rows.Count>0)
				{
					for(int i=0;i<dtColumn.Rows.Count;i++)
					{
						sqldata_long = sqldata_long + ","+ dtColumn.Rows[i]["columnname"].ToString();
						string columnname = dtColumn.Rows[i]["columnname"].ToString();
						if (i < 5)
						{
							sqldata_short = sqldata_short + ","+ columnname;						
						}
					}
				}
				if (sqldata_short.IndexOf("gettime") < 0)
				{
					sqldata_short = sqldata_short + ",gettime";
				}
				if (sqldata_short.IndexOf("memberid") < 0)
				{
					sqldata_short = sqldata_short + ",memberid";
				}				
				return sqldata_long;
			}
			else
			{
				return sqldata_long;
			}			
		}
	
		/// <summary>
		/// 增加客户信息.
		/// </summary>
		/// <param name="cfEntity">CFEntity</param>
		/// <returns>bool</returns>
		private bool AddCFInfo(CFEntity cfEntity)
		{
			// Sets Seeid to the date string + user name + "_" + member id, serializes the whole
			// entity as JsonData, and runs Function "AddOrder" with a condition pairing memberid
			// and hm001 = Seeid. cf_seeid is cleared first and set to Cf01 only on a positive
			// result, so a failed insert leaves it empty.
			this.Function  = "AddOrder";	
			cfEntity.Memberid = PubShare.Memberid;
			cfEntity.Seeid = PubShare.GetDateString() +   PubShare.UserName + "_" + PubShare.Memberid;
			this.JsonData =  base.ObjectToJson(cfEntity);
			this.JsonCondition  = "{condition:'" + string.Format(" memberid = '{0}' and hm001 = '{1}' ",SqlValue(PubShare.Memberid),SqlValue(cfEntity.Seeid)) + "'}";

			int rtn = this.ExecuteDatabase();
			cf_seeid = "";
			if (rtn >0)
			{
				cf_seeid = cfEntity.Cf01;
			}
			return( rtn >0 );
		}
		
		
		/// <summary>
		/// 修改客户信息.
		/// </summary>
		/// <param name="cfEntity">CFEntity</param>
		/// <returns>bool</returns>
		private bool UpdateCFInfo(CFEntity cfEntity)
		{
			// Updates the row whose puber is the entity's Tid and whose hm001 is cf_seeid, so
			// cf_seeid must already point at the record. Removing "Cf24" from the serialized JSON
			// text strips that token wherever it appears. Memberid is reset to the current member
			// before serializing.
			this.Function = "UpdateCF";			
			cfEntity.Memberid = PubShare.Memberid;			
		
			this.JsonData = this.ObjectToJson(cfEntity).Replace("Cf24","");
			this.JsonCondition = "{condition : '" + string.Format(" puber = '{0}' and hm001 = '{1}' ",SqlValue(cfEntity.Tid),SqlValue(cf_seeid)) + "'}";
			//更新操作			
			int rtn = this.ExecuteDatabase();
			return (rtn > 0);
		}
		
		/// <summary>
		/// 删除选定记录
		/// </summary>
		/// <param name="seeid">客户编号</param>
		/// <returns>删除结果</returns>
		public bool deleteCustomer(string seeid)
		{
			// Deletes by hm001 alone and returns true on a positive affected count. JsonData is
			// given the same text as the condition.
			this.Function = "deleteCustomer";
			this.JsonCondition  = "{condition:'" + string.Format(" hm001 = '{0}' ",SqlValue(seeid)) + "'}";

			
			//设定标值
			this.JsonData = this.JsonCondition;
			
			int rtn = this.ExecuteDatabase();
			
			
			return (rtn >0);
		}
		
		/// <summary>
		/// 删除选定记录
		/// </summary>
		/// <param name="seeids">客户编号列表</param>
		/// <returns>删除结果</returns>
		public bool deleteCustomerList(string seeids)
		{
			// seeids is placed inside a single pair of quotes, so several ids must arrive already
			// joined. Example: "A1','A2" gives " hm001 in  ('A1','A2') ". JsonData carries the
			// current member id.
			this.Function = "deleteCustomerList";
			
			//设定where的条件
			string sIdvalue = " ('" + seeids + "') " ;
			this.JsonCondition  = "{condition:'" + string.Format(" hm001 in {0} ",sIdvalue) + "'}";
	
			this.JsonData = "{data:'" +  string.Format(" memberid ='{0}'",PubShare.Memberid) + "'}";
			
			int rtn = this.ExecuteDatabase();
			
			return (rtn >0);
		}
		
		/// <summary>
		/// 返回初始化值
		/// </summary>
		private string GetDefaultValue(DataTable initData,string mField)
		{
			// Returns the first row's value for the column named mField, with every "#@#" marker
			// removed. It returns empty when the name is blank, the table is null or has no rows,
			// or no column has that exact, case-sensitive name.
			string rtn = "";
			if (mField != null && mField.Length >0)
			{
				if (initData != null && initData.Rows.Count>0)
				{
					for(int j=0;j<initData.Columns.Count;j++)
					{
						if (initData.Columns[j].ColumnName.Equals(mField))
						{
							rtn = initData.Rows[0][mField].ToString();
							rtn = rtn.Replace("#@#","");
							break;
						}
					}
				}
			}
			return rtn;
		}

		/// <summary>
		/// 取得[跟踪进程]
		/// </summary>
		/// <returns>跟踪进程</returns>
		public string GetOtherthing()
		{
			// Reads otherthing from g_crmnote for the puber held in cf_seeid, so the result
			// follows whichever record cf_seeid currently names.
			return base.GetInfo("otherthing", "g_crmnote",string.Format(" and puber = '{0}' ",SqlValue(CFService.cf_seeid)));
		}

		/// <summary>
		/// 取得客户的支持栏位
		/// </summary>
		/// <returns>栏位值</returns>
		public string GetCustField(string valueField,string condition)
		{
			// The condition is passed to GetInfo on postcustomer unchanged, so the caller supplies
			// any leading "and" and any quote escaping.
			return base.GetInfo(valueField, "postcustomer", condition);
		}
		
		/// <summary>
		/// 绑定控件属性
		/// </summary>
		public int ShowExplorerControl(Panel frmPanel)
		{
			// Clears the panel and adds one checkbox panel per metadata row, in groups of five.
			// Every fifth row starts a new group and resets _topPoint to 30; the other rows add
			// 100. _leftPoint is 15 + 30 × group. The checkbox flag comes from columnEnable equal
			// to "true", ignoring case. Example: seven rows give group 0 (left 15) for rows 0–4
			// and group 1 (left 45) for rows 5–6, and the method returns 90. With no rows it
			// returns 60.
			frmPanel.Controls.Clear();
			int _leftPoint = 15;
			int _topPoint;
			_topPoint = 30;
			if (dtColumn != null)
			{
				// This local icol hides the static field of the same name, so the column count
				// used by BindControl is not changed here.
				int icol = -1;
				int i_col = 5;
				
				for(int i=0;i<dtColumn.Rows.Count;i++)
				{					
					if (i % i_col == 0)
					{
						icol = icol + 1;
						_topPoint = 30;
					}
					else
					{
						_topPoint = _topPoint + 100;
					}
					_leftPoint = 15 + icol * 30;					
					
					string dataSour = dtColumn.Rows[i]["columnname"].ToString();
					string columnCaption = dtColumn.Rows[i]["persionTgt"].ToString();
					string columnType = dtColumn.Rows[i]["columnEnable"].ToString();
				
					bool isVisible= (columnType.ToLower().Equals("true"));
					
					WinControl.SetControl_Panel(frmPanel,WinControl.SetControl_Panel("panele_" + i.ToString(),WinControl.SetControl_CheckBox(columnCaption,dataSour,isVisible,4,9),100,0,_topPoint,_leftPoint));			
				}
				
			}
			return _leftPoint + 45;
		}

		/// <summary>
		/// 绑定控件属性
		/// </summary>
		public int ShowCustomerInfo(Panel panelTitle,Panel panelValue, DataTable initData,bool titleEnable)
		{
			// Clears both panels and adds, for each metadata row, a value label holding the
			// record's value from initData, plus a title label when titleEnable is set. _leftPoint
			// is 5 + 22 × i, and the return value is the last one + 27. Example: three rows return
			// 5 + 44 + 27 = 76; no rows return 32.
			int _topPoint = 3;
			int _leftPoint = 5;
			panelValue.Controls.Clear();
			panelTitle.Controls.Clear();
			ColumnService columnService = new ColumnService();
			if (dtColumn != null)
			{
				for(int i=0;i<dtColumn.Rows.Count;i++)
				{					
					string dataSour = dtColumn.Rows[i]["columnname"].ToString();
					string dataColumn = dtColumn.Rows[i]["patchTgt"].ToString();
					string columnCaption = dtColumn.Rows[i]["persionTgt"].ToString();
					string columnType = dtColumn.Rows[i]["lookupenable"].ToString();
					
					string defaultValue = "";
					if (initData !=null && initData.Rows.Count>0)
					{
						defaultValue = GetDefaultValue(initData,dataSour);
						// The whole value is lowercased before "true"/"false" are turned into
						// yes/no words, so other text such as "ABC" is also shown as "abc".
						defaultValue = defaultValue.ToLower().Replace("true","是").Replace("false","否");
					}
					_leftPoint = 5 + i* 22;
					if (titleEnable)
					{
						panelTitle.Controls.Add(WinControl.SetControl_Label("labele_" + i.ToString(),dataSour + "：",ContentAlignment.MiddleRight,Color.SteelBlue,70,22,_topPoint,_leftPoint));
					}					
					
					panelValue.Controls.Add(WinControl.SetControl_Label("valuee_" + i.ToString(),defaultValue,ContentAlignment.MiddleLeft,Color.Black,145,22,_topPoint,_leftPoint));		
				}
				
			}
			columnService = null;
			_leftPoint = _leftPoint + 27;
			return _leftPoint;
		}

		
		/// <summary>
		/// 绑定控件属性
		/// </summary>
		public int BindControl(GroupBox frmGroupBox, DataTable initData)
		{
			// Lays out one editor per metadata row in a grid of icol columns. leftConst is the
			// horizontal slot (10, 270 or 530) and leftPoint is the grid row, placed at other_y =
			// 20 + 30 × row. The editor type depends on the row: a combo box, checkbox, date
			// picker, time picker or text box. Fields wider than 125 (from maxcarnum) take extra
			// room according to the slot rules below.
			int leftPoint = 0;
			int topPoint = 0;
			int leftConst = 10;		
			int other_y = 20;
			ColumnService objColumnService = new ColumnService();
			if (dtColumn != null)
			{
				//取得多少列
				icol = 2;
				if (dtColumn.Rows.Count>20)
				{
					icol = 3;
				}
				
				topPoint = dtColumn.Rows.Count ;
				
				for(int i=0;i<dtColumn.Rows.Count;i++)
				{										
				
					string dataSour = dtColumn.Rows[i]["columnname"].ToString();
					string dataColumn = dtColumn.Rows[i]["patchTgt"].ToString();
					string columnCaption = dtColumn.Rows[i]["persionTgt"].ToString();
					string columnType = dtColumn.Rows[i]["lookupenable"].ToString();
					string maxWidth = dtColumn.Rows[i]["maxcarnum"].ToString();
					string lookUpDisplayTyp = "";
					string defaultValue = "";
					if (initData !=null && initData.Rows.Count>0)
					{
						defaultValue = GetDefaultValue(initData,dataSour);
					}			
					// An empty maxcarnum means 125; non-numeric text makes int.Parse throw.
					int iMaxlength = 125;
					if (maxWidth.Length >0)
					{
						iMaxlength = int.Parse(maxWidth);
					}
					
					// A wide field that would land in the last slot of a row is moved to slot 10
					// of a new row before it is placed.
					if (iMaxlength > 125 && ((leftConst == 270 && icol == 2) || (leftConst == 530 && icol == 3)))
					{
						leftConst = 10;
						leftPoint = leftPoint + 1;
					}
				
					// In two-column mode the slot is shifted by 16 only for placement and shifted
					// back after it, so the slot tests below still compare against 10 and 270.
					if (icol == 2)
					{
						leftConst = leftConst + 16;
					}
					//计算高度
					
					other_y = 20 + leftPoint * 30;
					
					// A patchTgt containing "ComboBox" or "Combobox" becomes the combo's item
					// source, with the stored value as its selection. lookupenable "LookUpEdit"
					// adds "value" to the label text.
					if (dataColumn.IndexOf("ComboBox") >= 0 || dataColumn.IndexOf("Combobox") >= 0)
					{
						if (columnType.Equals("LookUpEdit"))
						{
							lookUpDisplayTyp = "value";
						}
						
						WinControl.SetControl_GroupBox(frmGroupBox,WinControl.SetControl_Panel("panelk_" + i.ToString(),WinControl.SetControl_Label("labelk_" + i.ToString(),dataSour + lookUpDisplayTyp + "："),WinControl.SetControl_ComboBox(columnCaption ?? "",dataColumn,defaultValue),220,0,leftConst,other_y));
					}
					else if (dataSour.IndexOf("chk") >= 0)
					{
						bool isCheck = (dataColumn.IndexOf("CheckBox") >= 0);
						
						if (defaultValue.Length >0)
						{
							isCheck = (defaultValue.ToLower().Equals("是"));
						}
						WinControl.SetControl_GroupBox(frmGroupBox,WinControl.SetControl_Panel("panelk_" + i.ToString(),WinControl.SetControl_Label("labelk_" + i.ToString(),""),WinControl.SetControl_CheckBox(columnCaption ?? "",dataSour,isCheck),220,0,leftConst,other_y));
					}
					else if (dataSour.IndexOf("date") >= 0 && columnType.Equals("DateEdit"))
					{
						// An empty value defaults to today. Otherwise the value is parsed and
						// reformatted, so text that cannot be parsed throws FormatException.
						if (defaultValue.Length <= 0)
						{
							defaultValue = DateTime.Now.ToString("yyyy-MM-dd");
						}
						else
						{
							defaultValue = DateTime.Parse(defaultValue).ToString("yyyy-MM-dd");
						}
						WinControl.SetControl_GroupBox(frmGroupBox,WinControl.SetControl_Panel("panelk_" + i.ToString(),WinControl.SetControl_Label("labelk_" + i.ToString(),dataSour + lookUpDisplayTyp + "："),WinControl.SetControl_DateTimePicker(columnCaption ?? "","yyyy-MM-dd",defaultValue),220,0,leftConst,other_y));
					}
					else if (columnCaption.IndexOf("time") >= 0 && columnType.Equals("TimeEdit"))
					{
						if (defaultValue.Length <= 0)
						{
							defaultValue = DateTime.Now.ToString("HH:mm");
						}
						else
						{
							defaultValue = DateTime.Parse(defaultValue).ToString("HH:mm");
						}
						WinControl.SetControl_GroupBox(frmGroupBox,WinControl.SetControl_Panel("panelk_" + i.ToString(),WinControl.SetControl_Label("labelk_" + i.ToString(),dataSour + lookUpDisplayTyp + "："),WinControl.SetControl_DateTimePicker(columnCaption ?? "","HH:mm",defaultValue),220,0,leftConst,other_y));
					}
					else
					{
						// MemoEdit adds a memo tag to the label. A stored value replaces the
						// patchTgt text as the box's initial content. The panel width is maxcarnum
						// + 100.
						if (columnType.Equals("MemoEdit"))
						{
							lookUpDisplayTyp = "(备注)";
						}
						if (defaultValue.Length > 0)
						{
							dataColumn = defaultValue;
						}
						WinControl.SetControl_GroupBox(frmGroupBox,WinControl.SetControl_Panel("panelk_" + i.ToString(),WinControl.SetControl_Label("labelk_" + i.ToString(),dataSour + lookUpDisplayTyp + "："),WinControl.SetControl_TextBox(columnCaption ?? "",dataColumn,iMaxlength),iMaxlength + 100,0,leftConst,other_y));
					}			
	
					if (icol == 2)
					{
						leftConst = leftConst - 16;
					}

					// Moves to the next slot. From 270, three-column mode goes to 530, but a wide
					// field or two-column mode wraps to slot 10 of a new row. From 10 the next
					// slot is 270, but a wide field moves on to a new row in two-column mode or to
					// slot 530 in three-column mode. Any other slot wraps to 10 on a new row.
					// Trace for three narrow fields with two columns: row 0 slots 10 and 270, then
					// row 1 slot 10.
					if (leftConst == 270)
					{
						if (icol == 3)
						{
							leftConst = 530;
						}
						if (iMaxlength > 125 || icol == 2)
						{
							leftPoint = leftPoint + 1;
							leftConst = 10;
						}
					}
					else
					{
						if (leftConst == 10)
						{
							leftConst = 270;
							if (iMaxlength > 125)
							{
								leftConst = 10;
								if (icol == 2)
								{
									leftPoint = leftPoint + 1;
								}
								if (icol == 3)
								{
									leftConst = 530;
								}
							}
						}
						else
						{
							leftConst = 10;
							leftPoint = leftPoint + 1;
							
						}
					}
				}
				// Each row gets 45 pixels of height, applied only above 452. Ten rows (450) keep
				// the existing height; eleven rows set it to 495.
				int frmHeight = leftPoint * 45;
				if (frmHeight > 452)
				{
					frmGroupBox.Height = frmHeight;
				}
			}
			if (icol == 3 && leftConst  != 530)
			{
				leftPoint = leftPoint + 1;
			}
			objColumnService = null;
			// Returns other_y of the last field placed. It is 20 when dtColumn is null or empty.
			return other_y;
		}
		
		/// <summary>
		/// 绑定控件属性
		/// </summary>
		public int BindSearchControl(Panel frmPanel)
		{
			// Adds one search field per metadata row whose searchenable is 'True', stacked at top
			// 15 + 30 × i and left 5. Each panel is maxcarnum + 100 wide, or 400 when maxcarnum is
			// empty. Returns the last top + 45, which is 60 when there is no metadata or no
			// searchable row.
			int leftPoint = 5;
			int topPoint = 15;
			ColumnService objColumnService = new ColumnService();
			if (dtColumn!=null && dtColumn.Rows.Count>0)
			{				
				DataRow[] dataRow = dtColumn.Select("searchenable='True'");
				if (dataRow!=null)
				{					
					for(int i=0;i<dataRow.Length;i++)
					{										
						string dataSour = dataRow[i]["columnname"].ToString();
						string dataColumn = dataRow[i]["patchTgt"].ToString();
						string columnCaption = dataRow[i]["persionTgt"].ToString();
						string maxWidth = dataRow[i]["maxcarnum"].ToString();
						string columnType = dataRow[i]["lookupenable"].ToString();
						
						int iMaxlength = 300;
						if (maxWidth.Length >0)
						{
							iMaxlength = int.Parse(maxWidth);
						}
						topPoint = 15 + i * 30;
						// When persionTgt equals "LookUpEdit", the combo items come from a new
						// CFService query of patchTgt where lookupform is 'LookUpEdit'. The items
						// are joined with a leading comma, so the list text starts with ",". That
						// query also updates WinControl.recordCount and uses up pageflag if it was
						// set.
						if (columnCaption.Equals("LookUpEdit"))
						{
							CFService cfService = new CFService();
							string vdata = "patchTgt";
							string vwhere = " and lookupform = 'LookUpEdit' ";
							DataTable dtLook = cfService.GetCFList(vdata,vwhere);
							cfService = null;
							string comboxValue = "";
							for(int j=0;j<dtLook.Rows.Count;j++)
							{
								comboxValue = comboxValue  + "," +  dtLook.Rows[j]["patchTgt"].ToString();
							}
							WinControl.SetControl_Panel(frmPanel,WinControl.SetControl_Panel("panels_" + i.ToString(),WinControl.SetControl_Label("labels_" + i.ToString(),dataSour + "："),WinControl.SetControl_ComboBox(columnCaption ?? "",comboxValue,""),iMaxlength + 100,0,leftPoint,topPoint));
						}
						else if (dataColumn.IndexOf("ComboBox") >= 0 || dataColumn.IndexOf("Combobox") >= 0)
						{
							WinControl.SetControl_Panel(frmPanel,WinControl.SetControl_Panel("panels_" + i.ToString(),WinControl.SetControl_Label("labels_" + i.ToString(),dataSour + "："),WinControl.SetControl_ComboBox(columnCaption ?? "",dataColumn,""),iMaxlength + 100,0,leftPoint,topPoint));
						}
						else if (dataSour.IndexOf("CheckBox") >= 0)
						{
							WinControl.SetControl_Panel(frmPanel,WinControl.SetControl_Panel("panels_" + i.ToString(),WinControl.SetControl_Label("labels_" + i.ToString(),""),WinControl.SetControl_CheckBox(columnCaption ?? "",dataSour,false),iMaxlength + 100,0,leftPoint,topPoint));
						}
						else
						{
							WinControl.SetControl_Panel(frmPanel,WinControl.SetControl_Panel("panels_" + i.ToString(),WinControl.SetControl_Label("labels_" + i.ToString(),dataSour + "："),WinControl.SetControl_TextBox(columnCaption ?? "","",iMaxlength),iMaxlength + 100,0,leftPoint,topPoint));
						}
				
					}
				}
				dataRow = null;
			}
			objColumnService = null;
			topPoint = topPoint + 45;
			return topPoint;
		}
		/// <summary>
		/// 取得数据列表.
		/// </summary>
		/// <returns>客户数据列表</returns>
		public DataTable GetNeedCFList(string vdata,string vwhere)
		{
			// Builds the same request shape as GetCFList under Function "GetNeedCFList", with "*"
			// as the default field list. It applies no paging and does not update
			// WinControl.recordCount.
			this.Function = "GetNeedCFList";
			
			if (vwhere.Length <=0)
			{
				vwhere = "";
			}
			if (vdata.Length <= 0)
			{
				vdata = "*";
			}
			this.JsonData = "{data:" +  vdata  + "}";		
			this.JsonCondition = "{condition:" +  string.Format(" {0} ",vwhere) + "}";
			
			return base.SearchList();
		}

		/// <summary>
		/// 取得客户数量
		/// </summary>
		/// <returns>客户数量</returns>
		public string GetCounts(string vwhere)
		{
			// Counts hm001 in postcustomer for the current member. vwhere is appended unchanged
			// after the member filter, so a non-empty value must begin with "and". When GetInfo
			// returns null or empty, the method returns the please-wait text instead of a number,
			// and callers must allow for that.
			string sTable = "postcustomer";
			string sCondition = string.Format(" and memberid = '{0}' {1} ", SqlValue(PubShare.Memberid), vwhere);
		
			string counts  = base.GetInfo("count(hm001)", sTable, sCondition);
			
			if (counts != null && counts.Length >0)
			{
				return counts;
			}
			else
			{
				return "请稍等，计算中...";
			}
		}
		
		/// <summary>
		/// 取得客户列表
		/// </summary>
		/// <returns>客户列表</returns>
		public DataTable GetCFs(string vwhere)
		{
			// Sets only Function and JsonCondition; JsonData is not set here.
			this.Function = "GetCustList";
			
			//设定条件
			this.JsonCondition = "{condition:'" + vwhere + "'}";
			
			return base.SearchList();
		}

		/// <summary>
		/// 选择导出数据.
		/// </summary>
		public void CustomerExporter(Panel frmPanel,string sFileName)
		{
			// Walks each child Panel of frmPanel and takes the first CheckBox inside it. In
			// "defaultfield" mode every checkbox name is collected; in "allfield" and
			// "importerdata" modes only checked ones are. Names are joined as "{prev} {name},", so
			// hm001 then hm002 gives " hm001, hm002," before the trailing comma is trimmed.
			string sColumnName = "";
			foreach(Control control in frmPanel.Controls)
			{
				if (control is Panel)
				{
					Panel panel = (control as Panel);

					foreach(Control ctrl in panel.Controls)
					{
						// The type-name test picks the first CheckBox control in each inner panel,
						// and the break stops the search after it, so further checkboxes in that
						// panel are ignored.
						if (ctrl.GetType().Name == "CheckBox")
						{
							if (ctrl is System.Windows.Forms.CheckBox)
							{
								System.Windows.Forms.CheckBox checkBox = (ctrl as System.Windows.Forms.CheckBox);
								if (FormExplorer.exportMode == "defaultfield")
								{
									sColumnName = string.Format("{0} {1},",sColumnName, checkBox.Name);

								}
								else if (FormExplorer.exportMode == "allfield" || FormExplorer.exportMode == "importerdata")
								{
									if (checkBox.Checked)
									{
										sColumnName = string.Format("{0} {1},",sColumnName, checkBox.Name);
									}
								}
								checkBox = null;
							}
							break;
						}
					}
				}
			}
			sColumnName = sColumnName.TrimEnd(',');
			// Exports only when the list is longer than 10 characters. " hm001" (6) alone is
			// skipped; " hm001, hm002" (12) is exported.
			if (sColumnName.Length > 10)
			{
				DataTable dt = null;
				if (FormExplorer.exportMode == "defaultfield")
				{
					dt = GetCFList(sColumnName, "");
				}
				else if (FormExplorer.exportMode == "allfield")
				{
					dt = GetCFList(sColumnName, "");
				}
				else if (FormExplorer.exportMode == "importerdata")
				{
					// In "importerdata" mode the rows are restricted by the static condition text.
					dt = GetCFList(sColumnName, CFService.condition);
				}
				try
				{
					// Any exception from the workbook write shows the close-the-file warning and
					// returns without the completion message.
					ImportToExcel(dt,sFileName);
				}
				catch
				{
					MessageBox.Show("导出客户数据失败，请关闭同名文件，然后在尝试！","我稻客IT服务台",MessageBoxButtons.OK,MessageBoxIcon.Warning); 
					return;
				}
				dt = null;
			}
			// ImportToExcel resets exportMode to "", so after a successful write this test sees an
			// empty mode and shows the completion message. The message is also shown when the list
			// was too short and nothing was exported.
			if (FormExplorer.exportMode != "AllToExcel")
			{
				MessageBox.Show("客户数据全部导出完成！","我稻客IT服务台",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}
		
		/// <summary>
		/// Writes dt into one worksheet. Row 0 holds each column's display name from ColumnService,
		/// and the data start at row 1. Where a cell's trimmed text is exactly "0" or "1", "False"
		/// or "True" is written; every other value is written as trimmed text. The save target
		/// depends on FormExplorer.exportMode, and no file is saved for unlisted modes. dt must be
		/// non-null.
		/// </summary>
		public void ImportToExcel(DataTable dt,string sFileName)
		{
			ColumnService objColumnService = new ColumnService();

            ExcelFile excelFile = new ExcelFile();

            ExcelWorksheet excelWorksheet = excelFile.Worksheets.Add("客户明细");

            //表格总列,总行
            int dataTableColumn = dt.Columns.Count;
            int dataTableRow = dt.Rows.Count;
            string sColumnname = null;
            //填充数据
            for (int i = 0; i < dataTableColumn; i++)
            {
            	sColumnname = objColumnService.GetColumnName(dt.Columns[i].ColumnName);
            	excelWorksheet.Cells[0, i].Value = sColumnname;
            }
            for (int i = 0; i < dataTableRow; i++)
            {
                for (int j = 0; j < dataTableColumn; j++)
                {
                	// Example: "1 " trims to "1" and becomes "True", while "10" is written as
                	// "10".
                	if (dt.Rows[i][j].ToString().Trim().Length >0 && (dt.Rows[i][j].ToString().Trim() == "0" || dt.Rows[i][j].ToString().Trim() == "1"  ))
                	{
                		  if (dt.Rows[i][j].ToString().Trim() == "0")
                		  {
                            excelWorksheet.Cells[i + 1, j].Value = "False";
                		  }
                		  else
                		  {
                			excelWorksheet.Cells[i + 1, j].Value = "True";
                		  }
                    }
                	else
                	{
                		excelWorksheet.Cells[i + 1, j].Value =  dt.Rows[i][j].ToString().Trim();
                	}
                }
            }
            
            // The "GetFieldList" and "AllToExcel" modes save to fixed paths on drive C; only the
            // three export modes use sFileName.
            if (FormExplorer.exportMode == "GetFieldList")
            {            	
            	excelFile.SaveXls("c:\\field.xls");
            }
            else if (FormExplorer.exportMode == "defaultfield" || 	FormExplorer.exportMode == "allfield" || FormExplorer.exportMode == "importerdata")
            {
            	excelFile.SaveXls(sFileName);
            }
            else if (FormExplorer.exportMode == "AllToExcel")
            {
            	excelFile.SaveXls("c:\\testaa.xls");
            }
            // Reached only when SaveXls does not throw, so a failed save leaves exportMode
            // unchanged.
            FormExplorer.exportMode = "";
		}
		
		/// <summary>
		/// 数据导出EXCEL.
		/// </summary>
        private void DataExporter(DataTable exporterData,string sFilename)
        {
            // Appends to an existing file or creates a new one. Each row is written as its cell
            // texts, each followed by a comma, then CRLF, encoded with Encoding.Default and
            // written straight to the FileStream. Example: a row ("A","B") becomes "A,B,\r\n".
            // Exceptions are logged with the file name and not rethrown.
            FileStream fs = null;
            StreamWriter writer = null;

            try
            {
                //获取或创建文件
                if (File.Exists(sFilename))
                {
                    fs = new FileStream(sFilename, FileMode.Append);
                }
                else
                {
                    fs = new FileStream(sFilename, FileMode.OpenOrCreate);
                }

                writer = new StreamWriter(fs);

                if (exporterData != null && exporterData.Rows.Count > 0)
                {
                    StringBuilder strBuilder = new StringBuilder();
                    for (int i = 0; i < exporterData.Rows.Count; i++)
                    {
                        strBuilder.Remove(0, strBuilder.Length);
                        for (int j = 0; j < exporterData.Columns.Count; j++)
                        {
                            strBuilder.Append(exporterData.Rows[i][j].ToString());
                            strBuilder.Append(",");
                        }
                        byte[] data = System.Text.Encoding.Default.GetBytes(strBuilder.ToString() + "\r\n");
                        fs.Write(data, 0, data.Length);
                    }
                }
            }
            catch (Exception e)
            {
                CFileLog.ExceptionToLog("程序导出/追加到文件: " + sFilename +  " <br>异常信息：" +e.Message);
            }
            finally
            {
                // Closing the StreamWriter also closes the underlying FileStream, and the second
                // Close on the already closed stream has no effect.
                if (writer != null)
                {
                    writer.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
		
        /// <summary>
		/// 修改客户信息.
		/// </summary>
		/// <param name="cfEntity">CFEntity</param>
		/// <returns>bool</returns>
		public bool UpdateCust(CFEntity cfEntity,string vwhere)
		{
			// Serializes the whole entity and updates the rows matching vwhere, wrapped in single
			// quotes. Unlike UpdateCFInfo, the Cf24 token is kept and Memberid is not reset.
			this.Function  = "UpdateCF";			
			
			this.JsonData =  base.ObjectToJson(cfEntity);			
			this.JsonCondition = "{condition : '" + vwhere + "'}";
			
			//更新操作			
			int rtn = this.ExecuteDatabase();

			return (rtn > 0);
		}
		
		/// <summary>
		/// 标记重复客户.
		/// </summary>
		/// <param name="vwhere">条件</param>
		/// <returns>bool</returns>
		public bool UpdateRepeat(string vwhere)
		{
			// Uses the same UpdateCF function to set hm063 to the current member id on every row
			// matching vwhere, which marks them as repeats.
			this.Function  = "UpdateCF";			
			
			this.JsonData = "{data: hm063 ='" + PubShare.Memberid + "'}";			
			this.JsonCondition = "{condition : '" + vwhere + "'}";
			
			//更新操作			
			int rtn = this.ExecuteDatabase();

			return (rtn > 0);
		}

		/// <summary>
		/// 取得客户数据列表.
		/// </summary>
		/// <returns>客户数据列表</returns>
		public DataTable GetRepeatCusts(string vdata,string isrepeat)
		{
			// Sends vdata as the unquoted field list and the isrepeat text, wrapped in quotes, as
			// the condition, under Function "SearchCFList".
			this.Function = "SearchCFList";		
			this.JsonData = "{data:" +  vdata+ "}";		
			this.JsonCondition = "{condition:'" +  isrepeat + "'}";

			return base.SearchList();
		}

		/// <summary>
		/// 导入数据.
		/// </summary>
		/// <returns>导入结果</returns>
		public bool ImportData()
		{	
			// Runs Function "InportData" with both the data and the condition limited to the
			// current member id. Returns true only on a positive affected count.
			this.Function = "InportData";		
			this.JsonData = "{data: memberid ='" + PubShare.Memberid + "'}";						
			this.JsonCondition = "{condition:' memberid = '" + PubShare.Memberid + "' '}";
			
			//执行导入方法
			int rtn = this.ExecuteDatabase();

			return (rtn > 0);
			
		}

		/// <summary>
		/// Same request shape as ImportData, under Function "deleteCFtmp", limited to the current
		/// member id.
		/// </summary>
		public bool deleteCFtmp()
		{	

			this.Function = "deleteCFtmp";		
			this.JsonData = "{data: memberid ='" + PubShare.Memberid + "'}";	
			this.JsonCondition = "{condition:' memberid = '" + PubShare.Memberid + "' '}";

			int rtn = this.ExecuteDatabase();
			return (rtn > 0);
		}
		
		/// <summary>
		/// 修改取消快捷键提示对话框.
		/// </summary>
		/// <param name="objCFEntity">CFEntity</param>
		/// <returns>bool</returns>
		public bool updateQQStat(CFEntity objCFEntity,string vwhere)
		{
			// Serializes the whole entity and runs Function "updateQQStat" on the rows matching
			// vwhere, wrapped in single quotes. Returns true on a positive affected count.
			this.Function  = "updateQQStat";			
			this.JsonData =  base.ObjectToJson(objCFEntity);
			this.JsonCondition = "{condition : '" + vwhere + "'}";
			
			//更新操作			
			int rtn = this.ExecuteDatabase();
			return (rtn > 0);
		}

	}
}
