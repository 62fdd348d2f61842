/*
 * Holds one column definition for the KH_MEMBERPARAM table as ten string properties, each a plain
 * get/set over its own backing field with no checks. ColumnService serializes whole instances with
 * ObjectToJson for its add and update requests. AddColumn overwrites Memberid, RemoveEnable,
 * Datatable and Mapfield itself, so callers only need to supply the other values.
 */
namespace Com.TELMEBEX.AppCode.SysParam
{
    /// <summary>
    /// 列管理实体类
    /// </summary>
    public class ColumnEntity
    {
        /// <summary>
        /// UpdateColumn uses this as the TID filter value, while UpdateColumnAll puts it inside
        /// COLUMNNAME IN (...), so its expected content depends on the caller.
        /// </summary>
        string _tid;
        string _columnName;
        string _columnValue;
        string _searchEnable;
        string _removeEnable;
        string _memberid;
        string _inputEnable;
        /// <summary>
        /// The field name the column maps to; AddColumn fills it from ColumnService.mapfieldNew.
        /// </summary>
        string _mapfield;
        string _datatable;
        string _orderNum;
        public string Tid
        {
            get { return _tid; }
            set { _tid = value; }
        }
        public string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }
        public string ColumnValue
        {
            get { return _columnValue; }
            set { _columnValue = value; }
        }
        public string SearchEnable
        {
            get { return _searchEnable; }
            set { _searchEnable = value; }
        }
        public string RemoveEnable
        {
            get { return _removeEnable; }
            set { _removeEnable = value; }
        }
        public string Memberid
        {
            get { return _memberid; }
            set { _memberid = value; }
        }
        public string InputEnable
        {
            get { return _inputEnable; }
            set { _inputEnable = value; }
        }
        public string Mapfield
        {
            get { return _mapfield; }
            set { _mapfield = value; }
        }
        public string Datatable
        {
            get { return _datatable; }
            set { _datatable = value; }
        }
        public string OrderNum
        {
            get { return _orderNum; }
            set { _orderNum = value; }
        }
    }
}
