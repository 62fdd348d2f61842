using System;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.SeeCustomer
{
    public class FormEditSeeCust : Form
    {

    }
}
