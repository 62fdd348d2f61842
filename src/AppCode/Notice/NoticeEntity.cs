/*
 * Plain data holder for one notice. Each string property only reads and writes its own backing
 * field, with no validation or conversion. NoticeService serialises whole instances with
 * ObjectToJson when adding or modifying notices. getNoticeInfo fills only Begdate, Enddate,
 * Noticecontent and Tid from a query row and leaves the rest null.
 */
namespace Com.TELMEBEX.AppCode.Notice
{
    public class NoticeEntity
    {
        /// <summary>
        /// Tid is the key that NoticeService puts in its GetNoticeInfo and ModifyNotice conditions,
        /// separate from Mainkey.
        /// </summary>
        private string _tid;
        private string _mainkey;
        private string _username;
        private string _memberid;
        private string _noticecontent;
        /// <summary>
        /// Dates are held as strings copied with ToString from the query row, so their format is
        /// whatever the query returns.
        /// </summary>
        private string _begdate;
        private string _enddate;
        private string _seeid;
        private string _bymodo;

        //推荐标识
        public string Tid
        {
            get { return _tid; }
            set { _tid = value; }
        }
        ///<summary>
        /// 主键
        ///</summary>
        public string Mainkey
        {
            get { return _mainkey; }
            set { _mainkey = value; }
        }
        /// <summary>
        /// 用户名称 
        /// </summary>
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }	/// <summary>
        /// 法人id
        /// </summary>
        public string Memberid
        {
            get { return _memberid; }
            set { _memberid = value; }
        }
        ///<summary>
        /// 通知内容
        /// </summary>
        public string Noticecontent
        {
            get { return _noticecontent; }
            set { _noticecontent = value; }
        }
        ///<summary>
        /// 开始日期
        ///</summary>
        public string Begdate
        {
            get { return _begdate; }
            set { _begdate = value; }
        }
        ///<summary>
        /// 结束日期
        /// </summary>
        public string Enddate
        {
            get { return _enddate; }
            set { _enddate = value; }
        }
        ///<summary>
        /// 应知悉员工
        /// </summary>
        public string Seeid
        {
            get { return _seeid; }
            set { _seeid = value; }
        }/// <summary>
        /// 标示 
        /// </summary>
        public string Bymodo
        {
            get { return _bymodo; }
            set { _bymodo = value; }
        }
    }
}
