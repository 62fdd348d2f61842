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
        /// 字段列表
        /// </summary>
        public static string mapfieldList = "C001,C002,C003,C004,C005,C006,C007,C008,C009,C010,C011,C012,C013,C014,C015,C016,C017,C018,C019,C020,C021,C022,C023,C024,C025,C026,C027,C028,C029,C030,C031,C032,C033,C034,C035,C036,C037,C038,C039,C040,C041,C042,C043,C044,C045,C046,C047,C048,C049,C050,C051,C052,C053,C054,C055,C056,C057,C058,C059,C060,C061,C062,C063,C064,C065,C066,C067,C068,C069,C070,C071,C072,C073,C074,C075,C076,C077,C078,C079,C080,C081,C082,C083,C084,C085,C086,C087,C088,C089,C090,C091,C092,C093,C094,C095,C096,C097,C098,C099,C100,C101,C102,C103,C104,C105,C106,C107,C108,C109,C110,C111,C112,C113,C114,C115,C116,C117,C118,C119,C120,C121,C122,C123,C124,C125,C126,C127,C128,C129,C130,C131,C132,C133,C134,C135,C136,C137,C138,C139,C140,C141,C142,C143,C144,C145,C146,C147,C148,C149,C150,C151,C152,C153,C154,C155,C156,C157,C158,C159,C160,C161,C162,C163,C164,C165,C166,C167,C168,C169,C170,C171,C172,C173,C174,C175,C176,C177,C178,C179,C180,C181,C182,C183,C184,C185,C186,C187,C188,C189,C190,C191,C192,C193,P901,P902,P903,P904,P905,P906,P907,P908,P909,P910,P911,P912,P913,P914,P915,P916,P917,P918,P919,P920,P921,P922,P923,P924,P925,P926,P927,P928,P929,P930,P931,P932,P933,P934,P935,P936,P937,P938,P939,P940,P941,P942,P943,P944,P945,P946,P947,P948,P949,P950,P951,P952,P953,P954,P955,P956,P957,P958,P959,P960,P961,P962,P963,P964,P965,P966,P967,P968,P969,P970,P951,P153,C251,C252,C253,C254,C255,C256,C257,C258,C259,C260,C261,P162";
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
            string vwhere;
            DataRow[] drs;
            if (CFService.dtColumn != null)
            {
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
            string vwhere;
            DataRow[] drs;
            if (CFService.dtColumn != null)
            {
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
            if(mapfieldNew!=null && mapfieldNew.Length>0)
            {
                this.Function = "Com.TELMEBEX.SysParam.ColumnService.AddColumn";
                columnEntity.Memberid = PubShare.Memberid;
                columnEntity.RemoveEnable = "1";
                columnEntity.Datatable = "KH_MEMBERPARAM";
                columnEntity.Mapfield = mapfieldNew;
                this.JsonData = this.ObjectToJson(columnEntity);
                string safeColumnName = columnEntity.ColumnName == null ? null : columnEntity.ColumnName.Replace("'", "''");
                this.JsonCondition = SysClass.AccessOption + 
                    string.Format("<condition tablename=\"KH_MEMBERPARAM\" tableno=\"001\" wheretype=\"1\">MEMBERID='{0}' AND COLUMNNAME='{1}' AND DATATABLE='{2}'</condition>", PubShare.Memberid, safeColumnName, columnEntity.Datatable) + 
                                      "</condition></request>";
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
            if (vwhere.Length == 0)
            {
                vwhere = "DATATABLE<>'FA_INC_MASTER'";
            }
            this.JsonCondition = SysClass.AccessOption +
                string.Format("<condition tablename=\"KH_MEMBERPARAM\" tableno=\"001\" wheretype=\"1\">{0}</condition>", vwhere) +
                                      "</condition></request>";
            DataTable dt = this.SearchList();
            return dt;
        }
        /// <summary>
        /// 根据列名称更新列
        /// </summary>
        /// <param name="columnEntity"></param>
        /// <returns></returns>
        public bool UpdateColumnAll(ColumnEntity columnEntity)
        {
            this.Function = "Com.TELMEBEX.SysParam.ColumnService.UpdateColumnAll";
            this.JsonData = this.ObjectToJson(columnEntity);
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
            if (columnEntity.ColumnName.IndexOf('|') >= 0)
            {
                columnEntity.Mapfield = GetMapField(columnEntity.Tid);
            }
            this.JsonData = this.ObjectToJson(columnEntity);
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
            string mapfieldValue = mapfield == null ? null : mapfield.Replace("'", "''");
            this.JsonCondition = SysClass.AccessOption +
                string.Format("<condition tablename=\"KH_MEMBERPARAM\" tableno=\"001\" wheretype=\"1\">MEMBERID='{0}' AND MAPFIELD='{1}'</condition>", PubShare.Memberid, mapfieldValue) +
                                      "</condition></request>";
            this.JsonData = this.JsonCondition;
            int rowNum = this.ExecuteDatabase();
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
                vwhere = columnname + "='" + columnvalue + "'";
                drs = CFService.dtColumn.Select(vwhere);
                if (drs != null)
                {
                    try
                    {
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
            return null;
        }
    }
}
