using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Warranty
{
    public class UCWarranty : UserControl
    {
        public static double allPages = 1;
    }
}
