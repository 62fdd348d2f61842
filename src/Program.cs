using System;
using System.Windows.Forms;

using Com.TELMEBEX.AppCode.User;
using Com.Server.AppCode.Common;
using Com.TELMEBEX.AppCode.SysParam;
using System.Runtime.CompilerServices;
using Com.TELMEBEX.AppCode.Common;

using System.IO;

using Com.TELMEBEX.Forms.SysParam;

namespace Com.TELMEBEX
{
    sealed class Program
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // GetAuthorizedFromConfig returns an empty string instead of null, so ToLower always
            // has a value here, and the match ignores case.
            if (GetAuthorizedFromConfig().ToLower().Equals("test"))
            {
                WipeFile.WipeAllFile();
                if (MessageBox.Show("系统配置文件已被损坏，请重新安装程序", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    Application.Exit();
                }
                // Application.Exit does not leave Main when no message loop is running yet, so
                // this return is what ends startup.
                return;
            }

            // This comparison is case-sensitive, unlike the config check above.
            if (Authorizate.Authorizate_CopyRight.Equals("Test"))
            {
                string USBDisk = Win32Management.GetUSBDisk();
                string checkFile = USBDisk + "0001_2001022003300914.txt";
                // A drive string shorter than two characters counts as no USB drive found.
                if (USBDisk.Length < 2 || System.IO.File.Exists(checkFile) == false)
                {
                    MessageBox.Show("您的U盘未带有附属文件，验证程序已退出", "错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Application.Exit();
                }
                else
                {
                    SysParamService _rp = new SysParamService();

                    checkFile = USBDisk + "getConnectionNumber.C#";
                    string toFile = Application.StartupPath + "\\getConnectionNumber.C#";
                    _rp.testFile(checkFile, toFile);

                    checkFile = USBDisk + "afterConnection.C#";
                    toFile = Application.StartupPath + "\\afterConnection.C#";
                    _rp.testFile(checkFile, toFile);

                    _rp = null;
                }
            }

            PubShare.InitParaAndSqlTemp();

            UserService _us = new UserService();
            bool registed = _us.IsRegistUser();
            if (!registed)
            {
                if (Authorizate.Authorizate_CopyRight.Equals("Test"))
                {

                    FormReg _frmReg = new FormReg();
                    if (_frmReg.ShowDialog() == DialogResult.OK)
                    {
                        Application.Run(new FormLogin());
                    }
                    else
                    {
                        Application.Exit();
                    }
                    _frmReg = null;
                }
                else
                {

                    FormDemoReg _frmReg = new FormDemoReg();
                    if (_frmReg.ShowDialog() == DialogResult.OK)
                    {
                        Application.Run(new FormLogin());
                    }
                    else
                    {
                        Application.Exit();
                    }
                    _frmReg = null;

                }
            }
            else
            {
                Application.Run(new FormLogin());
            }

            _us = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetAuthorizedFromConfig()
        {
            XmlRule xmlRule = new XmlRule("AppCode\\xmlRule.System.CManageCode");

            string strmValue = xmlRule.getXmlNodeValue("Authorized");
            xmlRule = null;
            // A missing or empty node gives an empty string; otherwise the value is returned
            // trimmed.
            if (strmValue != null && strmValue.Length > 0)
            {
                return strmValue.Trim();
            }
            else
            {
                return "";
            }
        }
    }
}
