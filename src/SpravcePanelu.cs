/*
 * Shows one set of 3D receiver points as three 2D projections (XY, YZ and XZ) and a settings panel
 * in a 2×2 table, and sends every display setting to all three views. Receivers arrive through
 * nactiSouradnice and pairwise time differences through setDiference; refreshVsechnyPanely
 * rebuilds the projected lists from the 3D list and redraws. vypocitejOdhady checks both inputs
 * against pocetBodu, finds an initial solution, then computes the estimates and confidence
 * ellipses through Odhady and MatOperace, gives them to each view, and appends a text report under
 * Export. setPocetBodu should come before setDiference, because the flattened array is sized from
 * pocetBodu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.IO;

namespace VypocetSouradnicVysilace
{
    public class SpravcePanelu : TableLayoutPanel
    {
        private GraphicsPanel pnlPudorys_XY;
        private GraphicsPanel pnlNarys_YZ;
        private GraphicsPanel pnlBokorys_XZ;
        private NastaveniBoduPanel pnlNastaveni;
        /// <summary>
        /// Replaced by reference in nactiSouradnice, so this is the caller's own list, not a copy.
        /// </summary>
        private List<Souradnice3D> souradniceVsechny;
        /// <summary>
        /// Null until setDiference runs, which makes vypocitejOdhady refuse to compute. Otherwise
        /// it holds the flattened upper triangle of the difference matrix, n(n-1)/2 values, e.g. 6
        /// for 4 receivers.
        /// </summary>
        private double[] diference;

        /// <summary>
        /// The three projected lists are cleared and refilled on every rebuild, and these same list
        /// instances are passed to the views each time.
        /// </summary>
        private List<Souradnice2D> souradnicePudorys_XY;
        private List<Souradnice2D> souradniceNarys_YZ;
        private List<Souradnice2D> souradniceBokorys_XZ;
        /// <summary>
        /// Created again on every run of vypocitejOdhady.
        /// </summary>
        private Odhady odhady;
        /// <summary>
        /// Expected number of receivers. It drives input validation, the size of the difference
        /// array and the report loops.
        /// </summary>
        private int pocetBodu;


        public SpravcePanelu(int sirka, int vyska)
        {
            this.Width = sirka;
            this.Height = vyska;
            // Stays null until setDiference, so a computation started first stops with the missing
            // differences message.
            diference = null;

            souradniceVsechny = new List<Souradnice3D>();
            souradnicePudorys_XY = new List<Souradnice2D>();
            souradniceNarys_YZ = new List<Souradnice2D>();
            souradniceBokorys_XZ = new List<Souradnice2D>();

            init(sirka, vyska);

            // Default receiver count. The lists are still empty here, so the first refresh draws
            // no points.
            pocetBodu = 4;
            napln2D_souradnice_z_3D_souradnic();
            refreshVsechnyPanely();
        }

        /// <summary>
        /// Only stores the count. An existing difference array of another length is rejected by
        /// vypocitejOdhady until setDiference is called again.
        /// </summary>
        public void setPocetBodu(int pocetBodu)
        {
            this.pocetBodu = pocetBodu;
        }

        private void init(int sirka, int vyska)
        {
            // Each view gets half the area less 10 pixels, e.g. 800×600 gives 390×290 per view.
            int sirkaPanel = sirka / 2 - 10;
            int vyskaPanel = vyska / 2 - 10;
            Image img;

            #region Iniciace panelu s rovinou XY
            pnlPudorys_XY = new GraphicsPanel(sirkaPanel, vyskaPanel);
            // Default ranges: 0–100000 on both horizontal axes, while the views with a Z axis use
            // 0–10000 for Z.
            pnlPudorys_XY.setSS(0, 100000, 0, 100000);

            // Paths are relative to the working directory, and Image.FromFile throws if the file
            // is missing, so construction fails without the images folder.
            img = Image.FromFile("images/radar_zvrchu.png");
            pnlPudorys_XY.setImageRadar(img);
            img = Image.FromFile("images/letadlo_zvrchu.png");

            pnlPudorys_XY.setImageLetadlo(img);
            pnlPudorys_XY.setOsy('x', 'y');
            pnlPudorys_XY.setNapovedaPanelu("   Pohled shora");
            #endregion

            #region Iniciace panelu s rovinou YZ
            pnlNarys_YZ = new GraphicsPanel(sirkaPanel, vyskaPanel);
            pnlNarys_YZ.setSS(0, 100000, 0, 10000);

            img = Image.FromFile("images/radar_zepredu.png");
            pnlNarys_YZ.setImageRadar(img);
            img = Image.FromFile("images/letadlo_zepredu.png");

            pnlNarys_YZ.setImageLetadlo(img);
            pnlNarys_YZ.setOsy('y', 'z');
            pnlNarys_YZ.setNapovedaPanelu(" Pohled zpředu");
            #endregion

            #region Inicace panelu s rovinou XZ
            pnlBokorys_XZ = new GraphicsPanel(sirkaPanel, vyskaPanel);
            pnlBokorys_XZ.setSS(0, 100000, 0, 10000);

            img = Image.FromFile("images/radar_zestrany.png");
            pnlBokorys_XZ.setImageRadar(img);
            img = Image.FromFile("images/letadlo_zestrany.png");

            pnlBokorys_XZ.setImageLetadlo(img);
            pnlBokorys_XZ.setOsy('x', 'z');
            pnlBokorys_XZ.setNapovedaPanelu(" Pohled z boku");
            #endregion

            #region Iniciace panelu pro nastavení parametrů
            // Passing this lets the settings panel call back into this manager.
            pnlNastaveni = new NastaveniBoduPanel(sirkaPanel, vyskaPanel, this);
            #endregion

            // Cells are (column, row): YZ top-left, XZ top-right, XY bottom-left, settings
            // bottom-right.
            Controls.Add(pnlBokorys_XZ, 1, 0);
            Controls.Add(pnlNarys_YZ, 0, 0);
            Controls.Add(pnlPudorys_XY, 0, 1);
            Controls.Add(pnlNastaveni, 1, 1);
        }

        public void refreshVsechnyPanely()
        {
            // Projecting first makes coordinates loaded since the last refresh show up in the
            // redraw.
            napln2D_souradnice_z_3D_souradnic();

            pnlPudorys_XY.Refresh();
            pnlNarys_YZ.Refresh();
            pnlBokorys_XZ.Refresh();
        }

        /// <summary>
        /// Each 3D point gives one named 2D point per view. E.g. (1,2,3) becomes (1,2) in XY, (2,3)
        /// in YZ and (1,3) in XZ.
        /// </summary>
        private void napln2D_souradnice_z_3D_souradnic()
        {
            souradnicePudorys_XY.Clear();
            souradniceNarys_YZ.Clear();
            souradniceBokorys_XZ.Clear();
            for (int i = 0; i < souradniceVsechny.Count; i++)
            {
                souradnicePudorys_XY.Add(
                    new Souradnice2D(souradniceVsechny[i].x, souradniceVsechny[i].y, souradniceVsechny[i].nazev));
                souradniceNarys_YZ.Add(
                    new Souradnice2D(souradniceVsechny[i].y, souradniceVsechny[i].z, souradniceVsechny[i].nazev));
                souradniceBokorys_XZ.Add(
                    new Souradnice2D(souradniceVsechny[i].x, souradniceVsechny[i].z, souradniceVsechny[i].nazev));
            }

            pnlPudorys_XY.setBody(souradnicePudorys_XY);
            pnlNarys_YZ.setBody(souradniceNarys_YZ);
            pnlBokorys_XZ.setBody(souradniceBokorys_XZ);
        }


        /// <summary>
        /// Does not redraw; refreshVsechnyPanely, also called by vypocitejOdhady, projects the new
        /// points.
        /// </summary>
        public void nactiSouradnice(List<Souradnice3D> souradnice)
        {
            souradniceVsechny = souradnice;
        }


        public void checkBoxesChange(kresliMoznosti typ, bool value)
        {
            pnlPudorys_XY.setKresleniNastaveniCheckboxy(typ, value);
            pnlNarys_YZ.setKresleniNastaveniCheckboxy(typ, value);
            pnlBokorys_XZ.setKresleniNastaveniCheckboxy(typ, value);
        }

        public void setMeritko(int value)
        {
            pnlPudorys_XY.setMeritko(value);
            pnlNarys_YZ.setMeritko(value);
            pnlBokorys_XZ.setMeritko(value);
        }

        /// <summary>
        /// Each view gets the boxes for its own two axes, so the X, Y and Z pairs are each shared
        /// by two views.
        /// </summary>
        public void setTextBoxySS(
            TextBox minX,
            TextBox maxX,
            TextBox minY,
            TextBox maxY,
            TextBox minZ,
            TextBox maxZ)
        {
            pnlPudorys_XY.setTextBoxySS(minX, maxX, minY, maxY);
            pnlBokorys_XZ.setTextBoxySS(minX, maxX, minZ, maxZ);
            pnlNarys_YZ.setTextBoxySS(minY, maxY, minZ, maxZ);
        }
        /// <summary>
        /// Ranges are split by axis pair in the same way as setTextBoxySS.
        /// </summary>
        public void setSS(
            double minX, 
            double maxX, 
            double minY, 
            double maxY, 
            double minZ, 
            double maxZ)
        {
            pnlPudorys_XY.setSS(minX, maxX, minY, maxY);
            pnlBokorys_XZ.setSS(minX, maxX, minZ, maxZ);
            pnlNarys_YZ.setSS(minY, maxY, minZ, maxZ);
        }
        /// <summary>
        /// Walks the strict upper triangle row by row, ignoring the diagonal and lower half. With 4
        /// points, the pairs (0,1),(0,2),(0,3),(1,2),(1,3),(2,3) go to indices 0–5. The input must
        /// be a square matrix with side pocetBodu to match the array length.
        /// </summary>
        public void setDiference(double[,] diference)
        {
            int tmpIndex = 0;
            this.diference = new double[MatOperace.n_nad_k(pocetBodu, 2)];
            for (int row = 0; row < diference.GetLength(0) - 1; row++)
            {
                for (int col = row + 1; col < diference.GetLength(0); col++)
                {
                    this.diference[tmpIndex] = diference[row, col];
                    tmpIndex++;
                }
            }
        }

        public void vypocitejOdhady()
        {
            // Kontrola vstupních dat
            if(souradniceVsechny.Count == 0 || souradniceVsechny.Count != pocetBodu)
            {
                MessageBox.Show("Nemáte zadány souřadnice přijímačů",
                    "Chyba vstupních dat",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
                return;
            }
            // The length check also rejects differences left over from before a change of
            // pocetBodu.
            if(diference == null || diference.Length != MatOperace.n_nad_k(pocetBodu, 2))
            {
                MessageBox.Show("Nemáte zadány časové diference",
                    "Chyba vstupních dat",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
                return;
            }

            // Vstupní data jsou v pořádku
            // Zobraz okno PracujiForm
            PracujiForm pf = new PracujiForm();
            // Shown without blocking, and closed both on the failed initial solution path and
            // before the report is written.
            pf.Show();
            // Vykresli / Překresli přijímače
            refreshVsechnyPanely();

            // Vytvoř odhady
            odhady = new Odhady(souradniceVsechny, diference, pocetBodu);

            PocatecniReseni pocatecniReseni = new PocatecniReseni();
            // Pro všechny body
            Souradnice3D pr3D = pocatecniReseni.spocitejPR(souradniceVsechny, pocetBodu, diference);
            // Null means no initial solution was found. The message quotes an iteration count as
            // fixed text.
            if(pr3D == null)
            {
                pf.Close();
                MessageBox.Show("Chyba ve výpočtu počátečního řešení, zkontrolujte vstupní údaje." + Environment.NewLine +
                    "Celkem provedeno iterací: 2 000 000.",
                    "Chyba vstupních dat",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
                return;
            }
            // Vykresli počáteční řešení

            Souradnice2D pr_xy = new Souradnice2D(pr3D.x, pr3D.y);
            Souradnice2D pr_xz = new Souradnice2D(pr3D.x, pr3D.z);
            Souradnice2D pr_yz = new Souradnice2D(pr3D.y, pr3D.z);
            pnlPudorys_XY.setPocatecniReseni(pr_xy);
            pnlBokorys_XZ.setPocatecniReseni(pr_xz);
            pnlNarys_YZ.setPocatecniReseni(pr_yz);

            // Vypočitej odhady + kovarianci
            odhady.nastavPocatecniReseni(pr3D);
            // The estimates are asked for only after the initial solution is set and the matrices
            // are generated.
            odhady.generujVsechnyMatice();
            var gamma = odhady.vypocitejGammaDvaStriska();

            // Rows 0, 1 and 2 of the first column of gamma are read as x, y and z.
            Souradnice2D p_xy = new Souradnice2D(gamma[0, 0], gamma[1, 0]);
            Souradnice2D p_xz = new Souradnice2D(gamma[0, 0], gamma[2, 0]);
            Souradnice2D p_yz = new Souradnice2D(gamma[1, 0], gamma[2, 0]);

            pnlPudorys_XY.setSouradniceLetadla(p_xy);
            pnlBokorys_XZ.setSouradniceLetadla(p_xz);
            pnlNarys_YZ.setSouradniceLetadla(p_yz);


            // The inverted 3D matrix is reduced to a 2×2 matrix for each projection plane before
            // building that plane's ellipse, which also gets pocetBodu.
            var var3d = odhady.vypocitejVarGammaDvaStriska().Inverse();
            var var2d_xy = MatOperace.varMatice2DProKonfElipsu(var3d, projekce.xy);
            var var2d_xz = MatOperace.varMatice2DProKonfElipsu(var3d, projekce.xz);
            var var2d_yz = MatOperace.varMatice2DProKonfElipsu(var3d, projekce.yz);

            KonfidencniElipsa el_xy = new KonfidencniElipsa(var2d_xy, new Souradnice2D(gamma[0, 0], gamma[1, 0]), pocetBodu);
            KonfidencniElipsa el_xz = new KonfidencniElipsa(var2d_xz, new Souradnice2D(gamma[0, 0], gamma[2, 0]), pocetBodu);
            KonfidencniElipsa el_yz = new KonfidencniElipsa(var2d_yz, new Souradnice2D(gamma[1, 0], gamma[2, 0]), pocetBodu);

            pnlPudorys_XY.setKonfElipsa(el_xy);
            pnlBokorys_XZ.setKonfElipsa(el_xz);
            pnlNarys_YZ.setKonfElipsa(el_yz);

            // Export dat do textového souboru

            var txtBuilder = new StringBuilder();
            txtBuilder.Append("Přijímače (x;y;z):" + Environment.NewLine);
            for(int row = 0; row < pocetBodu; row++)
            {
                txtBuilder.Append(
                    souradniceVsechny[row].nazev + ": " +
                    souradniceVsechny[row].x + ";" +
                    souradniceVsechny[row].y + ";" +
                    souradniceVsechny[row].z + Environment.NewLine
                    );
            }
            txtBuilder.Append(Environment.NewLine);
            txtBuilder.Append("Časové diference:" + Environment.NewLine);
            int tmpIndex = 0;
            for (int row = 0; row < pocetBodu - 1; row++)
            {
                for(int col = row + 1; col < pocetBodu; col++)
                {
                    // The label joins the two indices without a separator, e.g. row 0 and column 2
                    // give "Δ02". It walks the pairs in the same order that setDiference stored
                    // them.
                    txtBuilder.Append(
                        "Δ" + row + col + ": " +
                        diference[tmpIndex] + Environment.NewLine
                        );
                    tmpIndex++;
                }
            }
            txtBuilder.Append(Environment.NewLine);
            txtBuilder.Append("Odhad Gamma:" + Environment.NewLine);
            // Each estimate is computed again from odhady instead of reusing gamma from above.
            txtBuilder.Append(odhady.vypocitejGammaDvaStriska().ToString() + Environment.NewLine);
            txtBuilder.Append("Odhad Beta:" + Environment.NewLine);
            txtBuilder.Append(odhady.vypocitejBetaDvaStriska().ToString() + Environment.NewLine);
            txtBuilder.Append("var(Gamma):" + Environment.NewLine);
            txtBuilder.Append(odhady.vypocitejVarGammaDvaStriska().ToString() + Environment.NewLine);
            txtBuilder.Append("var(Beta):" + Environment.NewLine);
            txtBuilder.Append(odhady.vypocitejVarBetaDvaStriska().ToString() + Environment.NewLine);
            txtBuilder.Append(Environment.NewLine);
            txtBuilder.Append("cov(Beta,Gamma):" + Environment.NewLine);
            txtBuilder.Append(odhady.vypocitejCovBetaGammaDvaStriska().ToString() + Environment.NewLine);

            // The name uses local time, unpadded, to the second, e.g. day 5, month 3, 9:07:02
            // becomes "5.3.<year> [9-7-2]".
            var now = DateTime.Now;
            string nazevSouboru =
                now.Day + "." +
                now.Month + "." +
                now.Year + " [" +
                now.Hour + "-" +
                now.Minute + "-" +
                now.Second + "]";

            // Relative to the working directory, like the images.
            if(!Directory.Exists("Export"))
            {
                Directory.CreateDirectory("Export");
            }

            pf.Close();

            // AppendAllText creates the file if needed, so two runs in the same second go into one
            // file.
            File.AppendAllText("Export/" + nazevSouboru + ".txt", txtBuilder.ToString());
        }

    }
}
