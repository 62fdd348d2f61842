using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Customer
{
    public class FormExplorer : Form
    {
        public static string flag = "";
    }
}
