/*
 * Builds notice queries and changes for the current member. Each method overwrites the inherited
 * Function, JsonData and JsonCondition and then calls SearchList or ExecuteDatabase; a write
 * counts as successful when it returns a positive count. AddNotice chooses between a filtered
 * insert and a member-wide insert depending on the static AlarmService.vwhere, and it clears that
 * filter so it applies to one add only. GetNotices also copies RecordCount to
 * WinControl.recordCount, and updateNoticeInfo shows the outcome in a message box.
 */
using System.Data;
using Com.TELMEBEX.AppCode.Common;
using Com.Server.AppCode.Rule;
using Com.TELMEBEX.AppCode.SysParam;
using System.Windows.Forms;

namespace Com.TELMEBEX.AppCode.Notice
{
    public class NoticeService : BusinessRule
    {
        public static string noticeContent = "";
        //菜单筛选条件
        public static string vwhere = "AND comptableclass IN('CASHTABLE','CASHTABLE','TRADETABLE','TRADETABLE','SCOREFORM')";

        /// <summary>
        /// 获取通知列表
        /// </summary>
        /// <returns>通知DataTable</returns>
        public DataTable GetNoticeList()
        {
            Function = "GetNoticeList";
            //查询条件，vmemberid为当前主体，vwhere为筛选条件
            JsonCondition = "{\"vwhere\":\"" + vwhere + "\",\"vmemberid\":\"" + PubShare.Memberid + "\",\"sortorder\":\"cd.compcname\"}";

            // The condition also asks for sorting on cd.compcname.
            DataTable dtNoticeList = SearchList();
            return dtNoticeList;
        }

        //新增提示
        public bool AddNotice(NoticeEntity noticeEntity)
        {
            // Only this add path passes the serialised entity through PubShare.ToDBC before it is
            // sent.
            JsonData = PubShare.ToDBC(ObjectToJson(noticeEntity));
            // A non-empty static AlarmService.vwhere routes the insert to AddNotice with that
            // filter as its condition. An empty one falls back to AddNoticeMemberAll scoped to the
            // current member only.
            if (AlarmService.vwhere != "")
            {
                Function = "AddNotice";
                JsonCondition = "{\"loginouterwhereandcustom\":\"" + AlarmService.vwhere + "\"}";
                //重置外部条件
                AlarmService.vwhere = "";
            }
            else
            {
                Function = "AddNoticeMemberAll";
                JsonCondition = "{\"vmemberid\":\"" + PubShare.Memberid + "\"}";
            }

            int result = ExecuteDatabase();
            return result > 0 ? true : false;
        }
        //新增提示
        public bool AddNotice2(string noticecontent, string datestr, string vwhere)
        {
            // Data and condition come from ObjectToJson on anonymous objects, so the caller's
            // vwhere goes in as a JSON value, not spliced into a hand-built string as in
            // GetNoticeList.
            JsonData = ObjectToJson(new { noticecontent = noticecontent, datestr = datestr });
            Function = "AddNoticeByWhere";
            JsonCondition = ObjectToJson(new { vwhere = vwhere });
            int result = ExecuteDatabase();
            return result > 0;
        }

        //新增提示
        public bool AddNotice1(string datestr, string columnname, string mapfield)
        {
            // Adds the current member and today's date from PubShare.GetDateString to the caller's
            // values. mapfield is sent twice: in the data, and as the condition's vwhere.
            JsonData = ObjectToJson(new { vmemberid = PubShare.Memberid, datestr = datestr, txndate = PubShare.GetDateString(), columnname = columnname, mapfield = mapfield });
            Function = "AddNoticeByYQMap";
            JsonCondition = ObjectToJson(new { vwhere = mapfield });
            int result = ExecuteDatabase();
            return result > 0;
        }

        /// <summary>
        /// 删除提示
        /// </summary>
        /// <param name="vwhere">条件</param>
        public bool deleteNotice(string vwhere)
        {
            Function = "deleteNotice";
            // The member id goes in the data and the caller's string goes in the condition under
            // the mainkeys key.
            JsonData = "{\"vmemberid\":\"" + PubShare.Memberid + "\"}";
            JsonCondition = "{\"mainkeys\":\"" + vwhere + "\"}";

            int result = ExecuteDatabase();
            return result > 0;
        }

        /// <summary>
        /// 获取当前记录详细资料
        /// </summary>
        /// <returns>详细资料</returns>
        public NoticeEntity getNoticeInfo(string tid)
        {
            NoticeEntity objNoticeEntity = new NoticeEntity();
            Function = "GetNoticeInfo";

            JsonCondition = "{\"tid\":\"" + tid + "\"}";
            DataTable dtNoticeInfo = SearchList();
            // When nothing matches, the method returns a fresh entity with every property null,
            // not null itself, unlike EmailService.SearchEmail.
            if (dtNoticeInfo != null && dtNoticeInfo.Rows.Count > 0)
            {
                objNoticeEntity.Begdate = dtNoticeInfo.Rows[0]["begdate"].ToString();
                objNoticeEntity.Enddate = dtNoticeInfo.Rows[0]["enddate"].ToString();
                objNoticeEntity.Noticecontent = dtNoticeInfo.Rows[0]["noticecontent"].ToString();
                objNoticeEntity.Tid = dtNoticeInfo.Rows[0]["tid"].ToString();
            }
            return objNoticeEntity;
        }

        /// <summary>
        /// 修改通知
        /// </summary>
        /// <returns>bool</returns>
        public bool updateNoticeInfo(NoticeEntity objNoticeEntity, string tid)
        {
            Function = "ModifyNotice";
            // The whole entity is serialised, including properties left null. The tid parameter,
            // not objNoticeEntity.Tid, selects the row to modify.
            JsonData = ObjectToJson(objNoticeEntity);

            JsonCondition = "{\"tid\":\"" + tid + "\"}";
            int result = ExecuteDatabase();
            if (result > 0)
            {
                MessageBox.Show("修改成功！", "更新提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else
            {
                MessageBox.Show("修改失败！", "更新提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
        /// <summary>
        /// 获取通知列表(根据外部条件)
        /// </summary>
        /// <returns>通知DataTable</returns>
        public DataTable GetNotices(string vwhere)
        {
            Function = "GetNotices";
            JsonData = "{\"dqmemberid\":\"" + PubShare.Memberid + "\"}";
            JsonCondition = "{\"vwhere\":\"" + vwhere + "\"}";
            DataTable dtNoticeList = SearchList();
            // Copies the inherited RecordCount into the static WinControl.recordCount right after
            // the query.
            WinControl.recordCount = RecordCount;
            return dtNoticeList;
        }
    }
}
