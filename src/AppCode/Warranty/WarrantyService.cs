/*
 * Sends warranty queries and changes through the BusinessRule base class: each method sets
 * Function, fills JsonCondition and, for writes, JsonData, then calls SearchList or
 * ExecuteDatabase. Those properties are instance state, so they must be set on the same object
 * before the call. Static fields hold paging and selection values shared across the whole process.
 */
using System.Data;
using Com.Server.AppCode.Rule;
using Com.TELMEBEX.AppCode.Common;

namespace Com.TELMEBEX.AppCode.Warranty
{
    /// <summary>
    /// 这是质保金服务类
    /// </summary>
    public class WarrantyService : BusinessRule
    {
        /// <summary>
        /// 保函号全局变量值
        /// </summary>
        public static string WarrantyNo = null;
        public static string warrantyflag = null;
        /// <summary>
        /// 保函ID
        /// </summary>
        public static string current_seeid = null;

        /// <summary>
        /// 分页尺寸
        /// </summary>
        public static int pagesize = 19;
        public static int page = 1;

        #region 查询

        /// <summary>
        /// 得到质保金列表
        /// </summary>
        /// <param name="vwhere">where后面的条件</param>
        /// <param name="flag">1,表示需要分页;0,表示不需分页</param>
        /// <returns></returns>
        public DataTable GetWarrantyList(string vwhere, int flag)
        {


            Function = "GetWarrantyList";
            JsonCondition = "{\"where\":\"" + vwhere + "\"}";

            // Only flag 1 sets paging, taking the page size from the static pagesize (19) and the
            // page from WinControl.page; for example, WinControl.page 2 gives PageSize 19 and Page
            // 2. Any other flag leaves both untouched here.
            if (flag == 1)
            {
                PageSize = pagesize;
                Page = WinControl.page;
            }
            DataTable reval = SearchList();

            //获得满足条件的总记录数
            WinControl.recordCount = RecordCount;

            return reval;
        }
        #endregion

        /// <summary>
        /// 增加质保金，对质保金表进行插入
        /// </summary>
        /// <param name="warrantyEntity"></param>
        /// <returns></returns>
        public bool AddWarranty(WarrantyEntity warrantyEntity)
        {
            Function = "AddWarranty";
            // The caller's Memberid and Username are replaced with the current session values
            // before serialization, so the inserted data and the condition below use the same
            // pair.
            warrantyEntity.Memberid = PubShare.Memberid;
            warrantyEntity.Username = PubShare.UserName;

            JsonData = PubShare.ToDBC(ObjectToJson(warrantyEntity));
            JsonCondition = "{\"where\":\"" + string.Format(" memberid='{0}' and username='{1}'", PubShare.Memberid, PubShare.UserName) + "\"}";

            int reval = ExecuteDatabase();

            // The count from ExecuteDatabase must be positive; zero or a negative value reports
            // false.
            return reval > 0;
        }

        /// <summary>
        /// 删除质保金
        /// </summary>
        /// <param name="vwhere"></param>
        /// <returns></returns>
        public bool DelWarranty(string vwhere)
        {
            Function = "DelWarranty";
            JsonCondition = "{\"where\":\"" + vwhere + "\"}";
            // The delete sends the same where JSON as both data and condition.
            JsonData = JsonCondition;
            int reval = ExecuteDatabase();

            return reval > 0;
        }

        /// <summary>
        /// 更新质保金
        /// </summary>
        /// <returns></returns>
        public bool UpdateWarranty(string function, WarrantyEntity warrantyEntity, string vwhere)
        {
            Function = function;
            // Here vwhere is a guarantee number value, not a where clause; it is wrapped as
            // where_seeid beside the session member id.
            JsonCondition = ObjectToJson(new { where_memberid = PubShare.Memberid, where_seeid = vwhere });
            JsonData = ObjectToJson(warrantyEntity);
            JsonData = PubShare.ToDBC(JsonData);
            int reval = ExecuteDatabase();

            return reval > 0;
        }
    }
}
