using System.Windows.Forms;

namespace fmGrabber
{
    /// <summary>
    /// The login dialog of Import favs!: asks for the Last.fm user whose loved tracks are imported.
    /// </summary>
    public partial class ChooseLoginBox : Form
    {
        public ChooseLoginBox()
        {
            InitializeComponent();
        }

        public string getChoosenLogin()
        {
            return loginTextBox.Text;
        }
    }
}
