using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Help
{
    public class FormHelp : Form
    {
        public static string flag = "";
    }
}
