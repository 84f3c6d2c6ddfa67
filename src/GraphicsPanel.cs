using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace VypocetSouradnicVysilace
{
    /// <summary>
    /// Override tříny Panel slouží pro vykreslování bodů reálného světa na obrazovku.
    /// </summary>
    public class GraphicsPanel : Panel
    {
        private double deltaSpodniOsa;
        private double deltaLevaOsa;

        private double realMinSpodniOsa;
        private double realMaxSpodniOsa;
        private double realMinLevaOsa;
        private double realMaxLevaOsa;

        Graphics g;
        Brush defaultBrush;
        Font defaultFont;
        Pen defaultPen;

        private List<Souradnice2D> souradnice2D;
        private Souradnice2D souradniceLetadla;
        private Souradnice2D pocatecniReseniLetadlo;

        private Image imgRadar;
        private Image imgLetadlo;
        int deltaKresleniObrazek;

        private int meritko;
        private int deltaKresleni;

        private char levaOsaNazev;
        private char spodniOsaNazev;
        private string napovedaPanelu;

        private bool kreslitNazvyBodu;
        private bool kreslitSouradniceBodu;
        private bool kreslitObrazekLetadla;
        private bool kreslitKonfElipsu;
        private bool kreslitPocReseni;

        private bool vykreslenPanelKonfElipsa;

        private int spodniMouse;
        private int levaMouse;

        private bool flagMouseDown;

        private int meritkoPohybMysi;

        private TextBox txtMinSpodni;
        private TextBox txtMaxSpodni;
        private TextBox txtMinLeva;
        private TextBox txtMaxLeva;

        private int curPositionSpodni;
        private int curPositionLeva;

        int poziceMysiDrawSpodni;
        int poziceMysiDrawLeva;
        bool kresliKriz;

        KonfidencniElipsa konfElipsa;

        /// <summary>
        /// Výchozí konstruktor
        /// </summary>
        public GraphicsPanel()
        {
            this.Width = 600;
            this.Height = 400;
            init();
        }

        /// <summary>
        /// Konštruktor
        /// </summary>
        /// <param name="width">Šířka panelu</param>
        /// <param name="height">Výška panelu</param>
        public GraphicsPanel(int width, int height)
        {
            this.Width = width;
            this.Height = height;
            init();
        }

        /// <summary>
        /// Privátní metoda pro inicializaci atributů.
        /// </summary>
        private void init()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
            defaultBrush = new SolidBrush(Color.Black);
            defaultFont = new Font(new FontFamily("Verdana"), 7, FontStyle.Regular);
            defaultPen = new Pen(defaultBrush);

            //panel může získavat focus pro příjem událostí z klávesnice
            SetStyle(ControlStyles.Selectable, true);
            this.TabStop = true;

            //defaultní názvy os
            levaOsaNazev = ' ';
            spodniOsaNazev = ' ';

            napovedaPanelu = "";

            //výchozí nastavení v tabulce zaškrtávání těchto kreslících možností.
            kreslitNazvyBodu = true;
            kreslitSouradniceBodu = true;
            kreslitObrazekLetadla = true;
            kreslitKonfElipsu = true;
            kreslitPocReseni = true;

            vykreslenPanelKonfElipsa = false;

            meritko = 5;
            deltaKresleni = 0; //mění se podle měřítka

            souradnice2D = new List<Souradnice2D>();

            //proměnná pro posouvání panelu
            spodniMouse = -999;
            levaMouse = -999;
            flagMouseDown = false;

            //proměnné sloužící pro vykreslování pozice kurzoru myši na plátnu
            curPositionSpodni = -999;
            curPositionLeva = -999;
            poziceMysiDrawSpodni = 0;
            poziceMysiDrawLeva = 0;
            kresliKriz = false;

            konfElipsa = null;
        }

        /// <summary>
        /// Privátní metoda pro inicializaci měřítka reálného světa, kterou je řídeno vykreslování bodů do panelu.
        /// </summary>
        private void initSS()
        {
            //a) počet pixelů na jednotku reálného světa spodní osy
            //b) počet pixelů na jednotku reálného světa levé osy
            deltaSpodniOsa = (this.Width - 1) / (realMaxSpodniOsa - realMinSpodniOsa);
            deltaLevaOsa = (this.Height - 1) / (realMaxLevaOsa - realMinLevaOsa);

            //rychlost pohybu v rovnině *zoom je dán zde.
            double deltaX = Math.Abs(realMaxSpodniOsa - realMinSpodniOsa);
            double deltaY = Math.Abs(realMaxLevaOsa - realMinLevaOsa);
            meritkoPohybMysi = (int)((deltaX + deltaY) / (this.Width + this.Height / 2));
            if (meritkoPohybMysi < 1)
                meritkoPohybMysi = 1;
        }

        //---- nastavovače a získavatelé
        /// <summary>
        /// Nastavovač rozsahu souřadnicových systémů v reálném světě.
        /// </summary>
        /// <param name="realMinSpodni">Nejnižší hodnota souřadnicového systému spodní osy</param>
        /// <param name="realMaxSpodni">Nejvyšší hodnota souřadnicového systému spodní osy</param>
        /// <param name="realMinLeva">Nejnižší hodnota souřadnicového systému levé osy</param>
        /// <param name="realMaxLeva">Nejvyšší hodnota souřadnicového systému levé osy</param>
        public void setSS(double realMinSpodni, double realMaxSpodni, double realMinLeva, double realMaxLeva)
        {
            this.realMinSpodniOsa = realMinSpodni;
            this.realMaxSpodniOsa = realMaxSpodni;
            this.realMinLevaOsa = realMinLeva;
            this.realMaxLevaOsa = realMaxLeva;
            initSS();

            this.Refresh();
        }

        /// <summary>
        /// Nastavovač konfidenční elipsy.
        /// </summary>
        public void setKonfElipsa(KonfidencniElipsa konfElipsa)
        {
            if (this.konfElipsa != null)
            {
                this.konfElipsa.Dispose();
            }
            this.konfElipsa = konfElipsa;
            this.Refresh();
        }

        /// <summary>
        /// Nastavovač body
        /// </summary>
        /// <param name="souradnice">Přijímá seznam objektu Souradnice2D na vstupu.</param>
        public void setBody(List<Souradnice2D> souradnice)
        {
            this.souradnice2D = souradnice;
        }

        /// <summary>
        /// Nastavovač názvů os pro lepší orientaci v kreslícím panelu.
        /// </summary>
        /// <param name="spodniOsa">Název spodní osy</param>
        /// <param name="levaOsa">Název levé osy</param>
        public void setOsy(char spodniOsa, char levaOsa)
        {
            this.spodniOsaNazev = spodniOsa;
            this.levaOsaNazev = levaOsa;
        }

        /// <summary>
        /// Nastavovač souřadnice letadla
        /// </summary>
        /// <param name="souradniceLetadla">Vytvořený objekt Souradnice2D(spod,leva)</param>
        public void setSouradniceLetadla(Souradnice2D souradniceLetadla)
        {
            this.souradniceLetadla = souradniceLetadla;
        }

        /// <summary>
        /// Nastavovač souřadnice pocatecniho reseni, aby bylo viditelné promítání do KosoRamenného trojúhelíka z důvodu dosažení analýzy.
        /// </summary>
        /// <param name="pocatecniReseni">Objekt Souradnice2D(spod,leva)</param>
        public void setPocatecniReseni(Souradnice2D pocatecniReseni)
        {
            this.pocatecniReseniLetadlo = pocatecniReseni;
        }

        /// <summary>
        /// Nastavovač obrázku radaru
        /// </summary>
        /// <param name="imgRadar">Obrázek radaru předaný na vstup jako Image</param>
        public void setImageRadar(Image imgRadar)
        {
            this.imgRadar = imgRadar;
        }

        /// <summary>
        /// Nastavovač obrázku letedla
        /// </summary>
        /// <param name="imgLetadlo">Obrázek letadla předaný na vstup jako Image</param>
        public void setImageLetadlo(Image imgLetadlo)
        {
            this.imgLetadlo = imgLetadlo;
        }

        /// <summary>
        /// Nastavovač nápovědy do horního panelu v kreslícím plátně.
        /// </summary>
        /// <param name="napovedaPanelu">Vstupem je text typu string</param>
        public void setNapovedaPanelu(string napovedaPanelu)
        {
            this.napovedaPanelu = napovedaPanelu;
        }

        /// <summary>
        /// Nastavovač měřítka s kterým jsou kresleny body na plátno.
        /// </summary>
        /// <value>
        /// {10, 9, 8, 7, 6, 5, 4, 3, 2, 1} - kde 10 je nejmenší a 1 největší. Proporcionálně závislé na deltě x a deltě y. 
        /// 1-10 pokrývá minimum a maximum daného reálného souřadnicového systému!
        /// </value>
        public void setMeritko(int meritko)
        {
            this.meritko = meritko;
            this.Refresh();
        }

        /// <summary>
        /// Nastavovač textových okének sloužících pro zobrazování rozsahu souřadnicového systému patřicíh k dané ose.
        /// </summary>
        /// <param name="txtMinSpodni">Nejnižší hodnota souřadnicového systému spodní osy</param>
        /// <param name="txtMaxSpodni">Nejvyšší hodnota souřadnicového systému spodní osy</param>
        /// <param name="txtMinLeva">Nejnižší hodnota souřadnicového systému levé osy</param>
        /// <param name="txtMaxLeva">Nejvyšší hodnota souřadnicového systému levé osy</param>
        public void setTextBoxySS(TextBox txtMinSpodni, TextBox txtMaxSpodni, TextBox txtMinLeva, TextBox txtMaxLeva)
        {
            this.txtMinSpodni = txtMinSpodni;
            this.txtMaxSpodni = txtMaxSpodni;
            this.txtMinLeva = txtMinLeva;
            this.txtMaxLeva = txtMaxLeva;
        }

        /// <summary>
        /// Nastavení boolean proměnné patřicí dané kreslící možnosti pro kreslící panel.
        /// </summary>
        /// <param name="typ">Typ kreslící moznosti</param>
        /// <param name="value">True - daná možnost se na panelu projeví, False - daná možnost je nastavena pasivně</param>
        public void setKresleniNastaveniCheckboxy(kresliMoznosti typ, bool value)
        {
            switch (typ)
            {
                case kresliMoznosti.nazvy:
                    kreslitNazvyBodu = value;
                    break;
                case kresliMoznosti.souradnice:
                    kreslitSouradniceBodu = value;
                    break;
                case kresliMoznosti.obrazekLetadla:
                    kreslitObrazekLetadla = value;
                    break;
                case kresliMoznosti.konfElipsa:
                    kreslitKonfElipsu = value;
                    break;
                case kresliMoznosti.pocReseni:
                    kreslitPocReseni = value;
                    break;
            }
            this.Refresh();
        }

        /// <summary>
        /// Privátní metoda zprostředkovávající zoomování s aktuálního měřítka reálného světa.
        /// </summary>
        /// <param name="procentaSpodni">Hodnota posunutí z procent na spodní ose</param>
        /// <param name="procentaLeva">Hodnota posunutí z procent na levé ose</param>
        /// <param name="stred">Pozice na kterou posunujeme měřítko</param>
        private void zoomSS(double procentaSpodni, double procentaLeva, Point stred)
        {
            //nastavení odsazení v reálném světě            
            double realPosunSpodni = 0.5 * (realMaxSpodniOsa - realMinSpodniOsa) * procentaSpodni / 100.0;
            double realPosunLeva = 0.5 * (realMaxLevaOsa - realMinLevaOsa) * procentaLeva / 100.0;

            double pomerStredu_X = (double)stred.X / Width;
            double pomerStredu_Y = (double)stred.Y / Height;

            realMinSpodniOsa += realPosunSpodni * pomerStredu_X;
            realMaxSpodniOsa -= realPosunSpodni * (1 - pomerStredu_X);

            realMinLevaOsa += realPosunLeva * (1 - pomerStredu_Y);
            realMaxLevaOsa -= realPosunLeva * (pomerStredu_Y);

            initSS();
            vypisSS();
            Refresh();
        }

        /// <summary>
        /// Privátní metoda zprostředkovávající pohyb spodní osy v aktuálním měřítku reálného světa.
        /// </summary>
        /// <param name="posun"></param>
        private void moveSpodni(int posun)
        {
            realMinSpodniOsa += posun;
            realMaxSpodniOsa += posun;
        }

        /// <summary>
        /// Privátní metoda zprostředkovávající pohyb levé osy v aktuálním měřítku reálného světa.
        /// </summary>
        /// <param name="posun"></param>
        private void moveLeva(int posun)
        {
            realMinLevaOsa += posun;
            realMaxLevaOsa += posun;
        }

        /// <summary>
        /// Prekryti metody MouseWheel tak, aby bylo možné provádět zoomování řízené aktuální pozici kurzoru.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int procenta = e.Delta / 120;
            zoomSS(10 * procenta, 10 * procenta, new Point(e.X, e.Y));
        }

        /// <summary>
        /// Prekryti metody MouseEnter tak, aby bylo možné zaktivizovat panel na vstup uživatele, zapnout křížek a kurzor přepnout do stylu "cross".
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Focus();
            kresliKriz = true;
            this.Cursor = Cursors.Cross;
        }

        /// <summary>
        /// Prekryti metody MouseDown, používáno pro přepínaní kursoru do stavu posunu a pro zapnutí flagu pro posun viewportu.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            flagMouseDown = true;
            this.Cursor = Cursors.SizeAll;
            //pozice viditelné kurzoru
            curPositionSpodni = Cursor.Position.X;
            curPositionLeva = Cursor.Position.Y;
        }

        /// <summary>
        /// Prekryti metody MouseMove, umožňuje posun kreslících bodů o procentuelní daný poměr aktuálního zoomu reálného světa viditelného v kreslícím panelu.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            poziceMysiDrawSpodni = e.X;
            poziceMysiDrawLeva = e.Y;

            //Pomocné proměnné nastavení rychlosti posunu viewportu.
            int pomLeva = (int)((realMaxLevaOsa - realMinLevaOsa) / 500.0); if (pomLeva < 1) pomLeva = 1;
            int pomSpodni = (int)((realMaxSpodniOsa - realMinSpodniOsa) / 500.0); if (pomSpodni < 2) pomSpodni = 2;
            if (flagMouseDown == true)
            {
                //vyberem body na ktere ukazala mys v okamziku stisknuti tlacitka mysi
                //flag neni soucasti mouseDown a mouseUp aby bylo mozne dale posouvat mapou i v pripade, kdy uzivatel vyjede
                //s kurzorem ven z plochy okna
                if (spodniMouse == -999 && levaMouse == -999)
                {
                    spodniMouse = e.X;
                    levaMouse = e.Y;
                    return;
                }

                //vpravo
                if (spodniMouse < e.X)
                    moveSpodni(-1 * pomSpodni);

                //vlevo
                if (spodniMouse > e.X)
                    moveSpodni(pomSpodni);

                //dolu
                if (levaMouse < e.Y)
                    moveLeva(pomLeva);

                //nahoru
                if (levaMouse > e.Y)
                    moveLeva(-1 * pomLeva);

                spodniMouse = e.X;
                levaMouse = e.Y;

                initSS();
                vypisSS();
            }
            Refresh();
        }

        /// <summary>
        /// Prekryti metody MouseUp, používáno pro uchování kursoru na oringinální pozici po posunu myší s stisknutým flagem pro posunovaní viewportu v rovině uživatelska se napomaha metodě OnMouseDown().
        /// </summary>
        /// <param name="e"></param>        
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            flagMouseDown = false;
            spodniMouse = -999;
            levaMouse = -999;
            this.Cursor = Cursors.Cross;
            Cursor.Position = new Point(curPositionSpodni, curPositionLeva);
        }

        /// <summary>
        /// Prekryti metody MouseLeave, používáno pro odstranění křížku na kreslícím panelu.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            kresliKriz = false;
            this.Refresh();
        }

        /// <summary>
        /// Managed metoda umožňující používat všechny metody pro vykreslení.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            g = e.Graphics;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            deltaKresleniObrazek = (int)((deltaSpodniOsa + deltaLevaOsa) * meritko);
            if (deltaKresleniObrazek > 10) deltaKresleniObrazek = 10; //přizpůsobí deltu kreslení obrázků objektů při přiblížení
            if (deltaKresleniObrazek < 1) deltaKresleniObrazek = 1; //přizpůsobí deltu kreslení obrázků objektů při odzoomu

            //Obyčejné body se vykreslují s pevnou deltou tak, aby byly aspoň trošku viditelné.
            deltaKresleni = 3;

            // vykresleni pozice mysi krizekem.
            //poslední nejnížší úroveň kreslení bude krizek ukazující pozici kurzoru na plátně pro lepší orientaci v mapě při zoomu
            if (kresliKriz == true)
                vykresliKrizSPoziciMysi();

            //druha nejnizssi uroven je vykreslovani os v rovine
            vykresliOsy();
            vykresliNapovedu();
            vykresliPopiskyOs();

            //vykreslení bodů pomocí FOR cyklu pro small data.
            for (int i = 0; i < this.souradnice2D.Count; i++)
            {
                kresliBodBarva(souradnice2D[i].spodni, souradnice2D[i].leva, Color.DarkGreen);
                if (kreslitNazvyBodu == true)
                {
                    kresliPopisekBoduBarva(Color.DarkGreen, souradnice2D[i].spodni, souradnice2D[i].leva, souradnice2D[i].nazev);
                }
                if (kreslitSouradniceBodu == true)
                {
                    kresliSouradniceBoduBarva(souradnice2D[i].spodni, souradnice2D[i].leva, "[" + souradnice2D[i].spodni + ";" + souradnice2D[i].leva + "]", Color.DarkGreen);
                }

                //pokud je nahran obrazek radaru, tento se zobrazi
                if (imgRadar != null)
                {
                    kresliObrazekRadar(souradnice2D[i].spodni, souradnice2D[i].leva);
                }
            }

            //Pocatecni reseni jen pro pozdejsi analyzu.
            if (pocatecniReseniLetadlo != null && kreslitPocReseni == true)
            {
                kresliBodBarva(pocatecniReseniLetadlo.spodni, pocatecniReseniLetadlo.leva, Color.LightBlue);
                if (kreslitNazvyBodu == true)
                {
                    kresliPopisekBoduBarva(Color.LightBlue, pocatecniReseniLetadlo.spodni, pocatecniReseniLetadlo.leva, "PŘ");
                }
                if (kreslitSouradniceBodu == true)
                {
                    kresliSouradniceBoduBarva(pocatecniReseniLetadlo.spodni, pocatecniReseniLetadlo.leva, "[" + Math.Round(pocatecniReseniLetadlo.spodni, 3) + ";" + Math.Round(pocatecniReseniLetadlo.leva, 3) + "]", Color.LightBlue);
                }
            }

            //Letadlo souradnice a nazev
            if (souradniceLetadla != null)
            {
                kresliBodBarva(souradniceLetadla.spodni, souradniceLetadla.leva, Color.Red);
                if (kreslitNazvyBodu == true)
                {
                    kresliPopisekBoduBarva(Color.Red, souradniceLetadla.spodni, souradniceLetadla.leva, "P");
                }
                if (kreslitSouradniceBodu == true)
                {
                    kresliSouradniceBoduBarva(souradniceLetadla.spodni, souradniceLetadla.leva, "[" + Math.Round(souradniceLetadla.spodni, 3) + ";" + Math.Round(souradniceLetadla.leva, 3) + "]", Color.Red);
                }
                if (imgLetadlo != null && kreslitObrazekLetadla == true)
                {
                    kresliObrazekLetadlo(souradniceLetadla.spodni, souradniceLetadla.leva);
                }
            }

            //vykreslení do viewportu pozice kursoru jako informace
            if (kresliKriz == true)
                vykresliPoziciMysi();

            //Konfidenční elipsa se přílepí na plátno kreslení.
            if (konfElipsa != null)
            {
                if (kreslitKonfElipsu == true)
                {
                    Controls.Clear();
                    konfElipsa.Location = new Point(realToPixX(souradniceLetadla.spodni) - 210, realToPixY(souradniceLetadla.leva) - 210);
                    this.Controls.Add(konfElipsa);
                    vykreslenPanelKonfElipsa = true;
                }
                else
                {
                    if (vykreslenPanelKonfElipsa == true)
                    {
                        this.Controls.Remove(konfElipsa);
                        vykreslenPanelKonfElipsa = false;
                    }
                }
            }
        }

        /// <summary>
        /// Privátní metoda zprostředkovávající vykreslení křížku.
        /// </summary>
        private void vykresliKrizSPoziciMysi()
        {
            Pen pen = new Pen(Color.LightBlue, 2f);
            g.DrawLine(pen, poziceMysiDrawSpodni, 0, poziceMysiDrawSpodni, this.Height);
            g.DrawLine(pen, 0, poziceMysiDrawLeva, this.Width, poziceMysiDrawLeva);
            pen.Dispose();
        }

        /// <summary>
        /// Privátní metoda zprostředkovávající vykreslení pozice kurzoru na panel kreslící v reálném světě.
        /// </summary>
        private void vykresliPoziciMysi()
        {
            Brush brush = Brushes.Blue;
            string text;
            //this.Width - 150 - aby text nezanikal o pravou stěnu panoplátna
            //this.Height - 50 - aby text nezanikal o spodní stěnu panoplátna
            //20 - aby text nezanikal o horní stěnu panoplátna
            //50 - aby text nezanikal o levou stěnu panoplátna
            if (poziceMysiDrawSpodni > this.Width - 150 || poziceMysiDrawLeva < 20)
            {
                if (poziceMysiDrawLeva > this.Height - 50)
                {
                    text = "[" + Math.Round(pixToRealX(poziceMysiDrawSpodni), 2) + " ; " + Math.Round(pixToRealY(poziceMysiDrawLeva), 2) + "]";
                    g.DrawString(text, defaultFont, brush, poziceMysiDrawSpodni - 120, poziceMysiDrawLeva - 15);
                }
                else if (poziceMysiDrawSpodni < 50)
                {
                    text = "[" + Math.Round(pixToRealX(poziceMysiDrawSpodni), 2) + " ; " + Math.Round(pixToRealY(poziceMysiDrawLeva), 2) + "]";
                    g.DrawString(text, defaultFont, brush, poziceMysiDrawSpodni + 10, poziceMysiDrawLeva + 15);
                }
                else
                {
                    text = "[" + Math.Round(pixToRealX(poziceMysiDrawSpodni), 2) + " ; " + Math.Round(pixToRealY(poziceMysiDrawLeva), 2) + "]";
                    g.DrawString(text, defaultFont, brush, poziceMysiDrawSpodni - 120, poziceMysiDrawLeva + 15);
                }
            }
            else
            {
                text = "[" + Math.Round(pixToRealX(poziceMysiDrawSpodni), 2) + " ; " + Math.Round(pixToRealY(poziceMysiDrawLeva), 2) + "]";
                g.DrawString(text, defaultFont, brush, poziceMysiDrawSpodni + 5, poziceMysiDrawLeva - 15);
            }
        }

        /// <summary>
        /// Privátní metoda pro vypsání informaci o zoom úrovních viewportu do příslušných textových polí.
        /// </summary>
        private void vypisSS()
        {
            txtMinSpodni.Text = String.Format("{0}", realMinSpodniOsa);
            txtMaxSpodni.Text = String.Format("{0}", realMaxSpodniOsa);
            txtMinLeva.Text = String.Format("{0}", realMinLevaOsa);
            txtMaxLeva.Text = String.Format("{0}", realMaxLevaOsa);
        }

        /// <summary>
        /// Privátní metoda zprostředkovávající vykreslení černého pole u horní hrany s popiskou nápovědy uloženou v proměnné 'napovedaPanelu'.
        /// </summary>
        private void vykresliNapovedu()
        {
            Font font = new Font("Arial", 10, FontStyle.Bold);
            g.FillRectangle(Brushes.Black, this.Width - 108, -1, 108, 18);
            g.DrawString(napovedaPanelu, font, Brushes.LightGray, new Point(this.Width - 108, 0));
            font.Dispose();
        }

        /// <summary>
        /// Privátní metoda pro vykreslení popisků pro reálný souřadnicový systém v rovině pro zjištění rozsahu zoomu.
        /// </summary>
        private void vykresliPopiskyOs()
        {
            Font font = new Font("Arial", 8, FontStyle.Italic);
            g.DrawString("(" + Math.Round(realMinSpodniOsa, 0) + ";" + Math.Round(realMaxSpodniOsa, 0) + ")", font,
                         Brushes.Black, new Point(this.Width / 2 - 20, this.Height - 23));
            g.RotateTransform(-90);
            g.DrawString("(" + Math.Round(realMinLevaOsa, 0) + ";" + Math.Round(realMaxLevaOsa, 0) + ")", font,
                         Brushes.Black, new Point(-1 * this.Height / 2, 10));
            g.ResetTransform();
            font.Dispose();
        }

        /// <summary>
        /// Privátní metoda vykreslující grafiku os v rovině ve hrubém (vektorovém) nástinu.
        /// </summary>        
        private void vykresliOsy()
        {
            int lideltko = 7;
            int pdeltko = 7;
            Font font = new Font("Arial", 10, FontStyle.Bold);

            //leva osa        
            g.DrawLine(Pens.Black, pdeltko - 1, 10, pdeltko - 1, this.Height - 1);
            g.DrawLine(Pens.Black, pdeltko, 10, pdeltko, this.Height - 1);
            g.DrawLine(Pens.Black, pdeltko + 1, 10, pdeltko + 1, this.Height - 1);
            //sipka
            g.DrawLine(Pens.Black, pdeltko - 1, 9, pdeltko - 1 + 5, 20);
            g.DrawLine(Pens.Black, pdeltko, 9, pdeltko + 5, 20);
            g.DrawLine(Pens.Black, pdeltko + 1, 9, pdeltko + 1 + 5, 20);
            g.DrawLine(Pens.Black, pdeltko - 1, 9, pdeltko - 1 - 5, 20);
            g.DrawLine(Pens.Black, pdeltko, 9, pdeltko - 5, 20);
            g.DrawLine(Pens.Black, pdeltko + 1, 9, pdeltko + 1 - 5, 20);

            //spodni osa
            g.DrawLine(Pens.Black, 0, this.Height - lideltko - 1, this.Width - 1 - 10, this.Height - lideltko - 1);
            g.DrawLine(Pens.Black, 0, this.Height - lideltko, this.Width - 1 - 10, this.Height - lideltko);
            g.DrawLine(Pens.Black, 0, this.Height - lideltko + 1, this.Width - 1 - 10, this.Height - lideltko + 1);
            //sipka
            g.DrawLine(Pens.Black, this.Width - 1 - 10, this.Height - lideltko - 1, this.Width - 1 - 20, this.Height - lideltko - 1 - 5);
            g.DrawLine(Pens.Black, this.Width - 1 - 10, this.Height - lideltko, this.Width - 1 - 20, this.Height - lideltko - 5);
            g.DrawLine(Pens.Black, this.Width - 1 - 10, this.Height - lideltko + 1, this.Width - 1 - 20, this.Height - lideltko + 1 - 5);
            g.DrawLine(Pens.Black, this.Width - 1 - 10, this.Height - lideltko - 1, this.Width - 1 - 20, this.Height - lideltko - 1 + 5);
            g.DrawLine(Pens.Black, this.Width - 1 - 10, this.Height - lideltko, this.Width - 1 - 20, this.Height - lideltko + 5);
            g.DrawLine(Pens.Black, this.Width - 1 - 10, this.Height - lideltko + 1, this.Width - 1 - 20, this.Height - lideltko + 1 + 5);

            g.DrawString(levaOsaNazev.ToString(), font, Brushes.Black, new Point(10, 0));
            g.DrawString(spodniOsaNazev.ToString(), font, Brushes.Black, new Point(this.Width - 10, this.Height - 20));
            font.Dispose();
        }

        /// <summary>
        /// Privátní metoda pro vykreslení obrázku radaru do médoty.
        /// </summary>
        /// <param name="x">Souřadnice x obrázku</param>
        /// <param name="y">Souřadnice y obrázku</param>
        private void kresliObrazekRadar(double x, double y)
        {
            int rozmerSpodni = (int)(Math.Abs(deltaSpodniOsa) * 25);
            int rozmerLeva = (int)(Math.Abs(deltaLevaOsa) * 25);
            g.DrawImage(imgRadar, realToPixX(x) - rozmerSpodni, realToPixY(y) - rozmerLeva, (2 * rozmerSpodni), (2 * rozmerLeva));
        }

        /// <summary>
        /// Privátní metoda pro vykreslení obrázku letadla do médoty.
        /// </summary>
        /// <param name="x">Souřadnice x obrázku</param>
        /// <param name="y">Souřadnice y obrázku</param>
        private void kresliObrazekLetadlo(double x, double y)
        {
            g.DrawImage(imgLetadlo, realToPixX(x) - (10 * deltaKresleniObrazek), realToPixY(y) - (7 * deltaKresleniObrazek), 10 * deltaKresleniObrazek, 10 * deltaKresleniObrazek);
        }

        /// <summary>
        /// Privátní metoda pro vykreslení kružnice.
        /// </summary>
        /// <param name="sx">Souřadnice x středu kružnice</param>
        /// <param name="sy">Souřadnice y středu kružnice</param>
        /// <param name="polomer">Poloměr kruhu</param>
        /// <param name="barva">Barva okraju kružnice</param>
        private void kresliKruhBarva(double sx, double sy, double polomer, Color barva)
        {
            int sirkaKruhu = realToPixX(sx + polomer) - realToPixX(sx - polomer);
            int vyskaKruhu = realToPixY(sy - polomer) - realToPixY(sy + polomer);
            g.DrawEllipse(new Pen(barva), realToPixX(sx - polomer), realToPixY(sy + polomer), sirkaKruhu, vyskaKruhu);
        }

        /// <summary>
        /// Privátní metoda pro vykreslení bodu s vyplněnou barvou a černým okrajem.
        /// </summary>
        /// <param name="x">Souřadnice x středu bodu</param>
        /// <param name="y">Souřadnice y středu bodu</param>
        /// <param name="barva">Barva bodu</param>
        private void kresliBodBarva(double x, double y, Color barva)
        {
            using (Brush brush = new SolidBrush(barva))
            {
                g.FillEllipse(brush, realToPixX(x) - deltaKresleni, realToPixY(y) - deltaKresleni, deltaKresleni * 2, deltaKresleni * 2);
            }
            g.DrawEllipse(Pens.Black, realToPixX(x) - deltaKresleni, realToPixY(y) - deltaKresleni, deltaKresleni * 2, deltaKresleni * 2);
        }

        /// <summary>
        /// Privátní metoda pro vykreslení defaultního bodu s černým okrajem a default černou výplní.
        /// </summary>
        /// <param name="x">Souřadnice x středu bodu</param>
        /// <param name="y">Souřadnice y středu bodu</param>
        private void kresliBod(double x, double y)
        {
            g.FillEllipse(defaultBrush, realToPixX(x) - 2, realToPixY(y) - 2, 4, 4);
            g.DrawEllipse(defaultPen, realToPixX(x) - 2, realToPixY(y) - 2, 4, 4);
        }

        /// <summary>
        /// Privátní metoda pro vykreslení defaultního popisku. V tomto projektu zatím nepoužíván.
        /// </summary>
        /// <param name="x">Souřadnice x středu popisku</param>
        /// <param name="y">Souřadnice y středu popisku</param>
        /// <param name="text">Text popisku</param>
        private void kresliPopisekBodu(double x, double y, string text)
        {
            g.DrawString(text, defaultFont, new SolidBrush(Color.Black), new Point(realToPixX(x), realToPixY(y) - 15));
        }

        /// <summary>
        /// Privátní metoda pro vykreslení defaultního popisku.
        /// </summary>
        /// <param name="barva">Barva textu popisku</param>
        /// <param name="x">Souřadnice x středu popisku</param>
        /// <param name="y">Souřadnice y středu popisku</param>
        /// <param name="text">Text popisku</param>
        private void kresliPopisekBoduBarva(Color barva, double x, double y, string text)
        {
            using (Font font = new Font("Arial", 12, FontStyle.Bold))
            using (Brush brush = new SolidBrush(barva))
            {
                g.DrawString(text, font, brush, new Point(realToPixX(x), realToPixY(y) - 10 - 12));
            }
        }

        /// <summary>
        /// Privátní metoda pro vykreslení defaultního popisku.
        /// </summary>
        /// <param name="x">Souřadnice x středu popisku</param>
        /// <param name="y">Souřadnice y středu popisku</param>
        /// <param name="text">Text popisku</param>
        /// <param name="barva">Barva textu popisku</param>
        private void kresliSouradniceBoduBarva(double x, double y, string text, Color barva)
        {
            using (Font font = new Font("Arial", 8, FontStyle.Bold))
            using (Brush brush = new SolidBrush(barva))
            {
                g.DrawString(text, font, brush, new Point(realToPixX(x) + 8, realToPixY(y) - 4));
            }
        }

        /// <summary>
        /// Privátní metoda pro vykreslení popisku hrany.
        /// </summary>
        /// <param name="x">Souřadnice x středu popisku</param>
        /// <param name="y">Souřadnice y středu popisku</param>
        /// <param name="text">Text popisku</param>
        private void kresliPopisekHrany(double x, double y, string text)
        {
            g.DrawString(text, defaultFont, defaultBrush, new Point(realToPixX(x), realToPixY(y) - 5));
        }

        /// <summary>
        /// Privátní metoda pro vykreslení barevné úsečky mezi body B a A.
        /// </summary>
        /// <param name="barva">Barva úsečky</param>
        /// <param name="xPocatek">Souřadnice x B</param>
        /// <param name="yPocatek">Souřadnice y B</param>
        /// <param name="xKonec">Souřadnice x A</param>
        /// <param name="yKonec">Souřadnice y A</param>
        private void kresliUsecku(Color barva, double xPocatek, double yPocatek, double xKonec, double yKonec)
        {
            g.DrawLine(new Pen(barva), new Point(realToPixX(xPocatek), realToPixY(yPocatek)), new Point(realToPixX(xKonec), realToPixY(yKonec)));
        }

        /// <summary>
        /// Privátní metoda pro vykreslení popisku osy.
        /// </summary>
        /// <param name="x">Souřadnice x popisku</param>
        /// <param name="y">Souřadnice y popisku</param>
        /// <param name="text">Text popisku</param>
        private void kresliPopisekOsy(double x, double y, string text)
        {
            g.DrawString(text, defaultFont, defaultBrush, new Point(realToPixX(x) - 5, realToPixY(y) - 5));
        }

        /// <summary>
        /// Privátní metoda pro vrácení přepočte pixelu na reálnou hodnotu pro danou ose.
        /// </summary>
        /// <param name="xPix">Ve vstupu Pixel x</param>
        /// <returns>reálná hodnota souřadnice x systému v mapě</returns>
        private double pixToRealX(int xPix)
        {
            return realMinSpodniOsa + xPix / deltaSpodniOsa;
        }

        /// <summary>
        /// Privátní metoda pro vrácení přepočte pixelu na reálnou hodnotu pro danou ose.
        /// </summary>
        /// <param name="yPix">Ve vstupu Pixel y</param>
        /// <returns>reálná hodnota souřadnice y systému v mapě</returns>
        private double pixToRealY(int yPix)
        {
            return realMaxLevaOsa - yPix / deltaLevaOsa;
        }

        /// <summary>
        /// Privátní metoda pro vrácení přepočtu reálné hodnoty na pixel pro danou osu.
        /// </summary>
        /// <param name="xReal">Ve vstupu reál x</param>
        /// <returns>Pixel na ose x systému v mapě</returns>
        private int realToPixX(double xReal)
        {
            return (int)Math.Round((xReal - realMinSpodniOsa) * deltaSpodniOsa);
        }

        /// <summary>
        /// Privátní metoda pro vrácení přepočtu reálné hodnoty na pixel pro danou osu.
        /// </summary>
        /// <param name="yReal">Ve vstupu reál y</param>
        /// <returns>Pixel na ose y systému v mapě</returns>
        private int realToPixY(double yReal)
        {
            return (int)Math.Round((realMaxLevaOsa - yReal) * deltaLevaOsa);
        }
    }
}
