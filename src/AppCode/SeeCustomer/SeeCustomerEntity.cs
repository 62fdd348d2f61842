/*
 * Plain record of five string fields, with the date kept as text rather than as a DateTime.
 * SeeCustomerService serialises it to JSON for its add and update procedures and passes the key
 * that identifies a record separately in the condition.
 */
namespace Com.TELMEBEX.AppCode.SeeCustomer
{
    public class SeeCustomerEntity
    {
        private string _realname;

        public string Realname
        {
            get { return _realname; }
            set { _realname = value; }
        }
        private string _seeid;

        public string Seeid
        {
            get { return _seeid; }
            set { _seeid = value; }
        }
        private string _thing;

        public string Thing
        {
            get { return _thing; }
            set { _thing = value; }
        }
        private string _seedate;

        public string Seedate
        {
            get { return _seedate; }
            set { _seedate = value; }
        }
        private string _mainkey;

        public string Mainkey
        {
            get { return _mainkey; }
            set { _mainkey = value; }
        }
    }
}
