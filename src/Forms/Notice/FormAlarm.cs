using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Notice
{
    public class FormAlarm : Form
    {

    }
}
