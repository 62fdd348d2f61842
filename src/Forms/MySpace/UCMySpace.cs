using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.MySpace
{
    public class UCMySpace : UserControl
    {

    }
}
