// Stand-in for DevComponents DotNetBar: the Office 2007 form base classes, here plain Windows Forms forms.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
    }

    public class Office2007RibbonForm : Form
    {
    }
}
