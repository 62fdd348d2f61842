using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Sms
{
    public class UCSms : UserControl
    {
        public static double allPages = 1;
    }
}
