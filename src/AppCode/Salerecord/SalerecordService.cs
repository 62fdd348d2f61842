/*
 * Builds JSON requests for the purchase-record server functions and runs them through the
 * inherited BusinessRule members: each method sets Function and JsonCondition, adds JsonData for
 * writes, then calls SearchList or ExecuteDatabase. The static vwhere and mainkey are shared by
 * all instances and carry the caller's SQL text into the list, info, statistic and update calls,
 * so they must be set first. getSalerecordListBySeeid, getSalerecordStatic and getSalerecordInfo
 * reset vwhere afterwards, while getSalerecordList and UpdateSalerecord leave it set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Com.Server.AppCode.Rule;
using Com.Server.AppCode;
using Com.TELMEBEX.AppCode.Common;

namespace Com.TELMEBEX.AppCode.Salerecord {
	/// <summary>
	/// SalerecordService 的摘要说明
	/// </summary>
	public class SalerecordService : BusinessRule{
		/// <summary>
		/// Its expected shape differs per method: a full select for the list and info methods, a
		/// where clause for the statistic, and a format string whose {0} takes mainkey in
		/// getSalerecordInfo and UpdateSalerecord.
		/// </summary>
		public static string vwhere = "";
		public static string seeid = "";
		public static string mainkey = "";
		public static string flag = "";
		/// <summary>
		/// Rows per page, copied into PageSize only when a list is loaded with loadflag 1.
		/// </summary>
		public static int pagesize = 28;

		/// <summary>
		/// 分页取得购买历史记录列表
		/// </summary>
		/// <param name="loadflag">加载标志，如为1则表示是翻页加载数据，执行查询数据总数</param>
		public DataTable getSalerecordList(int loadflag) {

			Function = "Com.TELMEBEX.Server.Salerecord.SalerecordServer.getRecordInfo";

			// vwhere becomes a derived table aliased t and is left-joined to CF on seeid, so CF's
			// columns come back with each purchase row.
			JsonCondition = "{"
				+ "\"MEMBERID\" : \"" + PubShare.Memberid + "\""
				+ ",\"TABLENAME\" : \"(" + vwhere + ") t left join CF a on t.seeid = a.seeid\""
				+ "}";
			// For any other loadflag, PageSize and Page keep whatever values the base class
			// already holds.
			if(loadflag == 1){
				PageSize = pagesize;
				Page = WinControl.page;
			}
			DataTable dtInfo = SearchList();	//获取所有购买记录
			//取得查询的数据条数
			WinControl.recordCount = RecordCount;
			return dtInfo;
		}

		/// <summary>
		/// 按客户编号查询该客户购买记录
		/// </summary>
		public DataTable getSalerecordListBySeeid(string seeid) {

			Function = "Com.TELMEBEX.Server.Salerecord.SalerecordServer.getRecordInfo";

			// Single quotes are doubled, so O'Neil becomes O''Neil inside the literal, and a null
			// seeid counts as empty; the parameter shadows the static seeid field, which stays
			// untouched.
			vwhere = "select * from Salerecord where seeid='" + (seeid ?? "").Replace("'", "''") + "'";

			JsonCondition = "{"
				+ "\"MEMBERID\" : \"" + PubShare.Memberid + "\""
				+ ",\"TABLENAME\" : \"(" + vwhere + ") t left join CF a on t.seeid = a.seeid\""
				+ "}";
			DataTable dtInfo = SearchList();
            vwhere = "";
			return dtInfo;
		}

		/// <summary>
		/// 获取购买历史记录统计
		/// </summary>
		/// <returns>DataTable</returns>
		public DataTable getSalerecordStatic() {
			Function = "Com.TELMEBEX.Server.Saleconversion.SalerecordServer.getSalerecordStatic";

			// vwhere follows 'from Salerecord' directly, so it must be empty or a where clause;
			// the query returns one count per monthstatic value.
			JsonCondition = "{"
				+ "\"MEMBERID\" : \"" + PubShare.Memberid + "\""
				+ ",\"TABLENAME\" : \"(select monthstatic,count(1) as total from Salerecord " + vwhere + " group by monthstatic) t\""
				+ "}";
			DataTable dtInfo = SearchList();
            vwhere = "";
			return dtInfo;
		}

		/// <summary>
		/// 取得购买历史详细信息
		/// </summary>
		/// <returns>返回SalerecordEntity实体</returns>
		public SalerecordEntity getSalerecordInfo() {
			SalerecordEntity salerecord = new SalerecordEntity();

			Function = "Com.TELMEBEX.Server.Salerecord.SalerecordServer.getRecordInfo";

			JsonCondition = "{"
				+ "\"MEMBERID\" : \"" + PubShare.Memberid + "\""
				+ ",\"TABLENAME\" : \"(" + string.Format(vwhere, mainkey) + ") t left join CF a on t.seeid = a.seeid\""
				+ "}";
			DataTable dtInfo = SearchList();

			// Only the first row is read, and with no rows the entity keeps its default values;
			// each named column must exist in the result or the DataRow indexer throws.
			if(dtInfo != null && dtInfo.Rows.Count > 0) {
				salerecord.Seeid = dtInfo.Rows[0]["seeid"].ToString();
				salerecord.Mainkey = dtInfo.Rows[0]["mainkey"].ToString();
				salerecord.Custname = dtInfo.Rows[0]["custname"].ToString();
				salerecord.Levelname = dtInfo.Rows[0]["levelname"].ToString();
				salerecord.Productname = dtInfo.Rows[0]["productname"].ToString();
				salerecord.Receivable = dtInfo.Rows[0]["receivable"].ToString();
				salerecord.Collections = dtInfo.Rows[0]["collections"].ToString();
				salerecord.Arrears = dtInfo.Rows[0]["arrears"].ToString();
				salerecord.Remark = dtInfo.Rows[0]["remark"].ToString();
				salerecord.Saledate = dtInfo.Rows[0]["saledate"].ToString();
				salerecord.Backdate = dtInfo.Rows[0]["backdate"].ToString();
				salerecord.Regdate = dtInfo.Rows[0]["regdate"].ToString();
			}
            vwhere = "";
			return salerecord;
		}

		/// <summary>
		/// 新增购买历史记录
		/// </summary>
		/// <param name="objSalerecordEntity">要加入的购买历史记录</param>
		public bool AddSalerecord(SalerecordEntity objSalerecordEntity) {

			Function = "Com.TELMEBEX.Server.Salerecord.SalerecordServer.AddSalerecord";

			JsonData = ObjectToJson(objSalerecordEntity);
			JsonCondition = "{"
				+ "\"MEMBERID\" : \"" + PubShare.Memberid + "\""
				+ "}";

			int num = ExecuteDatabase();
			// A positive affected-row count means success; either way a message box is shown
			// before the result is returned.
			if(num > 0) {
				MessageBox.Show("保存购买历史成功", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return true;
			} else {
				MessageBox.Show("保存购买历史失败", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
		}

		/// <summary>
		/// 删除购买历史记录
		/// </summary>
		/// <param name="vwhere">条件</param>
		public bool deleteSalerecord(string vwhere) {
			Function = "Com.TELMEBEX.Server.Salerecord.SalerecordServer.deleteSalerecord";

			// The parameter shadows the static vwhere and goes into CONDITION unchanged; unlike
			// add and update, no message box is shown.
			JsonData = "{"
				+ "\"MEMBERID\" : \"" + PubShare.Memberid + "\""
				+ "}";
			JsonCondition = "{"
				+ "\"CONDITION\" : \"" + vwhere + "\""
				+ "}";
			int num = ExecuteDatabase();
			return num > 0;
		}

		/// <summary>
		/// 修改购买历史记录
		/// </summary>
		/// <param name="objSalerecordEntity">要修改的新的购买历史记录</param>
		public bool UpdateSalerecord(SalerecordEntity objSalerecordEntity) {
			Function = "Com.TELMEBEX.Server.Salerecord.SalerecordServer.UpdateSalerecord";

			JsonData = ObjectToJson(objSalerecordEntity);
			// For example vwhere "mainkey='{0}'" with mainkey "17" yields mainkey='17'; any other
			// braces in vwhere make string.Format throw a FormatException.
			JsonCondition = "{"
				+ "\"CONDITION\" : \"" + String.Format(vwhere, mainkey) + "\""
				+ "}";

			int num = ExecuteDatabase();
			if(num > 0) {
                MessageBox.Show("更新购买历史成功", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return true;
			} else {
                MessageBox.Show("更新购买历史失败", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
		}

		/// <summary>
		/// 全角转半角
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public static string ToDBC(string input) {
			// A null input throws here. U+3000 becomes a plain space, and each character from
			// U+FF01 to U+FF5E drops by 65248 to its ASCII form, e.g. '１' (65297) becomes '1'
			// (49); all other characters are kept.
			char[] c = input.ToCharArray();
			for(int i = 0; i < c.Length; i++) {
				if(c[i] == 12288) {
					c[i] = (char)32;
					continue;
				}
				if(c[i] > 65280 && c[i] < 65375)
					c[i] = (char)(c[i] - 65248);
			}
			return new string(c);
		}


	}
}
