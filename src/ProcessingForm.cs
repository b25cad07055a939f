using System.Windows.Forms;

namespace VallaLix
{
    /// <summary>
    /// The "processing" message shown while the Management Tool waits on the cameras.
    /// </summary>
    public partial class ProcessingForm : Form
    {
        public ProcessingForm()
        {
            InitializeComponent();
            this.Text = VallaLixHelper.GetGlobalizeString("0020");
            labelProcessing.Text = VallaLixHelper.GetGlobalizeString("0093");
        }
    }
}
