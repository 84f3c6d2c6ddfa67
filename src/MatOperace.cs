/*
 * Stateless numeric helpers: a BigInteger factorial with a binomial coefficient built on it,
 * eigenvalue and eigenvector extraction through Math.NET, reduction of a 3×3 matrix to a 2×2 one
 * for a chosen plane, and an absolute residual sum of distance differences for a candidate 3D
 * point. KonfidencniElipsa calls both eigen methods on the same matrix.
 */
using System;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics.LinearAlgebra.Factorization;
using MathNet.Numerics.LinearAlgebra.Single;
using System.Numerics;

namespace VypocetSouradnicVysilace
{
    public class MatOperace
    {
        /// <summary>
        ///  Funkce pro vypočet faktoriálu 
        /// </summary>
        /// <param name="cislo">Číslo, ze kterého chceme počítat faktoriál</param>
        /// <returns></returns>
        public static BigInteger faktorial(int cislo)
        {
            // Inputs of 1 or less, including negatives, give 1, and 5 gives 120.
            if (cislo <= 1)
            {
                return 1;
            }
            else return cislo * faktorial(cislo - 1);
        }

        /// <summary>
        ///  Funkce pro výpočet binomického koeficientu
        /// </summary>
        /// <param name="n">Kolik</param>
        /// <param name="k">Kolik prvku bereme</param>
        /// <returns></returns>

        public static int n_nad_k(int n, int k)
        {
            // BigInteger division is exact, so n = 5, k = 2 gives 120 / 12 = 10. The cast to int
            // throws OverflowException beyond int range, and k > n gives 0.
            return (int)(faktorial(n) / (faktorial(k) * faktorial(n - k)));
        }

        /// <summary>
        ///  Funkce pro vypocet charakteristickych hodnot
        /// </summary>
        /// <param name="mat">Vstupni matice</param>
        /// <returns></returns>
        public static Matrix<double> vlastniCislaMatice(Matrix<double> mat)
        {
            Evd<double> ed;
            Vector<Complex> eigenvalues;

            ed = mat.Evd(Symmetricity.Unknown);

            eigenvalues = ed.EigenValues;

            Matrix < double> tmp = Matrix<double>.Build.Dense(2, 1, 0);

            // Keeps only the real parts of the first two eigenvalues as a 2×1 column and drops the
            // imaginary parts.
            tmp[0, 0] = eigenvalues[0].Real;
            tmp[1, 0] = eigenvalues[1].Real;

            return tmp;
        }

        public static Matrix<double> vlastniVektoryMatice(Matrix<double> mat)
        {
            Evd<double> ed;
            Matrix<double> vlastniVektory;

            ed = mat.Evd();
            vlastniVektory = ed.EigenVectors;
        
            return vlastniVektory;
        }

        /// <summary>
        /// Splits the matrix into C (the two kept coordinates), D and E (their cross terms with the
        /// dropped one) and F, then returns C − D·F⁻¹·E. xy eliminates index 2, xz index 1 and yz
        /// index 0.
        /// </summary>
        public static Matrix<double> varMatice2DProKonfElipsu(Matrix<double> varMatice3D,projekce projekce)
        {
            Matrix<double> matC = Matrix<double>.Build.Dense(2, 2, 0);
            Matrix<double> matD = Matrix<double>.Build.Dense(2, 1, 0);
            Matrix<double> matE = Matrix<double>.Build.Dense(1, 2, 0);
            Matrix<double> matF = Matrix<double>.Build.Dense(1, 1, 0);



            switch (projekce)
            {
                case projekce.xy:
                    matC[0, 0] = varMatice3D[0, 0];
                    matC[0, 1] = varMatice3D[0, 1];
                    matC[1, 0] = varMatice3D[1, 0];
                    matC[1, 1] = varMatice3D[1, 1];

                    matD[0, 0] = varMatice3D[0, 2];
                    matD[1, 0] = varMatice3D[1, 2];

                    matE[0, 0] = varMatice3D[2, 0];
                    matE[0, 1] = varMatice3D[2, 1];

                    matF[0, 0] = varMatice3D[2, 2];
                    break;
                case projekce.xz:
                    matC[0, 0] = varMatice3D[0, 0];
                    matC[0, 1] = varMatice3D[0, 2];
                    matC[1, 0] = varMatice3D[2, 0];
                    matC[1, 1] = varMatice3D[2, 2];

                    matD[0, 0] = varMatice3D[0, 1];
                    matD[1, 0] = varMatice3D[2, 1];

                    matE[0, 0] = varMatice3D[1, 0];
                    matE[0, 1] = varMatice3D[1, 2];

                    matF[0, 0] = varMatice3D[1, 1];
                    break;
                case projekce.yz:
                    matC[0, 0] = varMatice3D[1, 1];
                    matC[0, 1] = varMatice3D[1, 2];
                    matC[1, 0] = varMatice3D[2, 1];
                    matC[1, 1] = varMatice3D[2, 2];

                    matD[0, 0] = varMatice3D[1, 0];
                    matD[1, 0] = varMatice3D[2, 0];

                    matE[0, 0] = varMatice3D[0, 1];
                    matE[0, 1] = varMatice3D[0, 2];

                    matF[0, 0] = varMatice3D[0, 0];
                    break;
            }
            // For a 1×1 F this is C[i,j] − D[i]·E[j] / F, so C = 4, D = E = 1, F = 2 gives 3.5.
            return matC-matD*matF.Inverse()*matE;
        }

        /// <summary>
        /// Funkce pro residuální součet Praveho Ortogonalniho rezu v 3D
        /// </summary>
        /// <param name="x,y,z">Body souradnice X,Y,Z</param>
        /// <param name="Beta1,Beta2,Beta3">Odhadovane souradnice Beta1,Beta2,Beta3</param>
        /// <param name="diference">Spocitane vektory z</param>
        /// <returns></returns>
        public static double PRvysledekPodminky3D(double[] x, double[] y, double[] z, double Beta1, double Beta2, double Beta3,double[] diference,int pocetBodu)
        {
            // Pairs i < k come in the order (0,1), (0,2), …, (1,2), and j counts them, so
            // diference needs pocetBodu·(pocetBodu−1)/2 entries, 6 for 4 points.
            double a = 0.0;
            double vzdalenost1 =0.0;
            double vzdalenost2=0.0;
            double residuum = 0.0;
            int j = 0;
            for (int i = 0; i < pocetBodu-1; i++)
            {
                for (int k = i+1; k < pocetBodu; k++)
                { 
                    vzdalenost1 = Math.Sqrt(Math.Pow(x[i] - Beta1, 2) + Math.Pow(y[i] - Beta2, 2) + Math.Pow(z[i] - Beta3, 2));
                    vzdalenost2 = Math.Sqrt(Math.Pow(x[k] - Beta1, 2) + Math.Pow(y[k] - Beta2, 2) + Math.Pow(z[k] - Beta3, 2));
                    // The two Euclidean distances to (Beta1, Beta2, Beta3) are differenced and
                    // Globals.c times the pair's value is subtracted. The absolute sum is 0 only
                    // when every pair matches.
                    residuum = vzdalenost1-vzdalenost2 - Globals.c * diference[j];
                    a += Math.Abs(residuum);
                    j++;
                }
            }
            return a;
        }
    }
}
