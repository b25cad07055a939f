using System.Windows.Forms;

namespace VallaLix
{
    /// <summary>
    /// Tells at start which network access IP Finder needs; ticking the box stops it showing again.
    /// </summary>
    public partial class NetworkAlarmForm : Form
    {
        public NetworkAlarmForm()
        {
            InitializeComponent();
            setUI();
        }

        private void setUI()
        {
            this.Text = VallaLixHelper.GetGlobalizeString("0033");
            labelNetworkAlarm.Text = VallaLixHelper.GetGlobalizeString("0044");
            checkBoxNetworkAlarm.Text = VallaLixHelper.GetGlobalizeString("0045");
            buttonOK.Text = VallaLixHelper.GetGlobalizeString("0046");
        }
    }
}
