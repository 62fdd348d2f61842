using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Customer
{
    public class FormQQ : Form
    {

    }
}
