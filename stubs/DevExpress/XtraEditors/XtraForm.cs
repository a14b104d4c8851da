// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms for this program.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }
}
