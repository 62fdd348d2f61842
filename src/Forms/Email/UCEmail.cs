using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Email
{
    public class UCEmail : UserControl
    {
        public static double allPages = 1;
    }
}
