/*
 * Manages the current member's column definitions in KH_MEMBERPARAM. The lookup methods read only
 * the in-memory CFService.dtColumn table and return the first matching row, or a fallback when the
 * table is null or nothing matches. The add, list, update and delete methods follow one pattern.
 * Each sets the inherited Function, JsonData and JsonCondition and then calls ExecuteDatabase or
 * SearchList, treating a row count above zero as success. AddColumn depends on the static
 * mapfieldNew being filled before it is called.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Com.Server.AppCode.Rule;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Common;
using Com.Server.DbClass;
using Com.Server.AppCode.Util;

namespace Com.TELMEBEX.AppCode.SysParam
{
    /// <summary>
    /// 列管理业务类
    /// </summary>
    public class ColumnService : BusinessRule
    {
        /// <summary>
        /// 字段列表：CFService.ExecuteCFEntity 保存的客户字段
        /// </summary>
        public static string mapfieldList = "hm001,hm002,hm005,hm007,hm008,hm009,hm010,hm012,hm014,hm020,hm021,hm022,hm024,hm025,hm026,hm027,hm028,hm029,hm030,hm031,hm032,hm033,hm034,hm035,hm036,hm037,hm038,hm039,hm040,hm041,hm042,hm043,hm044,hm045,hm046,hm047,hm048,hm049,hm050,hm051,hm052,hm053,hm054,hm055,hm056,hm057,hm058,hm059,hm060,hm061";
        /// <summary>
        /// 新的对应的字段名
        /// </summary>
        public static string mapfieldNew = "";
        /// <summary>
        /// 根据列序号获取对应的字段
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public string GetMapField(string tid)
        {
            // Returns MAPFIELD of the first cached row with this TID, or "" when the cache is null
            // or no row matches.
            string vwhere;
            DataRow[] drs;
            if (CFService.dtColumn != null)
            {
                // TID is compared unquoted, so tid must be a numeric literal; for example, "7"
                // gives the filter TID=7.
                vwhere = "TID=" + tid;
                drs = CFService.dtColumn.Select(vwhere);
                if (drs != null && drs.Length > 0)
                {
                    return drs[0]["MAPFIELD"].ToString();
                }
            }
            return "";
        }
        /// <summary>
        /// 根据字段名获取列值
        /// </summary>
        /// <param name="mapfield"></param>
        /// <returns></returns>
        public string GetColumnValue(string mapfield)
        {
            // Same lookup as GetColumnName but returns COLUMNVALUE; duplicates resolve to the
            // first row.
            string vwhere;
            DataRow[] drs;
            if (CFService.dtColumn != null)
            {
                // The value is wrapped in single quotes; for example, hm005 gives MAPFIELD='hm005'
                // .
                vwhere = "MAPFIELD='" + mapfield + "' ";
                drs = CFService.dtColumn.Select(vwhere);
                if (drs != null && drs.Length > 0)
                {
                    return drs[0]["COLUMNVALUE"].ToString();
                }
            }
            return "";
        }
        /// <summary>
        /// 根据字段名获取列名
        /// </summary>
        /// <param name="mapfield"></param>
        /// <returns></returns>
        public string GetColumnName(string mapfield)
        {
            // Returns COLUMNNAME of the first cached row with this MAPFIELD, or "" when nothing is
            // found.
            string vwhere;
            DataRow[] drs;
            if (CFService.dtColumn != null)
            {
                vwhere = "MAPFIELD='" + mapfield + "' ";
                drs = CFService.dtColumn.Select(vwhere);
                if (drs != null && drs.Length>0)
                {
                    return drs[0]["COLUMNNAME"].ToString();
                }
            }
            return "";
        }
        /// <summary>
        /// 增加新的列
        /// </summary>
        /// <param name="columnEntity"></param>
        /// <returns></returns>
        public bool AddColumn(ColumnEntity columnEntity)
        {
            // A free field name must be waiting in mapfieldNew. When it is null or empty, the user
            // is warned that all column slots are taken and false is returned without any database
            // call.
            if(mapfieldNew!=null && mapfieldNew.Length>0)
            {
                this.Function = "Com.TELMEBEX.SysParam.ColumnService.AddColumn";
                // These four values override the caller's input, so every added column belongs to
                // the current member, is marked removable ("1") and targets KH_MEMBERPARAM.
                columnEntity.Memberid = PubShare.Memberid;
                columnEntity.RemoveEnable = "1";
                columnEntity.Datatable = "KH_MEMBERPARAM";
                columnEntity.Mapfield = mapfieldNew;
                // Serialized after the overrides so the payload carries them.
                this.JsonData = this.ObjectToJson(columnEntity);
                // Doubling single quotes keeps the name inside its quoted literal; for example,
                // a'b becomes a''b.
                string safeColumnName = columnEntity.ColumnName == null ? null : columnEntity.ColumnName.Replace("'", "''");
                this.JsonCondition = SysClass.AccessOption + 
                    string.Format("<condition tablename=\"KH_MEMBERPARAM\" tableno=\"001\" wheretype=\"1\">MEMBERID='{0}' AND COLUMNNAME='{1}' AND DATATABLE='{2}'</condition>", PubShare.Memberid, safeColumnName, columnEntity.Datatable) + 
                                      "</condition></request>";
                // True only when ExecuteDatabase reports more than zero rows.
                int rowNum = this.ExecuteDatabase();
                return (rowNum > 0);
            }
            else
            {
                MessageBox.Show("　列位已满，无法创建！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
        /// <summary>
        /// 获取列列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetColumnList(string vwhere)
        {
            this.Function = "Com.TELMEBEX.SysParam.ColumnService.GetColumnList";
            // vwhere must be non-null. An empty string defaults to every row whose DATATABLE is
            // not FA_INC_MASTER. A non-empty value is used verbatim as the whole condition, with
            // no member filter added.
            if (vwhere.Length == 0)
            {
                vwhere = "DATATABLE<>'FA_INC_MASTER'";
            }
            this.JsonCondition = SysClass.AccessOption +
                string.Format("<condition tablename=\"KH_MEMBERPARAM\" tableno=\"001\" wheretype=\"1\">{0}</condition>", vwhere) +
                                      "</condition></request>";
            return this.SearchList();
        }
        /// <summary>
        /// 根据列名称更新列
        /// </summary>
        /// <param name="columnEntity"></param>
        /// <returns></returns>
        public bool UpdateColumnAll(ColumnEntity columnEntity)
        {
            this.Function = "Com.TELMEBEX.SysParam.ColumnService.UpdateColumnAll";
            // The whole entity goes out as data, including Tid and any null properties.
            this.JsonData = this.ObjectToJson(columnEntity);
            // Tid is placed inside COLUMNNAME IN (...), so callers pass a comma-separated list of
            // quoted names such as 'A','B' rather than a row id.
            this.JsonCondition = SysClass.AccessOption +
                string.Format("<condition tablename=\"KH_MEMBERPARAM\" tableno=\"001\" wheretype=\"1\">MEMBERID='{0}' AND COLUMNNAME IN ({1})</condition>", PubShare.Memberid, columnEntity.Tid) +
                                      "</condition></request>";
            int rowNum = this.ExecuteDatabase();
            return (rowNum > 0);
        }
        /// <summary>
        /// 更新列
        /// </summary>
        /// <param name="columnEntity"></param>
        /// <returns></returns>
        public bool UpdateColumn(ColumnEntity columnEntity)
        {
            this.Function = "Com.TELMEBEX.SysParam.ColumnService.UpdateColumn";
            // ColumnName must be non-null. When it contains '|', Mapfield is replaced by the
            // cached value for this Tid before serializing, and becomes "" if the lookup finds
            // nothing.
            if (columnEntity.ColumnName.IndexOf('|') >= 0)
            {
                columnEntity.Mapfield = GetMapField(columnEntity.Tid);
            }
            this.JsonData = this.ObjectToJson(columnEntity);
            // Tid is quoted with its single quotes doubled, and the update is limited to the
            // current member's row with that TID.
            string tidValue = columnEntity.Tid == null ? null : columnEntity.Tid.Replace("'", "''");
            this.JsonCondition = SysClass.AccessOption +
                string.Format("<condition tablename=\"KH_MEMBERPARAM\" tableno=\"001\" wheretype=\"1\">MEMBERID='{0}' AND TID='{1}'</condition>", PubShare.Memberid, tidValue) +
                                      "</condition></request>";
            int rowNum = this.ExecuteDatabase();
            return (rowNum > 0);
        }
        /// <summary>
        /// 根据字段删除列
        /// </summary>
        /// <param name="mapfield">根据字段删除</param>
        /// <returns></returns>
        public bool DelColumn(string mapfield)
        {
            this.Function = "Com.TELMEBEX.SysParam.ColumnService.DelColumn";
            // Null stays null; otherwise quotes are doubled as in AddColumn.
            string mapfieldValue = mapfield == null ? null : mapfield.Replace("'", "''");
            this.JsonCondition = SysClass.AccessOption +
                string.Format("<condition tablename=\"KH_MEMBERPARAM\" tableno=\"001\" wheretype=\"1\">MEMBERID='{0}' AND MAPFIELD='{1}'</condition>", PubShare.Memberid, mapfieldValue) +
                                      "</condition></request>";
            // The delete request carries the same condition string as its data.
            this.JsonData = this.JsonCondition;
            int rowNum = this.ExecuteDatabase();
            // True when ExecuteDatabase reports at least one row.
            return (rowNum > 0);
        }
        /// <summary>
        /// 根据列名、列值去获取对应的字段名，多用于系统流程序，用户将此技术用在单据设计中可能会有问题
        /// </summary>
        /// <param name="columnname"></param>
        /// <param name="columnvalue"></param>
        /// <returns></returns>
        public string GetMapfieldName(string columnname,string columnvalue)
        {
            string vwhere;
            DataRow[] drs;
            if (CFService.dtColumn != null)
            {
                // columnname becomes the filter column itself; for example, ("COLUMNNAME","Phone")
                // gives COLUMNNAME='Phone'.
                vwhere = columnname + "='" + columnvalue + "'";
                drs = CFService.dtColumn.Select(vwhere);
                // DataTable.Select returns an empty array when nothing matches. Reading drs[0]
                // then throws, and the catch shows a warning and falls through to return null.
                if (drs != null)
                {
                    try
                    {
                        // A blank or whitespace MAPFIELD is reported as null, not as an empty
                        // string.
                        if (drs[0]["MAPFIELD"].ToString() == null || drs[0]["MAPFIELD"].ToString().Trim().Length==0 )
                        {
                            return null;
                        }
                        return drs[0]["MAPFIELD"].ToString();
                    }
                    catch 
                    {
                        MessageBox.Show("查找不到" + columnname + "为" + columnvalue + "数据，请重新检查主页\"基础数据\"中\"列管理\"是否设置正确。", "提示信息",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    }
                }
            }
            // Reached when the cache is null or the lookup failed.
            return null;
        }
    }
}
