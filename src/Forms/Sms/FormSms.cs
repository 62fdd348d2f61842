using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Sms
{
    public class FormSms : Form
    {

    }
}
