/*
 * Holds one parameter configuration row as six string properties, each a plain get/set over a
 * same-named backing field with no validation or defaults. Property names are upper case, unlike
 * ColumnEntity.
 */
namespace Com.TELMEBEX.AppCode.SysParam
{
    /// <summary>
    /// 参数配置表实体类
    /// </summary>
    public class SysParamEntity
    {
        /// <summary>
        /// Null until assigned, as are the other backing fields.
        /// </summary>
        string _TID;
        string _PARAMGROUP;
        string _MEMBERID;
        string _PARAMNAME;
        string _PARAMVALUE;
        string _REMARK;
        public string TID
        {
            get { return _TID; }
            set { _TID = value; }
        }
        public string PARAMGROUP
        {
            get { return _PARAMGROUP; }
            set { _PARAMGROUP = value; }
        }
        public string MEMBERID
        {
            get { return _MEMBERID; }
            set { _MEMBERID = value; }
        }
        public string PARAMNAME
        {
            get { return _PARAMNAME; }
            set { _PARAMNAME = value; }
        }
        public string PARAMVALUE
        {
            get { return _PARAMVALUE; }
            set { _PARAMVALUE = value; }
        }
        public string REMARK
        {
            get { return _REMARK; }
            set { _REMARK = value; }
        }
    }
}
