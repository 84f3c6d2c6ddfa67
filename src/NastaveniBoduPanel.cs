/*
 * A Windows Forms panel for entering the number of receivers, three numeric settings held in
 * Globals, each receiver's X/Y/Z coordinates and the pairwise time differences between receivers.
 * It builds a three-page tab control sized to the current receiver count. When the count or the
 * settings change, the whole tab control is discarded and rebuilt, and the last accepted
 * coordinates and differences are written back into the new text boxes, which are found by name
 * through Controls.Find. Accepted values are kept in this panel's fields, passed to the
 * SpravcePanelu instance, and that instance is then asked to refresh all panels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace VypocetSouradnicVysilace
{
    public class NastaveniBoduPanel : Panel
    {
        /// <summary>
        /// Receives the receiver count, the difference matrix and the coordinate list, and is asked
        /// to refresh every panel after a change.
        /// </summary>
        private SpravcePanelu spravcePanelu;

        /// <summary>
        /// Last coordinate list that parsed completely. After each rebuild it is used to refill the
        /// X/Y/Z boxes, so entered values survive a change of receiver count.
        /// </summary>
        private List<Souradnice3D> souradniceVsechny;
        /// <summary>
        /// Last accepted difference matrix, pocetBodu by pocetBodu at the time it was accepted,
        /// with only cells where i &lt; j filled. It starts as 0x0, so the refill loop does nothing
        /// until the first successful submit.
        /// </summary>
        private double[,] diference;
        /// <summary>
        /// The current tab control. Each rebuild replaces it, so it must be removed from Controls
        /// before a new one is generated.
        /// </summary>
        TabControl tabControl;
        private int sirkaPanelu, vyskaPanelu;
        /// <summary>
        /// Number of receivers. It starts at 4, and after that it takes its value from the numeric
        /// box, which is limited to 3 to 8.
        /// </summary>
        private int pocetBodu;
        /// <summary>
        /// When true, nactiSouradnicePrijimacu gives up silently on unparsable coordinates instead
        /// of showing an error box. Rebuilding after a count change leaves new rows empty, and
        /// those rows would otherwise trigger that error.
        /// </summary>
        private bool fromNumUp;

        public NastaveniBoduPanel(int width, int height, SpravcePanelu spravcePanelu) 
        {
            this.spravcePanelu = spravcePanelu;
            this.Width = width;
            this.Height = height;
            sirkaPanelu = width;
            vyskaPanelu = height;
            pocetBodu = 4;
            init();
            fromNumUp = false;
        }

        /// <summary>
        /// Creates empty stores before generujTabPage runs, because that method ends by reading
        /// both stores to refill the boxes.
        /// </summary>
        private void init() 
        {
            this.BackColor = SystemColors.Control;
            souradniceVsechny = new List<Souradnice3D>();
            diference = new double[0, 0]; 
            generujTabPage();
        }

        /// <summary>
        /// Builds the three pages from the current pocetBodu and sizes, then adds the tab control
        /// to the panel. Only after that can nactiPredchoziHodnoty find the new text boxes with a
        /// recursive Find from this panel.
        /// </summary>
        private void generujTabPage() 
        {
            tabControl = new TabControl();
            tabControl.Size = new Size(sirkaPanelu, vyskaPanelu);

            TabPage tabPage = new TabPage(); 
            tabPage.Text = "Nastavení";
            tabPage.Name = "tabPageNastaveni";
            generujNastaveniTabPage(tabPage);
            tabControl.Controls.Add(tabPage);

            tabPage = new TabPage();
            tabPage.Text = "Souřadnice přijímačů";
            tabPage.Name = "tabPageNastaveniPrijimacu";
            generujNastaveniBoduTabPage(tabPage);
            tabPage.AutoScroll = true;
            tabControl.Controls.Add(tabPage);

            tabPage = new TabPage(); 
            tabPage.Text = "Časové diference";
            tabPage.Name = "tabPageNastaveniDiferenci";
            tabControl.Controls.Add(tabPage);
            generujNastaveniDiferenciTabPage(tabPage);
            tabPage.AutoScroll = true;

            this.Controls.Add(tabControl); 
            nactiPredchoziHodnoty();
        }

        /// <summary>
        /// Writes stored values back into freshly generated boxes. A stored index with no matching
        /// box makes the lookup return null, and the assignment then throws. The catch skips that
        /// cell, so a stored matrix or list larger than the current grid is cut down to what fits.
        /// </summary>
        private void nactiPredchoziHodnoty() 
        {
            TextBox txtBoxDelta = null;
           for(int i = 0; i < diference.GetLength(0)-1; i++)
           {
               // j starts at i, so diagonal cells are visited as well. No txtBoxDeltaii exists, so
               // those cells always end up in the catch.
               for(int j = i; j < diference.GetLength(1); j++)
               {

                   try
                   {
                       // The name is built by plain concatenation, so i=1 and j=2 give
                       // "txtBoxDelta12". With at most 8 receivers each index is a single digit,
                       // which keeps the names unique.
                       txtBoxDelta = (TextBox)this.Controls.Find("txtBoxDelta" + i + j, true).FirstOrDefault();
                       txtBoxDelta.Text = "" +diference[i, j];
                   }
                   catch (Exception e) 
                   {
                       continue;
                   }
               }
           }

            TextBox txtBoxX = null;
            TextBox txtBoxY = null;
            TextBox txtBoxZ = null;

            for (int i = 0; i < souradniceVsechny.Count; i++) 
            {
                try
                {
                    txtBoxX = (TextBox)this.Controls.Find("txtBoxX" + i, true).FirstOrDefault();
                    txtBoxY = (TextBox)this.Controls.Find("txtBoxY" + i, true).FirstOrDefault();
                    txtBoxZ = (TextBox)this.Controls.Find("txtBoxZ" + i, true).FirstOrDefault();
                    txtBoxX.Text = "" + souradniceVsechny[i].x;
                    txtBoxY.Text = "" + souradniceVsechny[i].y;
                    txtBoxZ.Text = "" + souradniceVsechny[i].z; 
                }catch(Exception e) 
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Creates one labelled box for each unordered pair (i, j) with i &lt; j, which gives
        /// n(n-1)/2 boxes. For example, 4 receivers give 6 boxes and 8 receivers give 28.
        /// </summary>
        private void generujNastaveniDiferenciTabPage(TabPage tabPage) 
        {
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();
            tableLayoutPanel.Name = "tableLayoutPanelNastaveniDiferenci";
            tableLayoutPanel.Width = sirkaPanelu;
            tableLayoutPanel.Height = vyskaPanelu;
            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.Location = new Point(10, 10);

            // Create Panel instance.
            Panel panel = null;
            int panelLocationX = 0;
            int panelLocationY = 0;
            for (int i = 0; i < pocetBodu - 1; i++)
            {
                for (int j = i + 1; j < pocetBodu; j++)
                {
                    // Set Panel properties.
                    panel = new Panel();
                    panel.Size = new Size(150, 20);

                    // Create delta label instance.
                    Label lbl = new Label();
                    lbl.Name = "lblDelta" + i + j;
                    lbl.Text = "Δ" + i + j + ":";
                    lbl.Size = new Size(40, 16);
                    lbl.Location = new Point(0, 3);
                    panel.Controls.Add(lbl);

                    // Create delta textbox instance.
                    TextBox txtBoxDelta = new TextBox();
                    txtBoxDelta.Name = "txtBoxDelta" + i + j;
                    txtBoxDelta.Size = new Size(100, 20);
                    txtBoxDelta.Text = "";
                    txtBoxDelta.BackColor = Color.White;
                    txtBoxDelta.Location = new Point(40, 0);
                    panel.Controls.Add(txtBoxDelta);

                    // Add Panel to TableLayoutPanel.
                    tableLayoutPanel.Controls.Add(panel, panelLocationX, panelLocationY);
                    // Increase Y value each time to make Panel to appear to next row.
                    panelLocationY++;
                    // The grid wraps into a new column after 11 rows. With 28 pairs this fills
                    // columns 0 and 1 with 11 boxes each and puts 6 in column 2.
                    if (panelLocationY == 11)
                    {
                        panelLocationY = 0;
                        panelLocationX++;
                    }
                }
            }

            panel = new Panel();
            panel.Size = new Size(150, 20);

            // Create btn instance.
            Button btn = new Button();
            btn.Name = "btnNastavitDiference";
            btn.Text = "Nastavit";
            btn.Size = new Size(100, 20);
            btn.Location = new Point(40, 0);
            btn.Click += new EventHandler(btnNastavitDiference_Click);
            panel.Controls.Add(btn);

            // The button takes the next free cell after the last pair. With 4 receivers that is
            // column 0, row 6.
            tableLayoutPanel.Controls.Add(panel, panelLocationX, panelLocationY);

            tabPage.Controls.Add(tableLayoutPanel);
        }

        /// <summary>
        /// Lays out a grid with header labels in row 1, columns 1 to 3. Receiver i occupies row
        /// i+2, with its R label in column 0, and the button sits one row below the last receiver.
        /// </summary>
        private void generujNastaveniBoduTabPage(TabPage tabPage) 
        {
            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel();
            tableLayoutPanel.Name = "tableLayoutPanelNastaveniBodu";
            tableLayoutPanel.Width = sirkaPanelu;
            tableLayoutPanel.Height = vyskaPanelu;
            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.Location = new Point(10, 10);

            Label lblX = new Label();
            lblX.Name = "lblX";
            lblX.Size = new Size(20,20);
            lblX.Text = "X:";
            Label lblY = new Label();
            lblY.Name = "lblY";
            lblY.Size = new Size(20, 20); 
            lblY.Text = "Y:";
            Label lblZ = new Label();
            lblZ.Name = "lblZ";
            lblZ.Size = new Size(20, 20);
            lblZ.Text = "Z:";

            tableLayoutPanel.Controls.Add(lblX, 1, 1);
            tableLayoutPanel.Controls.Add(lblY, 2, 1);
            tableLayoutPanel.Controls.Add(lblZ, 3, 1);

            for (int i = 0; i < pocetBodu; i++) 
            {
                Label lblR = new Label();
                lblR.Name = "lblR" + i;
                lblR.Size = new Size(40, 20);
                // The label text, minus its trailing colon, later becomes the coordinate's name,
                // so "R2:" gives "R2".
                lblR.Text = "R" + i + ":";
                lblR.Padding = new Padding(10, 5, 0, 0);

                TextBox txtBoxX = new TextBox();
                txtBoxX.Name = "txtBoxX" + i;
                txtBoxX.Size = new Size(100, 20);
                txtBoxX.Text = "";
                txtBoxX.BackColor = Color.White;

                TextBox txtBoxY = new TextBox();
                txtBoxY.Name = "txtBoxY" + i;
                txtBoxY.Size = new Size(100, 20);
                txtBoxY.Text = "";

                TextBox txtBoxZ = new TextBox();
                txtBoxZ.Name = "txtBoxZ" + i;
                txtBoxZ.Size = new Size(100, 20);
                txtBoxZ.Text = "";

                tableLayoutPanel.Controls.Add(lblR, 0, i + 2);
                tableLayoutPanel.Controls.Add(txtBoxX, 1, i + 2);
                tableLayoutPanel.Controls.Add(txtBoxY, 2, i + 2);
                tableLayoutPanel.Controls.Add(txtBoxZ, 3, i + 2);
            }

            Button btn = new Button();
            btn.Size = new Size(100, 20);
            btn.Text = "Nastavit";
            btn.Name = "btnNastavitBody";
            btn.Click += new EventHandler(btnNastavitBody_Click);

            tableLayoutPanel.Controls.Add(btn, 1, pocetBodu + 2);

            tabPage.Controls.Add(tableLayoutPanel);
        }

        /// <summary>
        /// Builds the general settings page: the receiver-count spinner and the E, W and Posun
        /// boxes, each pre-filled from Globals.
        /// </summary>
        private void generujNastaveniTabPage(TabPage tabPage) 
        {
            Label lblPocetPrijimacu = new Label();
            lblPocetPrijimacu.Text = "Počet přijímačů:";
            lblPocetPrijimacu.Name = "lblPocetPrijimacu";
            lblPocetPrijimacu.Size = new Size(90,20);
            lblPocetPrijimacu.Location = new Point(10, 23);
            tabPage.Controls.Add(lblPocetPrijimacu);

            NumericUpDown numUpDownBoxPocetPrijimacu = new NumericUpDown();
            numUpDownBoxPocetPrijimacu.Minimum = 3;
            numUpDownBoxPocetPrijimacu.Maximum = 8;

            numUpDownBoxPocetPrijimacu.Name = "numUpDownBoxPocetPrijimacu";
            numUpDownBoxPocetPrijimacu.Size = new Size(100, 20);
            // Text is assigned before ValueChanged is subscribed, so filling in the current count
            // during a rebuild never calls the handler.
            numUpDownBoxPocetPrijimacu.Text = ""+pocetBodu;
            numUpDownBoxPocetPrijimacu.BackColor = Color.White;
            numUpDownBoxPocetPrijimacu.Location = new Point(100, 19);
            numUpDownBoxPocetPrijimacu.TextAlign = HorizontalAlignment.Center;
            numUpDownBoxPocetPrijimacu.ValueChanged += new EventHandler(numUpDownBoxPocetPrijimacu_ValueChanged);
            tabPage.Controls.Add(numUpDownBoxPocetPrijimacu);

            Label lblEpsilon = new Label();
            lblEpsilon.Text = "E:";
            lblEpsilon.Name = "lblEpsilon";
            lblEpsilon.Size = new Size(90, 20);
            lblEpsilon.Location = new Point(10, 43);
            tabPage.Controls.Add(lblEpsilon);

            TextBox txtEpsilonBox = new TextBox();
            txtEpsilonBox.Name = "txtEpsilon";
            txtEpsilonBox.Size = new Size(100, 20);
            txtEpsilonBox.Text = "" + Globals.s_odch_difference;
            txtEpsilonBox.Location = new Point(100, 40);
            txtEpsilonBox.BackColor = Color.White;
            tabPage.Controls.Add(txtEpsilonBox);

            Label lblW = new Label();
            lblW.Text = "W:";
            lblW.Name = "lblW";
            lblW.Size = new Size(90, 20);
            lblW.Location = new Point(10, 63);
            tabPage.Controls.Add(lblW);

            TextBox txtW = new TextBox();
            txtW.Name = "txtW";
            txtW.Size = new Size(100, 20);
            txtW.Text = "" + Globals.s_odch_prijimace;
            txtW.Location = new Point(100, 60);
            txtW.BackColor = Color.White;
            tabPage.Controls.Add(txtW);

            Label lblPosun = new Label();
            lblPosun.Text = "Posun:";
            lblPosun.Name = "lblPosun";
            lblPosun.Size = new Size(90, 20);
            lblPosun.Location = new Point(10, 83);
            tabPage.Controls.Add(lblPosun);

            TextBox txtPosunBox = new TextBox();
            txtPosunBox.Name = "txtPosun";
            txtPosunBox.Size = new Size(100, 20);
            txtPosunBox.Text = "" + Globals.posun;
            txtPosunBox.Location = new Point(100, 80);
            txtPosunBox.BackColor = Color.White;
            tabPage.Controls.Add(txtPosunBox);

            Button btnNastavitNastaveni = new Button();
            btnNastavitNastaveni.Text = "Nastavit";
            btnNastavitNastaveni.Name = "btnNastavitNastaveni";
            btnNastavitNastaveni.Click += new EventHandler(btnNastavit_Click);
            btnNastavitNastaveni.Size = new Size(191, 22);
            btnNastavitNastaveni.Location = new Point(10, 105);
            tabPage.Controls.Add(btnNastavitNastaveni);
        }

        private void generujNastaveniBodu() 
        {
            Label lbl = new Label();
            lbl.Name = "lblPocetPrijmacu";
            lbl.Size = new Size(20, 20);
            lbl.Text = "Počet přijímačů:";
            this.Controls.Add(lbl);
        }

        /// <summary>
        /// Moves keyboard focus to this panel whenever the pointer enters it.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Focus();
        }

        /// <summary>
        /// Replaces the stored coordinates with an empty list, so the next rebuild leaves every
        /// coordinate box blank.
        /// </summary>
        protected void btnNastavitSouradnicePrijimacu_Click(object sender, EventArgs e) 
        {
            souradniceVsechny = new List<Souradnice3D>();
        }
        
        /// <summary>
        /// Reads every pair box into a new n by n matrix, filling only cells where i &lt; j and
        /// leaving the rest zero. The field and the manager are updated only after every box
        /// parses, so one bad or empty box leaves the earlier matrix in place.
        /// </summary>
        protected void btnNastavitDiference_Click(object sender, EventArgs e) 
        {
            // This local array shadows the field until the loop has finished.
            double[,] diference = new double[pocetBodu, pocetBodu];
            TextBox txtBoxDelta = null;
            try {
                for (int i = 0; i < pocetBodu - 1; i++)
                {
                    for (int j = i + 1; j < pocetBodu; j++)
                    {
                        txtBoxDelta = (TextBox)this.Controls.Find("txtBoxDelta" + i + j, true).FirstOrDefault();
                        if (txtBoxDelta.Text == "")
                        {
                            MessageBox.Show("Musíte zadat všechny časové diference.", "Špatný formát vstupu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // double.Parse follows the current culture, which is why the error message
                        // describes a comma as the decimal separator.
                        diference[i, j] = double.Parse(txtBoxDelta.Text);
                    }
                }
                this.diference = diference;
                spravcePanelu.setDiference(diference);
            }
            catch (Exception exception) 
            {
                MessageBox.Show("Časové diference musí být ve formátu číslo nebo číslo[čárka]číslo.", "Špatný formát vstupu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reacts to the spinner: it stores the new count and sends it to the manager, then
        /// regenerates all pages for that count. It then tries to re-read the coordinates with
        /// errors suppressed. If the count grew, the new rows are empty, the read fails silently
        /// and the stored list stays as it was. If the count shrank, the first n rows are stored
        /// and sent.
        /// </summary>
        protected void numUpDownBoxPocetPrijimacu_ValueChanged(object sender, EventArgs e) 
        {
            NumericUpDown numUpDown = (NumericUpDown)this.Controls.Find("numUpDownBoxPocetPrijimacu", true).FirstOrDefault();
            pocetBodu = (int)numUpDown.Value;
            // Set before nactiSouradnicePrijimacu runs so that empty new rows do not open an error
            // box.
            fromNumUp = true;
            spravcePanelu.setPocetBodu(pocetBodu);
           
            this.Controls.Remove(tabControl);
            //číselník, který událost vyvolal, ještě dokončuje svou obsluhu myši, proto se uvolní až po ní
            this.BeginInvoke(new MethodInvoker(tabControl.Dispose));
            generujTabPage();
            nactiSouradnicePrijimacu();
            spravcePanelu.refreshVsechnyPanely();
        }

        /// <summary>
        /// Applies the settings page. The count is sent to the manager first. Posun must parse as
        /// an integer, and W and E must parse as doubles. Each failure shows a message and returns,
        /// and values assigned before the failure stay in Globals. For example, a valid Posun with
        /// an invalid W still updates Globals.posun. The tabs are rebuilt only when all three
        /// values parse.
        /// </summary>
        protected void btnNastavit_Click(object sender, EventArgs e) 
        {
            NumericUpDown numUpDown = (NumericUpDown)this.Controls.Find("numUpDownBoxPocetPrijimacu", true).FirstOrDefault();
            pocetBodu = (int)numUpDown.Value;
            fromNumUp = true;
            spravcePanelu.setPocetBodu(pocetBodu);
            TextBox txtW = (TextBox)this.Controls.Find("txtW", true).FirstOrDefault();
            TextBox txtEpsilon = (TextBox)this.Controls.Find("txtEpsilon", true).FirstOrDefault();
            TextBox txtPosun = (TextBox)this.Controls.Find("txtPosun", true).FirstOrDefault();

            int val_posun = 0;
            try
            {
                val_posun = int.Parse(txtPosun.Text);
                Globals.posun = val_posun;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Chyba u hodnoty posun:" +Environment.NewLine +"je třeba zadat celé čílo", "Špatný formát vstupu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            double val_w = 0;
            try
            {
                val_w = Double.Parse(txtW.Text);
                Globals.s_odch_prijimace = val_w;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Chyba u hodnoty W:" + Environment.NewLine + "je třeba zadat celé nebo desetinné číslo ve formátu [číslo] nebo [číslo][čárka][číslo]", "Špatný formát vstupu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            double val_epsilon; 
            try
            {
                val_epsilon = Double.Parse(txtEpsilon.Text);
            }
            catch (Exception ex) 
            {
                MessageBox.Show("Chyba u hodnoty E:" +"je třeba zadat hodnotu ve formátu [číslo] nebo [číslo]E[mocnina]"+
                "např. 10 nebo 1E-8 = 1 krát 10 na -8", "Špatný formát vstupu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                Globals.s_odch_difference= val_epsilon;
            }
            catch (Exception ex) 
            {
                MessageBox.Show("Chyba u hodnoty E:" +"je třeba zadat hodnotu ve formátu " +
                " [číslo] nebo " +
                " [číslo][čárka][číslo] nebo [číslo]E[mocnina]"+
                "např. 10 nebo 0.1 nebo 1E-8 = 1 krát 10 na -8", "Špatný formát vstupu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.Controls.Remove(tabControl);
            tabControl.Dispose();
            generujTabPage();
            nactiSouradnicePrijimacu();
            spravcePanelu.refreshVsechnyPanely();
        }

        /// <summary>
        /// Clears fromNumUp so that invalid coordinates submitted by the user are reported.
        /// </summary>
        protected void btnNastavitBody_Click(object sender, EventArgs e) 
        {
            fromNumUp = false;
            nactiSouradnicePrijimacu();
        }


        /// <summary>
        /// Parses every receiver row into a new list, naming each point from its R label. The first
        /// row that fails to parse or cannot be found ends the method, and no partial list is
        /// stored or sent. Only a complete read replaces souradniceVsechny, hands the list to the
        /// manager and refreshes all panels.
        /// </summary>
        private void nactiSouradnicePrijimacu() 
        {
            List<Souradnice3D> souradniceProPredani = new List<Souradnice3D>();
            double x = 0, y = 0, z = 0;

            for (int i = 0; i < pocetBodu; i++) 
            {
                TextBox txtBoxX = null;
                TextBox txtBoxY = null;
                TextBox txtBoxZ = null;
                Label lblR = null;
                try
                {
                    txtBoxX = (TextBox)this.Controls.Find("txtBoxX" + i, true).FirstOrDefault();
                    txtBoxY = (TextBox)this.Controls.Find("txtBoxY" + i, true).FirstOrDefault();
                    txtBoxZ = (TextBox)this.Controls.Find("txtBoxZ" + i, true).FirstOrDefault();
                    x = double.Parse(txtBoxX.Text);
                    y = double.Parse(txtBoxY.Text);
                    z = double.Parse(txtBoxZ.Text);
                    Souradnice3D souradnice = new Souradnice3D(x, y, z);
                    lblR = (Label)this.Controls.Find("lblR" + i, true).FirstOrDefault();
                    souradnice.nazev = lblR.Text.TrimEnd(':');
                    souradniceProPredani.Add(souradnice);
                }
                catch (Exception exception)
                {
                    if (!fromNumUp)
                    {
                        MessageBox.Show("Všechny souřadnice přijímačů musí být ve formátu číslo nebo číslo[čárka]číslo.", "Špatný formát vstupu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }
            }
            souradniceVsechny = souradniceProPredani;
            spravcePanelu.nactiSouradnice(souradniceProPredani);
            spravcePanelu.refreshVsechnyPanely();
        }
    }
}
