using System.Data.SqlClient;

namespace Com.TELMEBEX.AppCode.Common
{
    /// <summary>
    /// String constants only, not an enum type, so callers compare values with string equality. The
    /// SMS status codes stay strings, including the negative one, so they should not be parsed or
    /// ordered as numbers. The Param_ values are display text, so changing one changes the text
    /// every user of that field sees.
    /// </summary>
    public class ParamEnum
    {
        /// <summary>
        ///  客户参数
        /// </summary>
        public static readonly string Param_Cust = "牛奶参数";

        /// <summary>
        /// 客户栏目参数
        /// </summary>
        public static readonly string Param_Cole = "栏目参数";

        /// <summary>
        /// 基本资料
        /// </summary>
        public static readonly string Param_Base = "基本信息";

        /// <summary>
        /// 联系人
        /// </summary>
        public static readonly string Param_Address = "联系人";

        /// <summary>
        ///IP段参数
        /// </summary>
        public static readonly string Param_IP_PV = "IP限制";

        /// <summary>
        /// 菜单
        /// </summary>
        public static readonly string Param_Menu = "菜单";


        # region  <<<短消息>>>

        /// <summary>
        /// 短信状态->新建
        /// </summary>
        public static readonly string SMS_NEW = "0";

        /// <summary>
        /// 短信状态->发送成功
        /// </summary>
        public static readonly string SMS_SUCCESS = "84";

        /// <summary>
        /// 短信状态->发送失败
        /// </summary>
        public static readonly string SMS_FAILURE = "2";

        /// <summary>
        /// 短信状态->资费不足
        /// </summary>
        public static readonly string SMS_NORESOURCE = "-3";

        /// <summary>
        /// 短信来源=》客户
        /// </summary>
        public static readonly string SMSFROM_MYCUSTOMER = "g";

        /// <summary>
        /// 短信来源=》通讯录
        /// </summary>
        public static readonly string SMSFROM_ADDRESS = "a";

        /// <summary>
        /// 短信来源=》短信管理
        /// </summary>
        public static readonly string SMSFROM_SMSMANAGE = "s";

        
        #endregion


    }
}
