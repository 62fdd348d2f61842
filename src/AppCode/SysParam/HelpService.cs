namespace Com.TELMEBEX.AppCode.SysParam
{
    /// <summary>
    /// 帮助类公共模块
    /// 使用格式：
    /// HelpService.GetHelpService(串);
    /// 输入串为：
    /// 窗体：F1
    /// 窗体：F1
    /// C编码.C编码:F1事件[
    /// 窗体：F1
    /// 窗体：F1]
    /// C编码.C编码:F1事件[窗体：F1]C编码.C编码:F1事件[窗体：F1]
    /// </summary>
    public class HelpService
    {
        /// <summary>
        /// 调用帮助界面
        /// </summary>
        /// <param name="flag"></param>
        public static void GetHelpService(string flag)
        {
            // flag is static, so it is set before the form is created, and each call replaces the
            // value shared by every FormHelp.
            Forms.Help.FormHelp.flag = flag;
            Forms.Help.FormHelp help = new Forms.Help.FormHelp();
            help.Show();
        }
    }
}
