/*
 * A thin status window that stays above other windows and has no title-bar buttons or controls of
 * its own.
 */
using System.Windows.Forms;

namespace VypocetSouradnicVysilace
{
    public class PracujiForm : Form
    {
        public PracujiForm()
        {
            this.Width = 400;
            this.Height = 30;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ControlBox = false;
            this.Text = "Pracuji . . .";
        }
    }
}
