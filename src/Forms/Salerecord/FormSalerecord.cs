using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Salerecord
{
    public class FormSalerecord : Form
    {
        public static string flag = "";
        public static string seeid = "";
        public static string custnamewhere = "";
    }
}
