using System.Windows.Forms;

namespace Zalbevan
{
    /// <summary>
    /// The base class of the program's windows.
    /// </summary>
    public class ZalbevanForm : Form
    {
    }
}
