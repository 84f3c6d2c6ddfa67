/*
 * Builds the matrices of a linearized least-squares model around a trial transmitter position,
 * then solves that model for a corrected position and for variance and covariance blocks. The
 * constructor stacks the receiver coordinates into Theta and the measured differences into Y once.
 * nastavPocatecniReseni sets the trial point, and generujVsechnyMatice must run after it, because
 * C, G and a are evaluated at that point and testDet and every vypocitej method read the matrices
 * it leaves. All solvers share two intermediates: centralni = (X^T Eps^-1 X)^-1 and stredni = (B
 * centralni B^T + G G^T)^-1.
 */
using MathNet.Numerics.LinearAlgebra;
using System;
using System.Collections.Generic;

namespace VypocetSouradnicVysilace
{
    public class Odhady
    {
        /// <summary>
        /// Theta and Y are filled in the constructor; the other matrices are null until
        /// generujVsechnyMatice runs, and they keep their old values until it runs again.
        /// </summary>
        private Matrix<double>  C, B, G, D, a, X, IBeta, IGamma, Theta, W, Eps, Y;

        /// <summary>
        /// Trial point for the linearization, the origin until nastavPocatecniReseni replaces it;
        /// it is held by reference, so coordinate changes made by the caller are picked up at the
        /// next generujVsechnyMatice.
        /// </summary>
        private Souradnice3D pocatecniReseni;
        private int pocetBodu;
        private List<Souradnice3D> souradniceVsechny;
        /// <summary>
        /// One measured difference per receiver pair, in the same i &lt; j pair order that the
        /// matrix loops use; generujMaticiMaleA reads it by row index.
        /// </summary>
        private double[] diference;

        /// <summary>
        /// Precondition: souradniceVsechny holds at least pocetBodu points, and diference has no
        /// more entries than Y has rows, or the copies below throw.
        /// </summary>
        public Odhady(List<Souradnice3D> souradniceVsechny, double[] diference, int pocetBodu) 
        {
            this.pocetBodu = pocetBodu;
            this.diference = diference;
            this.souradniceVsechny = souradniceVsechny;
            pocatecniReseni = new Souradnice3D(0, 0, 0);
            
            // Each receiver fills consecutive rows x, y, z starting at a multiple of
            // Globals.rozmer, which is the layout that the 3*i column indexing in generujMaticiC
            // expects; with 3 receivers and a step of 3, receiver 2 sits at rows 3 to 5.
            Theta = Matrix<double>.Build.Dense(pocetBodu * Globals.rozmer, 1);
            int indexSouradnice = 0;
            for (int i = 0; i < pocetBodu * Globals.rozmer; i += Globals.rozmer)
            {
                Theta[i,0] = souradniceVsechny[indexSouradnice].x;
                Theta[i + 1, 0] = souradniceVsechny[indexSouradnice].y;
                Theta[i + 2, 0] = souradniceVsechny[indexSouradnice].z;
                indexSouradnice++;
            }

            // Y starts at zero, so if diference is shorter than the row count, the remaining rows
            // stay 0.
            Y = Matrix<double>.Build.Dense(MatOperace.n_nad_k(pocetBodu,2),1);
            for (int i = 0; i < diference.Length; i++)
            {
                Y[i, 0] = diference[i];
            }
            
        }
        /// <summary>
        /// Only stores the point; every matrix still reflects the old point until
        /// generujVsechnyMatice is called.
        /// </summary>
        public void nastavPocatecniReseni(Souradnice3D pocatecniReseni)
        {
            this.pocatecniReseni = pocatecniReseni;
        }

        public Souradnice3D getPocatecniReseni()
        {
            return this.pocatecniReseni;
        }

