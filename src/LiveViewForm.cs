using System.Windows.Forms;

namespace VallaLix
{
    /// <summary>
    /// Empty: only a handler that no menu item calls creates it.
    /// </summary>
    public partial class LiveViewForm : Form
    {
        public LiveViewForm()
        {
            InitializeComponent();
        }
    }
}
