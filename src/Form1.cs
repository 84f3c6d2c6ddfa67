/*
 * Hosts the main window: it fills the screen's working area, embeds a SpravcePanelu inside
 * pnlHlavni and forwards every user action to it. Each checkbox handler passes its kresliMoznosti
 * flag with the box's new state, the coordinate-system button parses six bounds and hands them to
 * setSS, and the calculation button calls vypocitejOdhady. The manager is created only after the
 * window has been resized, so it gets the enlarged panel size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VypocetSouradnicVysilace
{
    public partial class Form1 : Form
    {
        private SpravcePanelu spravcePanelu;
        private int pracovniSirka;
        private int pracovniDelka;

        public Form1()
        {
            InitializeComponent();

            this.Text = "Výpočet souřadnic vysílače.";

            // The working area's Right and Bottom edges serve as width and height, and equal
            // minimum and maximum sizes stop the user from resizing the window.
            Rectangle prac = Screen.GetWorkingArea(this);
            this.Location = new Point(prac.Left, prac.Top);
            this.Width = prac.Right;
            this.Height = prac.Bottom;

            // These are read after the window grew: pnlHlavni is anchored to all four sides, so it
            // has stretched with the form and these values give the final drawing area.
            pracovniSirka = pnlHlavni.Width;
            pracovniDelka = pnlHlavni.Height;

            this.MinimumSize = new Size(prac.Right, prac.Bottom);
            this.MaximumSize = new Size(prac.Right, prac.Bottom);

            init();
        }

        private void init()
        {
            spravcePanelu = new SpravcePanelu(pracovniSirka, pracovniDelka);
            pnlHlavni.Controls.Add(spravcePanelu);
            spravcePanelu.setTextBoxySS(txtMinX, txtMaxX, txtMinY, txtMaxY, txtMinZ, txtMaxZ);
            this.AutoScroll = true;
        }

        private void chckBoxNazvy_CheckedChanged(object sender, EventArgs e)
        {
            spravcePanelu.checkBoxesChange(kresliMoznosti.nazvy, chckBoxNazvy.Checked);
        }

        private void chckBoxSouradnice_CheckedChanged(object sender, EventArgs e)
        {
            spravcePanelu.checkBoxesChange(kresliMoznosti.souradnice, chckBoxSouradnice.Checked);
        }

        private void chckBoxObrazekLetadla_CheckedChanged(object sender, EventArgs e)
        {
            spravcePanelu.checkBoxesChange(kresliMoznosti.obrazekLetadla, chckBoxObrazekLetadla.Checked);
        }

        private void chckBoxKonfElipsa_CheckedChanged(object sender, EventArgs e)
        {
            spravcePanelu.checkBoxesChange(kresliMoznosti.konfElipsa, chckBoxKonfElipsa.Checked);
        }

        private void chbxPocReseni_CheckedChanged(object sender, EventArgs e)
        {
            spravcePanelu.checkBoxesChange(kresliMoznosti.pocReseni, chbxPocReseni.Checked);
        }

        private void btnNastavitSS_Click(object sender, EventArgs e)
        {
            double odX = 0;
            double doX = 0;
            double odY = 0;
            double doY = 0;
            double odZ = 0;
            double doZ = 0;

            // double.Parse follows the current culture, which is why the message speaks of a
            // comma. If any of the six fields fails to parse, setSS is not called, and an
            // exception from setSS itself shows the same message.
            try
            {
                odX = double.Parse(txtMinX.Text);
                doX = double.Parse(txtMaxX.Text);
                odY = double.Parse(txtMinY.Text);
                doY = double.Parse(txtMaxY.Text);
                odZ = double.Parse(txtMinZ.Text);
                doZ = double.Parse(txtMaxZ.Text);

                spravcePanelu.setSS(odX, doX, odY, doY, odZ, doZ);
            }
            catch (Exception)
            {
                MessageBox.Show("Prvky souřadného systému musí být ve formátu číslo nebo číslo[čárka]číslo", "Špatný formát vstupu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
        }

        private void konecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void btnSpocitej_Click(object sender, EventArgs e)
        {
            spravcePanelu.vypocitejOdhady();
        }
    }
}
