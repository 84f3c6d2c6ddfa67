/*
 * Draws a 200×200 panel with a green ellipse around a point P, shaped by the eigen decomposition
 * of the 2×2 matrix given to the constructor. The constructor turns the eigenvalues into two
 * semi-axis lengths. initSS then fixes the real-world window and the pixels-per-unit scales that
 * the four conversion methods share. OnPaint draws the border, the title, the ellipse, P with its
 * rounded coordinates, and finally the labelled axes. Horizontal pixels carry the spodni
 * coordinate and vertical pixels the leva coordinate, with leva growing upward.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using MathNet.Numerics.LinearAlgebra;

namespace VypocetSouradnicVysilace
{
    public class KonfidencniElipsa:Panel
    {
        //Vlastni vektor a vlastni cisla pro identifikaci elipsy
        private Matrix<double> vlastniCisla;
        /// <summary>
        /// Columns are eigenvectors: column 0 carries the a1 direction and column 1 the a2
        /// direction when kresliKonfElipsu multiplies by them.
        /// </summary>
        private Matrix<double> vlastniVektory;

        //A<->B spodni a leva osa
        private double deltaSpodniOsa;
        private double deltaLevaOsa;
        /// <summary>
        /// Pixel 0 on x maps to realMinSpodniOsa, while pixel 0 on y maps to realMaxLevaOsa because
        /// screen y grows downward.
        /// </summary>
        private double realMinSpodniOsa;
        private double realMaxSpodniOsa;
        private double realMinLevaOsa;
        private double realMaxLevaOsa;
        

        //Stredova souradnice [L,S]
        private Souradnice2D stred;
        
        //Pocet bodu v kovariancni matici
        private int pocetBodu;

        private Graphics g;

        //Pera
        Pen redPen;
        Pen greenPen;
        Pen blackPen;
        
        //Fonty
        Font font;
        Font osyFont;

        //Velikost konfidencni elipsy 1D
        double a1;
        /// <summary>
        /// Semi-axis lengths, set once in the constructor and read by initSS and kresliKonfElipsu.
        /// </summary>
        double a2;

        //percentilovy kvantil Chi-square rozdeleni
        double[] chi =  {
                          0.0,0.0,5.991476,7.814725,9.487728,
                          11.07048,12.59158,14.06713,
                          15.50731,16.91896,18.30703,
                          19.67515,21.02606,22.36203,
                          23.68478,24.9958,26.29622,
                          27.5871,28.86932,30.14351,
                          31.41042,32.67056,33.92446,
                          35.17246,36.41503,37.65249,
                          38.88513,40.11327,41.33715
                       };

        /// <summary>
        /// Width and Height are set before initSS because its scales divide by them. Only chi[2] is
        /// read from the table.
        /// </summary>
        public KonfidencniElipsa(Matrix<double> varMatice, Souradnice2D stred,int pocetBodu)
        {
            this.stred = stred;
            vlastniCisla = MatOperace.vlastniCislaMatice(varMatice);
            vlastniVektory = MatOperace.vlastniVektoryMatice(varMatice);

            this.pocetBodu = pocetBodu;
           
            this.Width = 200;
            this.Height = 200;       
            this.DoubleBuffered = true;

            redPen = new Pen(System.Drawing.Color.Red);
            greenPen = new Pen(System.Drawing.Color.Green);
            blackPen = new Pen(System.Drawing.Color.Black);

            font = new Font(new FontFamily("Verdana"), 8, FontStyle.Bold);
            osyFont = new Font(new FontFamily("Verdana"), 6, FontStyle.Bold);

            // Each semi-axis is sqrt(chi[2] / eigenvalue), so an eigenvalue of 0.25 gives
            // sqrt(5.991476 / 0.25) ≈ 4.895. A zero eigenvalue gives infinity and a negative one
            // gives NaN, which initSS turns into a ±0.02 window.
            a1 = 1 / Math.Sqrt(vlastniCisla[0, 0] / chi[2]);
            a2 = 1 / Math.Sqrt(vlastniCisla[1, 0] / chi[2]);

            initSS();
           
          
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                redPen.Dispose();
                greenPen.Dispose();
                blackPen.Dispose();
                font.Dispose();
                osyFont.Dispose();
            }
            base.Dispose(disposing);
        }
        private void initSS()
        {
            double max;
            // The larger semi-axis sets a square window, so both axes get the same scale.
            max = Math.Max(a1, a2);

            //Reálné souřadnice při kreslení
            realMinLevaOsa = stred.leva - max;
            realMaxLevaOsa = stred.leva + max;
            realMinSpodniOsa = stred.spodni - max;
            realMaxSpodniOsa = stred.spodni + max;

            //Pokud velikost konstantní elipsy přesahuje ohraničený graf -> Rozšíří ohraničení grafu
            deltaSpodniOsa = (this.Width - 1) / (realMaxSpodniOsa - realMinSpodniOsa);
            deltaLevaOsa = (this.Height - 1) / (realMaxLevaOsa - realMinLevaOsa);

            // max1 is 28/199 of max, the gap between pixel 185 and the first-pass edge. Widening
            // by it puts ±max near pixels 12 and 187, beside the ticks at 15 and 185. For max = 1
            // the half-width becomes ≈ 1.141.
            double max1 = (stred.spodni + max) - pixToRealX(185);

            realMinLevaOsa = stred.leva - (max + max1);
            realMaxLevaOsa = stred.leva + (max + max1);
            realMinSpodniOsa = stred.spodni - (max + max1);
            realMaxSpodniOsa = stred.spodni + (max + max1);

            // Bounds become NaN when a semi-axis is infinite or NaN, and each one then falls back
            // to 0.02 from the centre.
            if (double.IsNaN(realMinLevaOsa))
            {
                realMinLevaOsa = stred.leva - 0.02;
            }

            if (double.IsNaN(realMaxLevaOsa))
            {
                realMaxLevaOsa = stred.leva + 0.02;
            }

            if (double.IsNaN(realMinSpodniOsa))
            {
                realMinSpodniOsa = stred.spodni - 0.02;
            }

            if (double.IsNaN(realMaxSpodniOsa))
            {
                realMaxSpodniOsa = stred.spodni + 0.02;
            }

           
            // Recomputed for the final window, since pixToRealX above used the first-pass scale.
            deltaSpodniOsa = (this.Width - 1) / (realMaxSpodniOsa - realMinSpodniOsa);
            deltaLevaOsa = (this.Height - 1) / (realMaxLevaOsa - realMinLevaOsa);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            //Zobrazeni okraje
            g.DrawRectangle(Pens.LightGray, new Rectangle(0, 0, this.Width - 1, this.Height - 1));

            //Zobrazeni titulku
            g.DrawString("Konfidenční elipsa", font, Brushes.Green, 40.0f, 0.0f);

            //Kresleni konfidencni elipsy
            kresliKonfElipsu(g);
           
            //Zobrazeni bodu P
            g.FillEllipse(Brushes.Red, realToPixX(stred.spodni)-2, realToPixY(stred.leva)-2, 4, 4);
            // The ellipse is drawn first so this 4-pixel dot, offset by 2 to centre it, stays on
            // top.
            g.DrawEllipse(blackPen, realToPixX(stred.spodni)-2, realToPixY(stred.leva)-2, 4, 4);
            g.DrawString("P", font, Brushes.Red, new Point(realToPixX(stred.spodni), realToPixY(stred.leva)-15));
           
            //Reálně zaokrouhlené souřadnice prostředku elipsy
            g.DrawString("[" + Math.Round(stred.spodni,2) + ";" + Math.Round(stred.leva,2) + "]", osyFont, Brushes.Red, new Point(realToPixX(stred.spodni)+3, realToPixY(stred.leva)+3));
           
            //Zobrazeni rozmeru na osach.
            kresliOsy(g);
            
        }

        /// <summary>
        /// The tick labels show the real values at pixels 15 and 185.
        /// </summary>
        private void kresliOsy(Graphics g)
        {
            //Kresleni A osy
            g.DrawString(Math.Round(pixToRealX(185),2)+"", osyFont, Brushes.Green, new Point(140, 190));
            g.DrawLine(greenPen, new Point(185, 190), new Point(185, 180));

            g.DrawString(Math.Round(pixToRealX(15),2) + "", osyFont, Brushes.Green, new Point(10, 190));

            g.DrawLine(greenPen, new Point(15, 190), new Point(15, 180));

            g.DrawLine(greenPen, new Point(15, 185), new Point(185, 185));

            //Kresleni B osy
            g.RotateTransform(90.0f);
            
            // Under the 90° rotation, (5, −11) lands at device (11, 5), so these labels read
            // downward beside x = 15.
            g.DrawString(Math.Round(pixToRealY(15),2) + "", osyFont, Brushes.Green, new Point(5, -11));

            g.DrawString(Math.Round(pixToRealY(185),2) + "", osyFont, Brushes.Green, new Point(150, -11));

            // Reset so that the vertical axis lines use plain pixel coordinates.
            g.ResetTransform();

            g.DrawLine(greenPen, new Point(15, 15), new Point(15, 180));

            g.DrawLine(greenPen, new Point(10, 15), new Point(20, 15));
            g.DrawLine(greenPen, new Point(10, 185), new Point(20, 185));
        }
        /// <summary>
        /// Samples t = 0, 0.01, … below 2π, about 629 points, joining each point to the previous
        /// one.
        /// </summary>
        private void kresliKonfElipsu(Graphics g)
        {
            
            Matrix<double> konfidencniElipsa = Matrix<double>.Build.Dense(2,1,0);

            Point z = new Point();
            Point k = new Point();

            //Vykresleni konfidencni elipsy
            bool bylZacatek = false;
            for (double t = 0; t < Math.PI*2; t+=0.01)
            {
                konfidencniElipsa[0, 0] = a1 * Math.Sin(t);
                konfidencniElipsa[1, 0] = a2 * Math.Cos(t);
               
                //Natoceni elipsy podle vlastnich vektoru
                //Prevod realnych souradnic na pixely
                konfidencniElipsa = vlastniVektory * konfidencniElipsa;
                // The product a1·sin t·column0 + a2·cos t·column1 is an offset from P, so the
                // centre is added before conversion.
                z.X = realToPixX(konfidencniElipsa[0, 0] + stred.spodni);
                z.Y = realToPixY(konfidencniElipsa[1, 0] + stred.leva);

                // The first point has no predecessor and is only stored in k.
                if (bylZacatek)
                {
                    kresliUsecku(g, z, k);
                }
                else
                {
                    bylZacatek = true;
                }
                k.X = z.X;
                k.Y = z.Y;
            }
        }
        private void kresliUsecku(Graphics g,Point z,Point k)
        {
            g.DrawLine(greenPen, z, k);
        }

         /// <summary>
         /// With realMinSpodniOsa = 10 and 100 pixels per unit, pixel 185 maps to 11.85.
         /// </summary>
         private double pixToRealX(int xPix){
            return realMinSpodniOsa +  xPix / deltaSpodniOsa;
        }

        private double pixToRealY(int yPix){
            return realMaxLevaOsa- yPix / deltaLevaOsa;
        }

        private int realToPixX(double xReal)
        {
            // The result is rounded to the nearest pixel, and points outside the window fall
            // outside 0–199.
            return (int)Math.Round((xReal - realMinSpodniOsa) * deltaSpodniOsa);
        }

        private int realToPixY(double yReal)
        {
            return (int)Math.Round((realMaxLevaOsa - yReal) * deltaLevaOsa);
        }
    }
}
