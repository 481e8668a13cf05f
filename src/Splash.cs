/*
 * Splash window whose constructor only builds the designer's borderless, centred title label.
 */
using System.Windows.Forms;

namespace PrinoVex.Excel2vCard
{
    public partial class Splash : Form
    {
        public Splash()
        {
            InitializeComponent();
        }
    }
}