        /// <summary>
        /// Returns false only when the determinant of G^T (X^T Eps^-1 X)^-1 G is exactly 0, so a
        /// nearly singular matrix still passes; G, X and Eps must already be built.
        /// </summary>
        public bool testDet()
        {
            double det = (G.Transpose() * (X.Transpose()*Eps.Inverse()*X).Inverse() * G).Determinant();
            if (det == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// As called, R is a receiver coordinate and Beta the same trial-point coordinate, so the
        /// result is one component of the unit vector from the trial point to the receiver; for a
        /// receiver at (3, 4, 0) and a trial point at the origin, the x component is 3/5 = 0.6.
        /// </summary>
        private double zlomekC(double R, double Beta, double x, double y, double z, double Beta1, double Beta2, double Beta3)
        {
            double citatel = R - Beta;
            double jmenovatel = Math.Sqrt(Math.Pow((x - Beta1),2) + Math.Pow((y - Beta2),2) + Math.Pow((z - Beta3),2));
            return citatel / jmenovatel;
        }
        /// <summary>
        /// Returns (Beta - R1)/d1 - (Beta - R2)/d2, where d1 and d2 are the distances from the two
        /// receivers to the trial point; with receivers at x = 10 and x = -10 and a trial point at
        /// the origin, this gives -10/10 - 10/10 = -2.
        /// </summary>
        private double zlomekG(double R1, double R2, double Beta, double x1, double y1, double z1, double x2, double y2, double z2, double Beta1, double Beta2, double Beta3)
        {
            double val1 = -1 * R1 + Beta;
            double val2 = -1 * R2 + Beta;
            double mod1 = Math.Sqrt(Math.Pow(x1 - Beta1, 2) + Math.Pow(y1 - Beta2,2) + Math.Pow(z1 - Beta3,2));
            double mod2 = Math.Sqrt(Math.Pow(x2 - Beta1, 2) + Math.Pow(y2 - Beta2, 2) + Math.Pow(z2 - Beta3, 2));
            return val1/mod1 - val2/mod2;
        }

       

        /// <summary>
        /// Each row is one receiver pair (i, j) with i &lt; j, in the order (1,2), (1,3), ...,
        /// (2,3), and so on. Receiver i's three columns get its direction components, receiver j's
        /// get their negatives, and all other columns stay 0. This makes each row the derivative of
        /// the pair's distance difference with respect to the receiver coordinates in Theta.
        /// </summary>
        private void generujMaticiC()
        {
            int nCombinaceK = MatOperace.n_nad_k(this.pocetBodu, 2);

            this.C = Matrix<double>.Build.Dense(nCombinaceK, pocetBodu * Globals.rozmer, 0);

            double[] vektorX = new double[pocetBodu];
            double[] vektorY = new double[pocetBodu];
            double[] vektorZ = new double[pocetBodu];
            for (int i = 0; i < pocetBodu; i++)
            {
                vektorX[i] = souradniceVsechny[i].x;
                vektorY[i] = souradniceVsechny[i].y;
                vektorZ[i] = souradniceVsechny[i].z;
            }


            int radekHodnoceni = 1; //indexuji radky od 1 -> diference P1F1 - P1F2
            for (int i = 1; i <= pocetBodu-1; i++)
            {
                for (int j = i+1; j <= pocetBodu; j++)
                {
                    // i and j are 1-based, so 3*i-3, 3*i-2 and 3*i-1 are receiver i's x, y and z
                    // columns; for i = 2 these are columns 3, 4 and 5.
                    C[radekHodnoceni - 1, 3 * i - 2 - 1] = zlomekC(vektorX[i-1], pocatecniReseni.x, vektorX[i-1], vektorY[i-1], vektorZ[i-1], pocatecniReseni.x, pocatecniReseni.y, pocatecniReseni.z);
                    C[radekHodnoceni - 1, 3 * i - 1 - 1] = zlomekC(vektorY[i - 1], pocatecniReseni.y, vektorX[i - 1], vektorY[i - 1], vektorZ[i - 1], pocatecniReseni.x, pocatecniReseni.y, pocatecniReseni.z);
                    C[radekHodnoceni - 1, 3 * i - 1] = zlomekC(vektorZ[i - 1], pocatecniReseni.z, vektorX[i - 1], vektorY[i - 1], vektorZ[i - 1], pocatecniReseni.x, pocatecniReseni.y, pocatecniReseni.z);

                    C[radekHodnoceni - 1, 3 * j - 2 - 1] = -1 * zlomekC(vektorX[j - 1], pocatecniReseni.x, vektorX[j - 1], vektorY[j - 1], vektorZ[j - 1], pocatecniReseni.x, pocatecniReseni.y, pocatecniReseni.z);
                    C[radekHodnoceni - 1, 3 * j - 1 - 1] = -1 * zlomekC(vektorY[j - 1], pocatecniReseni.y, vektorX[j - 1], vektorY[j - 1], vektorZ[j - 1], pocatecniReseni.x, pocatecniReseni.y, pocatecniReseni.z);
                    C[radekHodnoceni - 1, 3 * j - 1] = -1 * zlomekC(vektorZ[j - 1], pocatecniReseni.z, vektorX[j - 1], vektorY[j - 1], vektorZ[j - 1], pocatecniReseni.x, pocatecniReseni.y, pocatecniReseni.z);
                    radekHodnoceni++;
                }
            }

        }

        /// <summary>
        /// Square diagonal matrix with one row per pair and -Globals.c on the diagonal, so
        /// multiplying by B scales each pair entry by -Globals.c.
        /// </summary>
        private void generujMaticiB()
        {
            this.B = Matrix<double>.Build.DenseDiagonal(MatOperace.n_nad_k(pocetBodu, 2), MatOperace.n_nad_k(pocetBodu, 2), -1*Globals.c);
        }

        /// <summary>
        /// Has one row per pair, in the same order as C, and one column per transmitter coordinate;
        /// each entry is zlomekG at the trial point, which is the derivative of the pair's distance
        /// difference with respect to that coordinate.
        /// </summary>
        private void generujMaticiG()
        {
            double[] vektorX = new double[pocetBodu];
            double[] vektorY = new double[pocetBodu];
            double[] vektorZ = new double[pocetBodu];
            for (int i = 0; i < pocetBodu; i++)
            {
                vektorX[i] = souradniceVsechny[i].x;
                vektorY[i] = souradniceVsechny[i].y;
                vektorZ[i] = souradniceVsechny[i].z;
            }

            int nRows = MatOperace.n_nad_k(pocetBodu, 2);
            this.G = Matrix<double>.Build.Dense(nRows, Globals.rozmer, 0);

            int radek = 0;
            for (int i = 0; i < pocetBodu - 1; i++)
            {
                for (int j = i+1; j < pocetBodu; j++)
                {
                    G[radek, 0] = zlomekG(vektorX[i], vektorX[j], pocatecniReseni.x, vektorX[i], vektorY[i], vektorZ[i], vektorX[j], vektorY[j], vektorZ[j], pocatecniReseni.x, pocatecniReseni.y, pocatecniReseni.z);
                    G[radek, 1] = zlomekG(vektorY[i], vektorY[j], pocatecniReseni.y, vektorX[i], vektorY[i], vektorZ[i], vektorX[j], vektorY[j], vektorZ[j], pocatecniReseni.x, pocatecniReseni.y, pocatecniReseni.z);
                    G[radek, 2] = zlomekG(vektorZ[i], vektorZ[j], pocatecniReseni.z, vektorX[i], vektorY[i], vektorZ[i], vektorX[j], vektorY[j], vektorZ[j], pocatecniReseni.x, pocatecniReseni.y, pocatecniReseni.z);
                    radek++;
                }
            }
        }

        /// <summary>
        /// For each pair, a gets the distance from the trial point to receiver i, minus the
        /// distance to receiver j, minus Globals.c times that pair's measured difference.
        /// </summary>
        private void generujMaticiMaleA()
        {
            double[] vektorX = new double[pocetBodu];
            double[] vektorY = new double[pocetBodu];
            double[] vektorZ = new double[pocetBodu];
            for (int i = 0; i < pocetBodu; i++)
            {
                vektorX[i] = souradniceVsechny[i].x;
                vektorY[i] = souradniceVsechny[i].y;
                vektorZ[i] = souradniceVsechny[i].z;
            }

            this.a = Matrix<double>.Build.Dense(MatOperace.n_nad_k(pocetBodu, 2), 1, 0);
            int radek = 0;
            double vzdalenostI = 0;
            double vzdalenostJ = 0;
            for (int i = 0; i < pocetBodu -1; i++)
            {
                for (int j = i+1; j < pocetBodu; j++)
                {
                    // With receivers at (0,0,0) and (6,8,0), a trial point at the origin and a
                    // difference of 0, a = 0 - 10 - 0 = -10.
                    vzdalenostI = Math.Sqrt(Math.Pow(vektorX[i] - pocatecniReseni.x,2) + Math.Pow(vektorY[i] - pocatecniReseni.y,2) + Math.Pow(vektorZ[i] - pocatecniReseni.z,2));
                    vzdalenostJ = Math.Sqrt(Math.Pow(vektorX[j] - pocatecniReseni.x,2) + Math.Pow(vektorY[j] - pocatecniReseni.y, 2) + Math.Pow(vektorZ[j] - pocatecniReseni.z,2));
                    a[radek, 0] = vzdalenostI - vzdalenostJ - Globals.c * diference[radek];
                    radek++;
                }
            }
        }

        /// <summary>
        /// All zeros, with one row per pair and one column per Theta entry, so the D*Theta term in
        /// vypocitejBetaDvaStriska contributes nothing.
        /// </summary>
        private void generujMaticiD()
        {
            this.D = Matrix<double>.Build.Dense(MatOperace.n_nad_k(pocetBodu, 2), pocetBodu * Globals.rozmer, 0);
        }

        /// <summary>
        /// Identity matrix with one row per pair.
        /// </summary>
        private void generujMaticiX()
        {
            this.X = Matrix<double>.Build.DenseDiagonal(MatOperace.n_nad_k(pocetBodu, 2), MatOperace.n_nad_k(pocetBodu, 2), 1);
        }

        private void generujMaticiIBeta()
        {
            this.IBeta = Matrix<double>.Build.DenseDiagonal(MatOperace.n_nad_k(pocetBodu, 2), MatOperace.n_nad_k(pocetBodu, 2), 1);
        }

        /// <summary>
        /// Identity matrix of size Globals.rozmer, which vypocitejVarGammaDvaStriska subtracts.
        /// </summary>
        private void generujMaticiIVarGamma()
        {
            this.IGamma = Matrix<double>.Build.DenseDiagonal(Globals.rozmer, Globals.rozmer, 1);
        }

        /// <summary>
        /// Diagonal matrix holding Globals.s_odch_difference; every solver inverts it, so that
        /// value must be nonzero.
        /// </summary>
        private void generujMaticiEps()
        {
            this.Eps = Matrix<double>.Build.DenseDiagonal(MatOperace.n_nad_k(pocetBodu, 2), MatOperace.n_nad_k(pocetBodu, 2), Globals.s_odch_difference);
        }

        /// <summary>
        /// Diagonal matrix sized like Theta, holding Globals.s_odch_prijimace.
        /// </summary>
        private void generujMaticiW()
        {
            this.W = Matrix<double>.Build.DenseDiagonal(pocetBodu * Globals.rozmer, pocetBodu * Globals.rozmer,Globals.s_odch_prijimace );
        }

        /// <summary>
        /// None of these builders reads another matrix; each uses only pocatecniReseni, the
        /// receivers and diference, so their order is free, but all of them must run again after
        /// any change to the trial point.
        /// </summary>
        public void generujVsechnyMatice()
        {
            generujMaticiC();
            generujMaticiB();
            generujMaticiG();
            generujMaticiMaleA();
            generujMaticiD();
            generujMaticiX();
            generujMaticiIBeta();
            generujMaticiIVarGamma();
            generujMaticiEps();
            generujMaticiW();
        }

        /// <summary>
        /// Returns -(G^T stredni G)^-1 G^T stredni (B centralni X^T Eps^-1 Y + a + C Theta), a
        /// column with Globals.rozmer rows whose first two rows spocitejPR compares with the grid
        /// point's x and y.
        /// </summary>
        public Matrix<double> vypocitejGammaDvaStriska()
        {
            Matrix<double> centralni = (X.Transpose() * Eps.Inverse() * X).Inverse();
            Matrix<double> stredni = (B * centralni * B.Transpose() + G * G.Transpose()).Inverse();
            Matrix<double> vysledek =  -1 * (G.Transpose() * stredni * G).Inverse() * G.Transpose()*stredni*(B*centralni*X.Transpose()*Eps.Inverse()*Y +a + C*Theta);

            return vysledek;
        }

        /// <summary>
        /// With P = stredni - stredni G (G^T stredni G)^-1 G^T stredni, the result is (IBeta -
        /// centralni B^T P B) applied to centralni X^T Eps^-1 (Y - D Theta), minus centralni B^T P
        /// (a + C Theta); P is written out in full twice.
        /// </summary>
        public Matrix<double> vypocitejBetaDvaStriska()
        {
            Matrix<double> centralni = (X.Transpose() * Eps.Inverse() * X).Inverse();
            Matrix<double> stredni = (B * centralni * B.Transpose() + G * G.Transpose()).Inverse();
            Matrix<double> vysledek = (IBeta - centralni*B.Transpose()*(stredni-stredni*G*(G.Transpose()*stredni*G).Inverse()*G.Transpose()*stredni)*B)*(centralni*X.Transpose()*Eps.Inverse()*(Y-D*Theta)) - centralni*B.Transpose()*(stredni-stredni*G*(G.Transpose()*stredni*G).Inverse()*G.Transpose()*stredni)*(a+C*Theta);

            return vysledek;
        }

        /// <summary>
        /// Equals centralni - centralni B^T P B centralni, with the P from vypocitejBetaDvaStriska
        /// expanded into its two terms; the result is square, with one row per pair.
        /// </summary>
        public Matrix<double> vypocitejVarBetaDvaStriska()
        {
            Matrix<double> centralni = (X.Transpose() * Eps.Inverse() * X).Inverse();
            Matrix<double> stredni = (B * centralni * B.Transpose() + G * G.Transpose()).Inverse();
            Matrix<double> vysledek = centralni-centralni*B.Transpose()*stredni*B*centralni+centralni*B.Transpose()*stredni*G*(G.Transpose()*stredni*G).Inverse()*G.Transpose()*stredni*B*centralni;

            return vysledek;
        }

        /// <summary>
        /// Cross block of size pairs by Globals.rozmer, between the pair terms and the position.
        /// </summary>
        public Matrix<double> vypocitejCovBetaGammaDvaStriska()
        {
            Matrix<double> centralni = (X.Transpose() * Eps.Inverse() * X).Inverse();
            Matrix<double> stredni = (B * centralni * B.Transpose() + G * G.Transpose()).Inverse();
            Matrix<double> vypocteno = -1 * centralni * B.Transpose() * stredni * G  * (G.Transpose() * stredni * G).Inverse();

            return vypocteno;
        }

        /// <summary>
        /// Returns (G^T stredni G)^-1 minus the identity IGamma, a square block of size
        /// Globals.rozmer.
        /// </summary>
        public Matrix<double> vypocitejVarGammaDvaStriska()
        {
            Matrix<double> centralni = (X.Transpose() * Eps.Inverse() * X).Inverse();
            Matrix<double> stredni = (B * centralni * B.Transpose() + G * G.Transpose()).Inverse();
            Matrix<double> vypocteno = (G.Transpose() * stredni * G).Inverse() - IGamma;

            return vypocteno;
        }

        
    }
}
