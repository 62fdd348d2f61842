/*
 * Adds, reads, lists, updates and deletes records through the inherited BusinessRule calls, taking
 * the current member from PubShare. Each method sets Function and JsonCondition on this instance,
 * plus JsonData for writes, before calling SearchList or ExecuteDatabase. The paged list shares
 * WinControl's page and record-count state.
 */
using Com.Server.AppCode.Rule;
using Com.TELMEBEX.AppCode.Common;
using System.Data;

namespace Com.TELMEBEX.AppCode.SeeCustomer
{
   public class SeeCustomerService:BusinessRule
    {
       /// <summary>
       /// Rows per page when GetSeeCustomerList is called with pageflag 1.
       /// </summary>
       public static int pagesize = 18;
       public bool AddSeeCustomer(SeeCustomerEntity objSeeCustomer)
       {
           Function = "pro_sp_SeeCusAdd";
           // The serialised entity goes through PubShare.ToDBC before it is stored, and the member
           // id and name travel in the condition rather than in the data.
           JsonData = PubShare.ToDBC(this.ObjectToJson(objSeeCustomer));
           JsonCondition = "{";
           JsonCondition += string.Format("\"memberid\":\"{0}\",\"membername\":\"{1}\"", PubShare.Memberid, PubShare.UserName);
           JsonCondition += "}";
           int rows = this.ExecuteDatabase();
           if (rows > 0)
               return true;
           else
               return false;
       }

       public System.Data.DataTable GetSeeCustInfo(string mainkey)
       {
           Function = "pro_sp_SeeCusInfo";
           JsonCondition = "{";
           JsonCondition += string.Format("\"mainkey\":\"{0}\"", mainkey);
           JsonCondition += "}";
           DataTable dtable = this.SearchList();
           return dtable;
       }

       /// <summary>
       /// The caller chooses both the procedure and the full JSON condition; pageflag 1 pages with
       /// WinControl.page and 18 rows, and the total is always copied to WinControl.recordCount.
       /// </summary>
       public DataTable GetSeeCustomerList(string function, string jsoncondition, int pageflag)
       {
           Function = function;
           JsonCondition = jsoncondition;
           if (pageflag == 1)
           {
               Page = WinControl.page;
               this.PageSize = pagesize;
           }
           DataTable dtable = this.SearchList();
           WinControl.recordCount = RecordCount;
           return dtable;
       }

       public bool DeleteSeeCust(string vwhere)
       {
           Function = "pro_sp_SeeCusDel";
           JsonData = "{";
           JsonData += string.Format("\"memberid\":\"{0}\"", PubShare.Memberid);
           JsonData += "}";
           // vwhere is the JSON object body without braces, while the current member id is sent
           // separately as the data.
           JsonCondition = "{" + vwhere + "}";
           int rows = this.ExecuteDatabase();
           bool istrue = rows > 0 ? true : false;
           return istrue;
       }

       public bool updateSeeCust(SeeCustomerEntity objSeeCustomerEntity,string mainkey)
       {
           Function = "pro_sp_SeeCusUpdate";
           // Serialised directly, without the ToDBC step that AddSeeCustomer applies.
           JsonData = this.ObjectToJson(objSeeCustomerEntity);
           JsonCondition = "{";
           JsonCondition += string.Format("\"mainkey\":\"{0}\"", mainkey);
           JsonCondition += "}";
           int rows = this.ExecuteDatabase();
           bool istrue = rows > 0 ? true : false;
           return istrue;
       }

       public DataTable GetSeeCusts(string vwhere)
       {
           Function = "pro_sp_SeeCustomerGetSee";
           JsonCondition = "{" + vwhere + "}";
           DataTable dtable = this.SearchList();
           return dtable;
       }
    }
}
