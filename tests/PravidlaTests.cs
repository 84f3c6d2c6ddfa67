/*
 * Calls the computation classes directly, without the form. The tests check the pair counts, that
 * the residual is zero only at the true transmitter and with differences in pair order, and where
 * the initial solution from the search grid lands.
 */
using System;
using System.Linq;
using Xunit;
using static VypocetSouradnicVysilace.Tests.Pomoc;

namespace VypocetSouradnicVysilace.Tests
{
    /// <summary>
    /// Pravidla, na kterých úlohy stojí: počty a pořadí dvojic přijímačů, ohodnocení bodů mřížky
    /// a přijetí bodu při hledání počátečního řešení.
    /// </summary>
    public class PravidlaTests
    {
        [Fact]
        public void PocetDvojicJeKombinacniCislo()
        {
            // n_nad_k(n, 2) for n = 3..8 must equal n(n−1)/2, for example 4 receivers give 6
            // pairs. The last assertion extends this to 13 receivers and 78 pairs.
            Assert.Equal(new[] { 3, 6, 10, 15, 21, 28 }, Enumerable.Range(3, 6).Select(n => MatOperace.n_nad_k(n, 2)));
            Assert.Equal(78, MatOperace.n_nad_k(13, 2));
        }

        [Fact]
        public void ReziduumJeNuloveJenVeVysilaciAVPoradiDvojic()
        {
            var prijimace = Prijimace();
            var x = prijimace.Select(p => p.x).ToArray();
            var y = prijimace.Select(p => p.y).ToArray();
            var z = prijimace.Select(p => p.z).ToArray();
            var diference = Diference(Vysilac);

            // At the true transmitter the residual is zero to 6 decimals. Moving 1000 along x
            // pushes it above 100.
            Assert.Equal(0, MatOperace.PRvysledekPodminky3D(x, y, z, Vysilac.x, Vysilac.y, Vysilac.z, diference, 4), 6);
            Assert.True(MatOperace.PRvysledekPodminky3D(x, y, z, Vysilac.x + 1000, Vysilac.y, Vysilac.z, diference, 4) > 100);

            // Swapping the values for pairs 01 and 02 makes the true position fail, which shows
            // the method reads differences by their position.
            var prehozene = (double[])diference.Clone();
            prehozene[0] = diference[1];
            prehozene[1] = diference[0];
            Assert.True(MatOperace.PRvysledekPodminky3D(x, y, z, Vysilac.x, Vysilac.y, Vysilac.z, prehozene, 4) > 100);
        }

        [Fact]
        public void PocatecniReseniJeBodMrizkyBlizkySvemuOdhadu()
        {
            var prijimace = Prijimace();
            // A transmitter away from the shared one, so the grid search must move from its start.
            var diference = Diference(new Souradnice3D(14300, 6200, 3000));

            var reseni = new PocatecniReseni().spocitejPR(prijimace, 4, diference);

            // Grid points lie at 10000 plus a whole multiple of Globals.posun on x and on y. The
            // remainder is also 0 for negative multiples.
            Assert.Equal(0, (reseni.x - 10000) % Globals.posun);
            Assert.Equal(0, (reseni.y - 10000) % Globals.posun);
            // Odhady gets the starting point and its matrices before the estimate is computed, in
            // the order the test uses. The grid point must then lie within two grid steps of the
            // estimate on both axes.
            var odhady = new Odhady(prijimace, diference, 4);
            odhady.nastavPocatecniReseni(reseni);
            odhady.generujVsechnyMatice();
            var gamma = odhady.vypocitejGammaDvaStriska();
            Assert.InRange(Math.Abs(reseni.x - gamma[0, 0]), 0, 2 * Globals.posun);
            Assert.InRange(Math.Abs(reseni.y - gamma[1, 0]), 0, 2 * Globals.posun);
        }
    }
}
