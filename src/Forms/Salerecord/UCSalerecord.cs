using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Salerecord
{
    public class UCSalerecord : UserControl
    {
        public static double allPages = 1;
    }
}
