/*
 * Searches for a starting transmitter position for the least-squares model by walking a grid
 * outward from the receivers' mean position. Four corner points around the mean x and y, at a
 * fixed height of 3000, are scored by MatOperace.PRvysledekPodminky3D, and the two or three
 * best-ranked corners seed a queue. Each dequeued point is handed to an Odhady instance, which
 * rebuilds its matrices and solves for a position; the point is returned once that solution lies
 * within two grid steps of it in both x and y. Otherwise the point enqueues neighbours further out
 * in its own quadrant, so the search proceeds breadth-first.
 */
using MathNet.Numerics.LinearAlgebra;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VypocetSouradnicVysilace
{
    public class PocatecniReseni
    {
       public PocatecniReseni(){ }

        /// <summary>
        /// Returns a new copy of the accepted grid point, or null once presnost points have been
        /// tested; pocetBodu must be positive, because a count of 0 makes the means NaN.
        /// </summary>
        public Souradnice3D spocitejPR(List<Souradnice3D> vsechnySouradnice, int pocetBodu, double[] diference)
        {
            int presnost = 2000000; //pocet max iterací
            int pocetIt = 0;

            // posun is both the corner offset from the mean and the grid step; the acceptance
            // tolerance below is 2*posun.
            int posun = Globals.posun;

            double[] vsechnoX = new double[pocetBodu];
            double[] vsechnoY = new double[pocetBodu];
            double[] vsechnoZ = new double[pocetBodu];

            double prumerX = 0;
            double prumerY = 0;
            double prumerZ = 3000;

            // Only x and y are averaged; the start height stays at 3000 whatever the receiver
            // heights are.
            for (int i = 0; i < pocetBodu; i++)
            {
                vsechnoX[i] = vsechnySouradnice[i].x;
                vsechnoY[i] = vsechnySouradnice[i].y;
                vsechnoZ[i] = vsechnySouradnice[i].z;

                prumerX += vsechnoX[i];
                prumerY += vsechnoY[i];
            }
            prumerX = prumerX / pocetBodu;
            prumerY = prumerY / pocetBodu;
            prumerZ = 3000;

            //inicializace dictionary, kam se ulozi vysledky jednotlivych reseni - na zacatku se zvoli ctverec, kde je vysilac s male chybou
            Dictionary<int, double> vysledky = new Dictionary<int, double>();
            List<double> vysledkyList = new List<double>();
            bool found = false;
            // Corners 0 to 3 go counter-clockwise from the lower left, relative to the mean: 0 at
            // (-posun, -posun), 1 at (+posun, -posun), 2 at (+posun, +posun) and 3 at (-posun,
            // +posun).
            vysledky.Add(0, MatOperace.PRvysledekPodminky3D(vsechnoX, vsechnoY, vsechnoZ, prumerX - posun, prumerY - posun, prumerZ, diference, pocetBodu));
            vysledky.Add(1, MatOperace.PRvysledekPodminky3D(vsechnoX, vsechnoY, vsechnoZ, prumerX + posun, prumerY - posun, prumerZ, diference, pocetBodu));
            vysledky.Add(2, MatOperace.PRvysledekPodminky3D(vsechnoX, vsechnoY, vsechnoZ, prumerX + posun, prumerY + posun, prumerZ, diference, pocetBodu));
            vysledky.Add(3, MatOperace.PRvysledekPodminky3D(vsechnoX, vsechnoY, vsechnoZ, prumerX - posun, prumerY + posun, prumerZ, diference, pocetBodu));

            //serazeni
            vysledky = vysledky.OrderBy(sort => sort.Value).ToDictionary(sort => sort.Key, sort => sort.Value);

            // The corner numbers of the first two sorted entries.
            int prvniKvadrant = vysledky.Keys.ElementAt(0);
            int druhyKvadrant = vysledky.Keys.ElementAt(1);

             //inicializace Queue -> sem se pridavaji vybrane kvadranty
            Queue<PrvekMrizky> mrizka = new Queue<PrvekMrizky>();
            // Each selected corner may grow away from the centre: corner 0 down and left, 1 down
            // and right, 2 up and right, 3 up and left. They are enqueued in corner-number order,
            // not score order.
            if (prvniKvadrant == 0 || druhyKvadrant == 0)
            {
                mrizka.Enqueue(new PrvekMrizky(0, new Souradnice3D(prumerX - posun, prumerY - posun, prumerZ), false, false, true, true));
            }
            if (prvniKvadrant == 1 || druhyKvadrant == 1)
            {
                mrizka.Enqueue(new PrvekMrizky(1, new Souradnice3D(prumerX + posun, prumerY - posun, prumerZ), false, true, true, false));
            }
            if (prvniKvadrant == 2 || druhyKvadrant == 2)
            {
                mrizka.Enqueue(new PrvekMrizky(2, new Souradnice3D(prumerX + posun, prumerY + posun, prumerZ), true, true, false, false));
            }
            if (prvniKvadrant == 3 || druhyKvadrant == 3)
            {
                mrizka.Enqueue(new PrvekMrizky(3, new Souradnice3D(prumerX - posun, prumerY + posun, prumerZ), true, false, false, true));
            }
            //odtestování diagonálních kvadrantů - v případě rozdílnosti v řádu do 100
            if ((vysledky.ElementAt(2).Value - vysledky.ElementAt(1).Value) < 100)
            {
                // The third-ranked corner is enqueued with the same growth flags used above.
                switch (vysledky.ElementAt(2).Key)
                {
                    case 0:
                        mrizka.Enqueue(new PrvekMrizky(0, new Souradnice3D(prumerX - posun, prumerY - posun, prumerZ), false, false, true, true));
                        break;
                    case 1:
                        mrizka.Enqueue(new PrvekMrizky(1, new Souradnice3D(prumerX + posun, prumerY - posun, prumerZ), false, true, true, false));
                        break;
                    case 2:
                        mrizka.Enqueue(new PrvekMrizky(2, new Souradnice3D(prumerX + posun, prumerY + posun, prumerZ), true, true, false, false));
                        break;
                    case 3:
                        mrizka.Enqueue(new PrvekMrizky(3, new Souradnice3D(prumerX - posun, prumerY + posun, prumerZ), true, false, false, true));
                        break;
                }
            }



            PrvekMrizky aktualni = null;
            // One Odhady instance serves every grid point; the point is set and all matrices
            // rebuilt before each solve.
            Odhady odh = new Odhady(vsechnySouradnice, diference, pocetBodu);
            double diffX = 0, diffY = 0;

            // The first point tested is the lowest-numbered selected corner, because enqueue order
            // followed corner numbers.
            aktualni = mrizka.Dequeue();
            //test vychoziho, resp. vsech dalsich kvadrantu - pokud nebylo možné zinvertovat matici, navyšuje se výška vysílače o 10

            bool testPole = false;
            // This repeats until testDet passes. It changes the z of the dequeued point's own
            // Souradnice3D, so the raised height carries into the search and into every neighbour
            // built from it.
            while (!testPole)
            {
                odh.nastavPocatecniReseni(aktualni.souradnice);
                odh.generujVsechnyMatice();
                if (odh.testDet() == false)//matici se nepovedlo zinvertovat
                {
                    aktualni.souradnice.z += 10; //chceme změnit zatím jenom výšku vysílače o 10, abychom mohli udělat bez dalších informaci vypočet
                }
                else
                {
                    testPole = true;
                }
            }

            //proces hledani -> do presnosti ctvrec
            while (!found)
            {
                // pocetIt counts tested grid points; when it reaches presnost, the search returns
                // null.
                pocetIt++;
                if (pocetIt == presnost)
                {
                    return null;
                }
                odh.nastavPocatecniReseni(aktualni.souradnice);
                odh.generujVsechnyMatice();
               Matrix<double>  gamma = odh.vypocitejGammaDvaStriska();
               // Only the solved x and y in gamma rows 0 and 1 are compared. With posun = 100, a
               // grid x of 500 and a solved x of 650 give diffX = 150 < 200, and the point is
               // accepted if diffY is also below 200.
               diffX = Math.Abs(aktualni.souradnice.x - gamma[0, 0]);
               diffY = Math.Abs(aktualni.souradnice.y - gamma[1, 0]);
                if (diffX < posun * 2 && diffY < posun * 2 )
                {
                    found = true;
                    // The result is a fresh copy, not the grid point object that odh holds.
                    return new Souradnice3D(aktualni.souradnice.x, aktualni.souradnice.y, aktualni.souradnice.z);
                }

                // A point that may still grow in both of its directions enqueues one step
                // vertically, keeping both flags, and one step horizontally, keeping only the
                // horizontal flag; any other point steps only horizontally. In quadrant 0, a point
                // at (x, y) adds (x, y - posun) and (x - posun, y), so each cell of the quadrant
                // is reached by one path only.
                if (aktualni.kvadrant == 0)
                {
                    if (aktualni.dolu && aktualni.vlevo)
                    {
                        mrizka.Enqueue(new PrvekMrizky(0, new Souradnice3D(aktualni.souradnice.x, aktualni.souradnice.y - posun, aktualni.souradnice.z), false, false, true, true)); //jeden navic dolu
                        mrizka.Enqueue(new PrvekMrizky(0, new Souradnice3D(aktualni.souradnice.x - posun, aktualni.souradnice.y, aktualni.souradnice.z), false, false, false, true)); //jeden navic doleva
                    }
                    else
                    {
                        mrizka.Enqueue(new PrvekMrizky(0, new Souradnice3D(aktualni.souradnice.x - posun, aktualni.souradnice.y, aktualni.souradnice.z), false, false, false, true)); //jeden navic doleva
                    }
                }
                if (aktualni.kvadrant == 1)
                {
                    if (aktualni.dolu && aktualni.vpravo)
                    {
                        mrizka.Enqueue(new PrvekMrizky(1, new Souradnice3D(aktualni.souradnice.x, aktualni.souradnice.y - posun, aktualni.souradnice.z), false, true, true, false)); //jeden navic dolu
                        mrizka.Enqueue(new PrvekMrizky(1, new Souradnice3D(aktualni.souradnice.x + posun, aktualni.souradnice.y, aktualni.souradnice.z), false, true, false, false)); //jeden navic doprava
                    }
                    else
                    {
                        mrizka.Enqueue(new PrvekMrizky(1, new Souradnice3D(aktualni.souradnice.x + posun, aktualni.souradnice.y, aktualni.souradnice.z), false, true, false, false)); //jeden navic doprava
                    }
                }
                if (aktualni.kvadrant == 2)
                {
                    if (aktualni.nahoru && aktualni.vpravo)
                    {
                        mrizka.Enqueue(new PrvekMrizky(2, new Souradnice3D(aktualni.souradnice.x, aktualni.souradnice.y + posun, aktualni.souradnice.z), true, true, false, false)); //jeden navic nahoru
                        mrizka.Enqueue(new PrvekMrizky(2, new Souradnice3D(aktualni.souradnice.x + posun, aktualni.souradnice.y, aktualni.souradnice.z), false, true, false, false)); //jeden navic doprava
                    }
                    else
                    {
                        mrizka.Enqueue(new PrvekMrizky(2, new Souradnice3D(aktualni.souradnice.x + posun, aktualni.souradnice.y, aktualni.souradnice.z), false, true, false, false)); //jeden navic doprava
                    }
                }
                if (aktualni.kvadrant == 3)
                {
                    if (aktualni.nahoru && aktualni.vlevo)
                    {
                        mrizka.Enqueue(new PrvekMrizky(3, new Souradnice3D(aktualni.souradnice.x, aktualni.souradnice.y + posun, aktualni.souradnice.z), true, false, false, true)); //jeden navic nahoru
                        mrizka.Enqueue(new PrvekMrizky(3, new Souradnice3D(aktualni.souradnice.x - posun, aktualni.souradnice.y, aktualni.souradnice.z), false, false, false, true)); //jeden navic doleva
                    }
                    else
                    {
                        mrizka.Enqueue(new PrvekMrizky(3, new Souradnice3D(aktualni.souradnice.x - posun, aktualni.souradnice.y, aktualni.souradnice.z), false, false, false, true)); //jeden navic doleva
                    }
                }
                // The queue cannot be empty here, because each tested point enqueued at least one
                // neighbour before this Dequeue.
                aktualni = mrizka.Dequeue();
            }
            return null;


        }


    }
}
