/*
 * Holds one warranty deposit record as plain read/write properties, each backed by a private field
 * with no validation or conversion in its accessors. WarrantyService serializes an instance to
 * JSON to insert or update a record, so these property values become the data sent through
 * ExecuteDatabase. Apart from Regtime, every value is a string, so dates, amounts and flags stay
 * as text in whatever form the caller supplies.
 */
using System;

namespace Com.TELMEBEX.AppCode.Warranty
{
    /// <summary>
    /// 质保金
    /// </summary>
    public class WarrantyEntity
    {
        /// <summary>
        /// Its own comment calls this the primary key, yet WarrantyService.UpdateWarranty selects
        /// rows by session member id and a guarantee number passed as where_seeid, not by this
        /// value.
        /// </summary>
        private string _warrantyno;
        /// <summary>
        /// 质保金编号,主键
        /// </summary>
        public string Warrantyno
        {
            get { return _warrantyno; }
            set { _warrantyno = value; }
        }
        /// <summary>
        /// UpdateWarranty sends its vwhere argument as where_seeid, which pairs it with this
        /// property rather than with Warrantyno.
        /// </summary>
        private string _seeid;
        /// <summary>
        /// 保函号
        /// </summary>
        public string Seeid
        {
            get { return _seeid; }
            set { _seeid = value; }
        }
        /// <summary>
        /// AddWarranty overwrites this with PubShare.Memberid before serializing, so a caller's
        /// value is discarded on insert; UpdateWarranty sends whatever the caller set.
        /// </summary>
        private string _memberid;
        /// <summary>
        /// 会员号
        /// </summary>
        public string Memberid
        {
            get { return _memberid; }
            set { _memberid = value; }
        }
        /// <summary>
        /// AddWarranty likewise replaces this with PubShare.UserName, and its insert condition
        /// filters on both this and Memberid.
        /// </summary>
        private string _username;
        /// <summary>
        /// 创建者
        /// </summary>
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }
        private string _customername;
        /// <summary>
        /// 客户名称
        /// </summary>
        public string Customername
        {
            get { return _customername; }
            set { _customername = value; }
        }
        private string _safename;
        /// <summary>
        /// 出具保函保证
        /// </summary>
        public string Safename
        {
            get { return _safename; }
            set { _safename = value; }
        }
        private string _safeidcard;
        /// <summary>
        /// 出具保函保证
        /// </summary>
        public string Safeidcard
        {
            get { return _safeidcard; }
            set { _safeidcard = value; }
        }
        private string _safetype;
        /// <summary>
        /// 保函类别
        /// </summary>
        public string Safetype
        {
            get { return _safetype; }
            set { _safetype = value; }
        }
        /// <summary>
        /// Kept as a string rather than a DateTime, so its format is whatever the caller writes;
        /// contrast Regtime below.
        /// </summary>
        private string _effectdate;
        /// <summary>
        /// 保函生效日期
        /// </summary>
        public string Effectdate
        {
            get { return _effectdate; }
            set { _effectdate = value; }
        }
        /// <summary>
        /// The amount is held as text and nothing here parses or checks it, so a non-numeric value
        /// reaches the JSON unchanged except for the ToDBC conversion the service applies to the
        /// whole JSON.
        /// </summary>
        private string _safemoney;
        /// <summary>
        /// 保函金额
        /// </summary>
        public string Safemoney
        {
            get { return _safemoney; }
            set { _safemoney = value; }
        }
        private string _safedeadline;
        /// <summary>
        /// 保函期限
        /// </summary>
        public string Safedeadline
        {
            get { return _safedeadline; }
            set { _safedeadline = value; }
        }
        /// <summary>
        /// This flag is kept as text; no set of allowed values is enforced in this class.
        /// </summary>
        private string _handintype;
        /// <summary>
        /// 是否需要客户上交外保
        /// </summary>
        public string Handintype
        {
            get { return _handintype; }
            set { _handintype = value; }
        }
        private string _openbank;
        /// <summary>
        /// 开户行名称
        /// </summary>
        public string Openbank
        {
            get { return _openbank; }
            set { _openbank = value; }
        }
        private string _benefitidcard3;
        /// <summary>
        /// 保函签发人员身份证号
        /// </summary>
        public string Benefitidcard3
        {
            get { return _benefitidcard3; }
            set { _benefitidcard3 = value; }
        }
        private string _benefitidcard1;
        ///<summary>
        /// 受益人授权代表身份证号
        /// </summary>
        public string Benefitidcard1
        {
            get { return _benefitidcard1; }
            set { _benefitidcard1 = value; }
        }
        private string _benefitidcard2;
        /// <summary>
        /// 申请人授权代表身份证
        /// </summary>
        public string Benefitidcard2
        {
            get { return _benefitidcard2; }
            set { _benefitidcard2 = value; }
        }
        private string _benefitname3;
        /// <summary>
        /// 保函签发人员
        /// </summary>
        public string Benefitname3
        {
            get { return _benefitname3; }
            set { _benefitname3 = value; }
        }
        private string _benefitname1;
        /// <summary>
        /// 受益人授权代表
        /// </summary>
        public string Benefitname1
        {
            get { return _benefitname1; }
            set { _benefitname1 = value; }
        }
        private string _benefitname2;
        /// <summary>
        /// 申请人授权代表
        /// </summary>
        public string Benefitname2
        {
            get { return _benefitname2; }
            set { _benefitname2 = value; }
        }
        private string _additionnal;
        /// <summary>
        /// 备注
        /// </summary>
        public string Additionnal
        {
            get { return _additionnal; }
            set { _additionnal = value; }
        }
        /// <summary>
        /// This is the only non-string property; if it is never assigned it keeps
        /// default(DateTime), which is DateTime.MinValue, and that value is what gets serialized.
        /// </summary>
        private DateTime _regtime;
        /// <summary>
        /// 登记时间
        /// </summary>
        public DateTime Regtime
        {
            get { return _regtime; }
            set { _regtime = value; }
        }
        private string _bankno;
        /// <summary>
        /// 银行账号
        /// </summary>
        public string Bankno
        {
            get { return _bankno; }
            set { _bankno = value; }
        }
        /// <summary>
        /// This portion of the guarantee amount is text, and nothing here compares it with
        /// Safemoney.
        /// </summary>
        private string _timesafemoney;
        /// <summary>
        /// 其中定期存单质押
        /// </summary>
        public string Timesafemoney
        {
            get { return _timesafemoney; }
            set { _timesafemoney = value; }
        }
        private string _handindeadline;
        /// <summary>
        /// 外保上交期限
        /// </summary>
        public string Handindeadline
        {
            get { return _handindeadline; }
            set { _handindeadline = value; }
        }
        private string _effecttimes;
        /// <summary>
        /// 有量时间
        /// </summary>
        public string Effecttimes
        {
            get { return _effecttimes; }
            set { _effecttimes = value; }
        }
        private string _iseffect;
        /// <summary>
        /// 是否可用
        /// </summary>
        public string Iseffect
        {
            get { return _iseffect; }
            set { _iseffect = value; }
        }
    }
}
