/*
 * Reads and writes system parameter rows for the current member through the inherited BusinessRule
 * pipeline. Most methods set Function to their own name and build JsonCondition, plus JsonData for
 * writes, as text. They then call either ExecuteDatabase, whose count becomes a bool, or
 * SearchList, which returns a DataTable. GetParamList keeps the last loaded group's rows in the
 * static dtSysParam, and GetParamInfo and GetNewValue read only that cache. So Addparam numbers a
 * new value from the database only after GetParamList has loaded the same group. Most caller
 * values pass through EscapeSql before they enter a condition.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Com.Server.AppCode.Rule;
using Com.TELMEBEX.AppCode.Common;

namespace Com.TELMEBEX.AppCode.SysParam
{
    /// <summary>
    /// SysParamService 的摘要说明
    /// </summary>
    public class SysParamService : BusinessRule
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. A null stays null, which string.Format then writes as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Addparam(SysParamEntity objParam)
        {
            this.Function = "Web.TELMEBEX.AppCode.SysParam.SysParamService.Addparam";
            // MEMBERID is forced to the current member, and PARAMVALUE comes from GetNewValue: one
            // more than the cached value for the group, or empty text when the cache has no usable
            // row for it.
            objParam.MEMBERID = PubShare.Memberid;
            objParam.PARAMVALUE = GetNewValue(objParam.PARAMGROUP);
            this.JsonData = ObjectToJson(objParam);
            // Only argument {1} is used and {0} is ignored; the doubled braces sit outside
            // string.Format, so the text {{MEMBERID}} reaches the condition unchanged.
            this.JsonCondition = "MEMBERID='{{MEMBERID}}'" + string.Format(" and PARAMGROUP = '{1}' ", PubShare.Memberid, EscapeSql(objParam.PARAMGROUP)) + "$ORACLE$xtcs$oracle";
            int iResult = ExecuteDatabase();
            // A count of zero or less counts as failure, and the user sees a message box on either
            // outcome.
            if (iResult <= 0)
            {
                MessageBox.Show("保存系统参数失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                MessageBox.Show("保存系统参数成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return iResult > 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool saveMenuSet(SysParamEntity objParam)
        {
            this.Function = "Web.TELMEBEX.AppCode.SysParam.SysParamService.saveMenuSet";
            this.JsonData = ObjectToJson(objParam);
            // Matches one parameter by group and name; unlike Addparam, the entity's MEMBERID is
            // left as the caller set it and no box is shown.
            this.JsonCondition = "MEMBERID='{{MEMBERID}}'" + string.Format(" and PARAMGROUP = '{1}' and PARAMNAME  = '{2}'", PubShare.Memberid, EscapeSql(objParam.PARAMGROUP), EscapeSql(objParam.PARAMNAME)) + "$ORACLE$xtcs$oracle";
            int iResult = ExecuteDatabase();

            return iResult > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RemoteParam(string tid)
        {
            this.Function = "Web.TELMEBEX.AppCode.SysParam.SysParamService.RemoteParam";
            this.JsonCondition = "MEMBERID='{{MEMBERID}}'" + string.Format(" and TID = '{1}'", PubShare.Memberid, EscapeSql(tid)) + "$ORACLE$xtcs$oracle";
            // The condition text doubles as JsonData, as a delete by TID carries no column values;
            // a box appears only on success, and failure returns false silently.
            this.JsonData = this.JsonCondition;
            int iResult = ExecuteDatabase();
            if (iResult <= 0)
            {

            }
            else
                MessageBox.Show("删除系统参数成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return iResult > 0;
        }
        /// <summary>
        /// Static cache shared by every instance. It holds the rows of the group loaded last.
        /// </summary>
        public static DataTable dtSysParam = null;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetParamList(string paramgroup)
        {
            // The query runs again while the cache is null or empty, or holds another group.
            if (dtSysParam == null || dtSysParam.Rows.Count <= 0 || !dtSysParam.Rows[0]["PARAMGROUP"].ToString().Equals(paramgroup))
            {
                this.Function = "Web.TELMEBEX.AppCode.SysParam.SysParamService.GetParamList";
                this.JsonCondition = "MEMBERID='{{MEMBERID}}'" + string.Format(" and PARAMGROUP = '{1}'", PubShare.Memberid, EscapeSql(paramgroup)) + "";

                // The result replaces the shared cache for every instance; if it comes back empty,
                // the next call queries again.
                dtSysParam = SearchList();
            }
            return dtSysParam;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetMenuList(string paramgroup)
        {
            // Unlike GetParamList, this queries the database on every call and leaves dtSysParam
            // unchanged.
            this.Function = "Web.TELMEBEX.AppCode.SysParam.SysParamService.GetMenuList";
            this.JsonCondition = "MEMBERID='{{MEMBERID}}'" + string.Format(" and PARAMGROUP = '{1}'  ", PubShare.Memberid, EscapeSql(paramgroup)) + "$ORACLE$xtcs$oracle";
            return SearchList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Updateparam(SysParamEntity objParam)
        {
            this.Function = "Web.TELMEBEX.AppCode.SysParam.SysParamService.Updateparam";
            objParam.MEMBERID = PubShare.Memberid;

            this.JsonData = ObjectToJson(objParam);
            // Updates the row chosen by TID with every serialized entity field, after MEMBERID is
            // set to the current member.
            this.JsonCondition = "MEMBERID='{{MEMBERID}}'" + string.Format(" and TID = '{1}'", PubShare.Memberid, EscapeSql(objParam.TID)) + "$ORACLE$xtcs$oracle";
            int iResult = ExecuteDatabase();
            return iResult > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateBaseParamToTrue(string paramname_list)
        {
            this.Function = "Web.TELMEBEX.AppCode.SysParam.SysParamService.UpdateBaseParamToTrue";

            // The input is expected as names joined by ',' without outer quotes; it is split, each
            // name escaped, then rejoined and wrapped, so A','B becomes 'A','B'. A null list
            // becomes a single empty name ''.
            string[] paramnames = (paramname_list ?? "").Split(new string[] { "','" }, StringSplitOptions.None);
            paramname_list = "'" + string.Join("','", Array.ConvertAll<string, string>(paramnames, EscapeSql)) + "'";
            // Each matched row gets PARAMVALUE set to the text True.
            this.JsonData = "PARAMVALUE='True'";

            // Argument order differs from the format order: {1} is the quoted list and {2} is the
            // ParamEnum.Param_Base value used as the group.
            this.JsonCondition = "MEMBERID='{{MEMBERID}}'" + string.Format(" and PARAMGROUP = '{2}' and PARAMNAME in ({1})", PubShare.Memberid, paramname_list, ParamEnum.Param_Base) + "$ORACLE$xtcs$oracle";
            int iResult = ExecuteDatabase();
            return iResult > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateRemarkParam(SysParamEntity objParam)
        {
            this.Function = "Web.TELMEBEX.AppCode.SysParam.SysParamService.UpdateRemarkParam";
            objParam.MEMBERID = PubShare.Memberid;
            this.JsonData = ObjectToJson(objParam);
            // PARAMREMARK is matched with LIKE against the escaped TID, so any % or _ in it act as
            // wildcards; MEMBERID is tested twice, by the placeholder and by argument {0}.
            this.JsonCondition = "MEMBERID='{{MEMBERID}}'" + string.Format(" and MEMBERID = '{0}' AND PARAMREMARK LIKE '{1}' ", PubShare.Memberid, EscapeSql(objParam.TID)) + "$ORACLE$xtcs$oracle";

            int iResult = ExecuteDatabase();
            return iResult > 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool deleteMenuSet()
        {
            String DeleteKeyS = "PARAMNAME";
            this.Function = "Web.TELMEBEX.AppCode.SysParam.SysParamService.deleteMenuSet";
            this.JsonCondition = "MEMBERID='{{MEMBERID}}'" + string.Format(" and MEMBERID = '{0}' and PARAMNAME not in ({1})", PubShare.Memberid, DeleteKeyS) + "$ORACLE$xtcs$oracle";
            // As in RemoteParam, the condition is also sent as JsonData.
            this.JsonData = this.JsonCondition;
            int iResult = ExecuteDatabase();
            return iResult > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool UpdateBaseParam(SysParamEntity objParam)
        {
            this.Function = "Web.TELMEBEX.AppCode.SysParam.SysParamService.UpdateBaseParam";
            objParam.MEMBERID = PubShare.Memberid;
            // Builds a two-name list so the parameter and its companion visibility row are both
            // updated: PARAMNAME Tel gives 'Tel','Telvisible'. Argument {0} is unused.
            string paramname = string.Format("'{1}','{1}visible'", objParam.PARAMGROUP, EscapeSql(objParam.PARAMNAME));
            this.JsonData = ObjectToJson(objParam);
            this.JsonCondition = "MEMBERID='{{MEMBERID}}'" + string.Format(" and PARAMGROUP = '{1}' AND PARAMNAME IN ({2}) ", PubShare.Memberid, EscapeSql(objParam.PARAMGROUP), paramname) + "$ORACLE$xtcs$oracle";
            int iResult = ExecuteDatabase();
            return iResult > 0;
        }
        //保存系统警示
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveAlertSet(string paramname, string paramgroup, SysParamEntity objParam)
        {
            this.Function = "Web.TELMEBEX.AppCode.SysParam.SysParamService.SaveAlertSet";
            this.JsonData = ObjectToJson(objParam);
            // Name and group come from the arguments, not the entity, so the entity's own
            // PARAMNAME and PARAMGROUP can differ from the row matched.
            this.JsonCondition = "MEMBERID='{{MEMBERID}}' and PARAMNAME = '" + EscapeSql(paramname) + "' and PARAMGROUP = '" + EscapeSql(paramgroup) + "'$ORACLE$xtcs$oracle";
            int iResult = ExecuteDatabase();

            return iResult > 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetDateColumnList()
        {
            this.Function = "Web.TELMEBEX.AppCode.SysParam.SysParamService.GetDateColumnList";
            // Selects date-like columns of the current Oracle schema from user_tab_cols: names
            // starting DAT, TIMESTAMP(6) columns, LUDATE and CREATEDATE. Each is joined to an
            // XTPARAM value of the same name, which supplies its caption.
            String sColumns = " t.column_name,params.paramvalue caption,t.column_name filedname, t.table_name tablename,t.data_type  from user_tab_cols t "
                + "LEFT JOIN (SELECT DISTINCT(pur.PARAMVALUE),pur.PARAMNAME FROM XTPARAM pur) params ON params.PARAMNAME = T.column_name "
                + " where  t.column_name  like  'DAT%' or  t.data_type ='TIMESTAMP(6)' or   t.column_name='LUDATE' or t.column_name='CREATEDATE'";

            // Here JsonCondition carries a whole statement, not a filter; the union puts one blank
            // row from dual ahead of the column rows.
            this.JsonCondition = "SELECT ''字段名,'' caption,''字段名,'' tablename,'' data_type from dual union all " + string.Format("SELECT distinct {0}", sColumns) + "";

            return SearchList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetParamInfo(string sFieldName, string sCondition)
        {
            // sCondition is appended as is, so callers start it with AND, as GetNewValue does; the
            // filter runs through DataTable.Select on the cached rows, not the database.
            string sSql = string.Format(@"MEMBERID='{0}' {1}", PubShare.Memberid, sCondition);
            string sValue = "";
            // With no cache loaded, or an empty one, the result is empty text.
            if (dtSysParam != null && dtSysParam.Rows.Count > 0)
            {
                DataRow[] drParamValue = dtSysParam.Select(sSql);
                if (drParamValue != null)
                {
                    for (int i = 0; i < drParamValue.Length; i++)
                    {
                        String paramvalue = drParamValue[i]["PARAMVALUE"].ToString();
                        String paramremark = drParamValue[i]["PARAMREMARK"].ToString();
                        String paramtitle = drParamValue[i]["PARAMTITLE"].ToString();
                        // The field name is matched ignoring case: painttitle gives PARAMTITLE,
                        // paintcaption gives PARAMVALUE and painttext gives PARAMREMARK, each from
                        // the first matching row. Any other name leaves the result empty.
                        if (sFieldName.ToLower().Equals("painttitle"))
                        {
                            sValue = paramtitle;
                            break;
                        }
                        else if (sFieldName.ToLower().Equals("paintcaption"))
                        {
                            sValue = paramvalue;
                            break;
                        }
                        else if (sFieldName.ToLower().Equals("painttext"))
                        {
                            sValue = paramremark;
                            break;
                        }
                    }
                }
            }

            return sValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public String GetNewValue(string paramgroup)
        {
            try
            {
                // If the cached row for the group has PARAMVALUE 7, the new value is 8. A
                // non-numeric value makes int.Parse throw, and the catch returns empty text, as it
                // does for an absent or empty value.
                string value = GetParamInfo("paintcaption", " AND MEMBERID='" + PubShare.Memberid + "' " + " AND PARAMGROUP='" + EscapeSql(paramgroup) + "' ");
                if (!value.Equals(""))
                {
                    value = value.Length <= 0 ? "1" : (int.Parse(value) + 1).ToString();

                    return value;
                }
            }
            catch 
            {
            }
            return "";
        }
        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void testFile(string pathform, string pathto)
        {
            FileInfo file = new FileInfo(pathform);
            FileInfo fileTo = new FileInfo(pathto);

            // Creates and deletes an empty target file, then copies the source to it twice, the
            // second copy allowing overwrite. Any failure in these steps is only written to the
            // console.
            try
            {
                using (FileStream fs = fileTo.Create())
                { }
                fileTo.Delete();
                file.CopyTo(pathto);
                file.CopyTo(pathto, true);

            }
            catch
            {
                Console.WriteLine("权限不够请关闭KH客服软件，并重新答打！");
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetSysList(string vwhere)
        {
            this.Function = "Web.Origin.SysParam.SysParamService.GetSysList";
            // vwhere is appended after the member placeholder without escaping, so it must start
            // with AND, as in AND PARAMGROUP<>'Param_Menu'.
            this.JsonCondition = "MEMBERID='{{MEMBERID}}' " + vwhere + "$ORACLE$xtcs$oracle";

            return SearchList();
        }


    }
}
