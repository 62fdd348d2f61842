using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.SysParam
{
    public class FormDemoReg : Form
    {

    }
}
