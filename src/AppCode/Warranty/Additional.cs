/*
 * Models an additional coverage item attached to a warranty, and lists, adds or deletes such items
 * through the safewbxlx function of the BusinessRule base. Each service method sets Function and
 * builds JsonCondition, plus JsonData for writes. It then calls SearchList for reads or
 * ExecuteDatabase for writes. Writes report success as a positive row count.
 */
using System;
using System.Runtime.CompilerServices;
using Com.Server.AppCode.Rule;
using Com.TELMEBEX.AppCode.Common;
using System.Data;

namespace Com.TELMEBEX.AppCode.Warranty
{
    /// <summary>
    /// String-only holder serialized by ObjectToJson in AddAdditional; SAFEMONEY is kept as text,
    /// not as a number.
    /// </summary>
    public class AdditionalEntity
    {
        private string _ADDITIONALID;
        private string _WARRANTYNO;
        private string _SAFETYPE;
        private string _SAFEMONEY;

        public string ADDITIONALID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ADDITIONALID; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ADDITIONALID = value; }
        }

        public string WARRANTYNO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _WARRANTYNO; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _WARRANTYNO = value; }
        }

        public string SAFETYPE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _SAFETYPE; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _SAFETYPE = value; }
        }

        public string SAFEMONEY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _SAFEMONEY; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _SAFEMONEY = value; }
        }
    }

    public class AdditionalService : BusinessRule
    {
        /// <summary>
        /// 转义条件中的单引号
        /// </summary>
        private static string SqlEscape(string value)
        {
            // Same quote doubling as in UserService: a'b becomes a''b, and null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取附加险列表
        /// </summary>
        /// <param name="warrantyNo">保单号码</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetAdditionalList(string warrantyNo)
        {
            this.Function = "safewbxlx";
            this.JsonCondition = " WHERE MEMBERID='" + PubShare.Memberid + "' AND WARRANTYNO='" + SqlEscape(warrantyNo) + "'";
            // The result comes straight from SearchList with no null or empty check.
            return this.SearchList();
        }

        /// <summary>
        /// 添加附加险
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddAdditional(AdditionalEntity additionalEntity)
        {
            this.Function = "safewbxlx";
            // The serialized entity is passed through PubShare.ToDBC before it is assigned as the
            // data to write.
            this.JsonData = PubShare.ToDBC(this.ObjectToJson(additionalEntity));
            this.JsonCondition = " WHERE MEMBERID='" + PubShare.Memberid + "' AND UPDATEUSER='" + SqlEscape(PubShare.UserName) + "'";
            int iRow = this.ExecuteDatabase();
            return iRow > 0;
        }

        /// <summary>
        /// 删除附加险
        /// </summary>
        /// <param name="vwhereAdd">例：AND WARRANTYNO='N01201270999999' AND SAFETYPE='001','002'</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DelAdditional(string vwhereAdd)
        {
            this.Function = "safewbxlx";
            // vwhereAdd is inserted as is, with no escaping, so it must begin with AND and carry
            // its own quoting. The 1=1 lets the fragment be appended without a leading condition;
            // an empty argument leaves only 1=1.
            this.JsonCondition = " WHERE 1=1 " + vwhereAdd + " ";
            // JsonData receives the same condition text as JsonCondition.
            this.JsonData = this.JsonCondition;
            int iRow = this.ExecuteDatabase();
            return iRow > 0;
        }
    }
}
