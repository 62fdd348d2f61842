/*
 * Plain data holder for one sales commission record. Every property is a string that only reads
 * and writes its own backing field, with no parsing, validation or derived values. The amounts
 * Receivable, Arrears and Collections are kept as text and never checked against each other, so
 * any relation among them depends on the code that fills them. Saledate, Backdate and Regdate are
 * raw strings too, with no format enforced.
 */
namespace Com.TELMEBEX.AppCode.Salerecord
{
    public class SalerecordEntity
    {
        /// <summary>
        /// No constructor sets these fields, so each starts out null until it is assigned.
        /// </summary>
        private string _custname;
        private string _levelname;
        private string _mainkey;
        private string _memberid;
        private string _username;
        /// <summary>
        /// Because the amounts are strings, summing, comparing or sorting them numerically needs a
        /// conversion first. Null, empty or non-numeric text is stored unchanged.
        /// </summary>
        private string _receivable;
        private string _arrears;
        private string _collections;
        private string _productname;
        /// <summary>
        /// The value date and the arrival date carry no ordering rule here, so a Backdate earlier
        /// than Saledate is accepted.
        /// </summary>
        private string _saledate;
        private string _backdate;
        private string _remark;
        /// <summary>
        /// Here Seeid holds the employee who entered the record, while NoticeEntity uses the same
        /// name for the staff who should see a notice.
        /// </summary>
        private string _seeid;
        private string _regdate;

        ///<summary>
        /// 客户名称 
        /// </summary>
        public string Custname
        {
            get { return _custname; }
            set { _custname = value; }
        }
        ///<summary>
        /// 客户分级
        /// </summary>
        public string Levelname
        {
            get { return _levelname; }
            set { _levelname = value; }
        }
        ///<summary>
        /// 主键
        /// </summary>
        public string Mainkey
        {
            get { return _mainkey; }
            set { _mainkey = value; }
        }
        ///<summary>
        /// 法人id
        /// </summary>
        public string Memberid
        {
            get { return _memberid; }
            set { _memberid = value; }
        }
        /// <summary>
        /// 客户经理 
        /// </summary>
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }
        ///<summary>
        /// 应收佣金 
        /// </summary>
        public string Receivable
        {
            get { return _receivable; }
            set { _receivable = value; }
        }
        /// <summary>
        /// 欠收佣金
        /// </summary>
        public string Arrears
        {
            get { return _arrears; }
            set { _arrears = value; }
        }
        /// <summary>
        /// 实收佣金
        /// </summary>
        public string Collections
        {
            get { return _collections; }
            set { _collections = value; }
        }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string Productname
        {
            get { return _productname; }
            set { _productname = value; }
        }
        /// <summary>
        /// 起息日
        /// </summary>
        public string Saledate
        {
            get { return _saledate; }
            set { _saledate = value; }
        }
        /// <summary>
        /// 到账日期 
        /// </summary>
        public string Backdate
        {
            get { return _backdate; }
            set { _backdate = value; }
        }
        ///<summary>
        /// 备注 
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// 录入员工
        /// </summary>
        public string Seeid
        {
            get { return _seeid; }
            set { _seeid = value; }
        }/// <summary>
        /// 录入日期
        /// </summary>
        public string Regdate
        {
            get { return _regdate; }
            set { _regdate = value; }
        }
    }
}
