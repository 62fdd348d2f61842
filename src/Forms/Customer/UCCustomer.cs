using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Customer
{
    public class UCCustomer : UserControl
    {
        public static double allPages = 1;
        public static int qqflag = 0;
        public static string seeid = "";
        public static string tab_seeid = "";
        public static string tid = "";
    }
}
