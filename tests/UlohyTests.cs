/*
 * Runs each task of the program through a real Form1 inside NaUI, entering data and pressing
 * buttons by name. The effects are then checked by reading private fields of the views, the panel
 * manager and the static Globals. The tests cover the startup layout, settings, receiver
 * coordinates, time differences, the computation with its exported report, coordinate ranges,
 * zooming one view and the drawing options.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MathNet.Numerics.LinearAlgebra;
using Xunit;
using static VypocetSouradnicVysilace.Tests.Pomoc;

namespace VypocetSouradnicVysilace.Tests
{
    /// <summary>
    /// Jeden test na každou úlohu programu, přes Form1 tak, jak ho skládá program.
    /// </summary>
    public class UlohyTests
    {
        [Fact]
        public void StartPostaviTriPohledyANastaveni()
        {
            NaUI(form =>
            {
                var pohledy = Pohledy(form);
                // Each view is told apart by its axis key and checked by its trimmed hint text.
                Assert.Equal("Pohled shora", Pole<string>(pohledy["xy"], "napovedaPanelu").Trim());
                Assert.Equal("Pohled zpředu", Pole<string>(pohledy["yz"], "napovedaPanelu").Trim());
                Assert.Equal("Pohled z boku", Pole<string>(pohledy["xz"], "napovedaPanelu").Trim());
                Assert.All(pohledy.Values, p => Assert.NotNull(Pole<System.Drawing.Image>(p, "imgRadar")));

                // The settings tab control sits inside the one NastaveniBoduPanel of the panel
                // manager. The page titles are checked in order.
                var zalozky = Spravce(form).Controls.OfType<NastaveniBoduPanel>().Single().Controls.OfType<TabControl>().Single();
                Assert.Equal(new[] { "Nastavení", "Souřadnice přijímačů", "Časové diference" },
                    zalozky.TabPages.Cast<TabPage>().Select(t => t.Text));
            });
        }

        [Fact]
        public void NastaveniMeniPocetPrijimacuAGlobalniHodnoty()
        {
            // These static values are saved and restored in finally, so later tests see the old
            // values even when an assertion fails.
            double puvodniE = Globals.s_odch_difference, puvodniW = Globals.s_odch_prijimace;
            int puvodniPosun = Globals.posun;
            try
            {
                NaUI(form =>
                {
                    ZadejPrijimace(form);
                    ZadejDiference(form);

                    // The count is raised to 5 after data for four receivers has been entered.
                    Najdi<NumericUpDown>(form, "numUpDownBoxPocetPrijimacu").Value = 5;

                    // Boxes for R4 appear, and none for R5.
                    Assert.Single(form.Controls.Find("txtBoxX4", true));
                    Assert.Empty(form.Controls.Find("txtBoxX5", true));
                    // For i from 0 to 4, Range(i+1, 4−i) yields every j with i < j ≤ 4, which
                    // gives 10 pair boxes, the same as C(5,2).
                    Assert.Equal(10, Enumerable.Range(0, 5).Sum(i => Enumerable.Range(i + 1, 4 - i).Count(j => form.Controls.Find("txtBoxDelta" + i + j, true).Length == 1)));
                    Assert.Empty(form.Controls.Find("txtBoxDelta45", true));
                    // Values typed before the count changed are still in their boxes.
                    Assert.Equal("20000", Najdi<TextBox>(form, "txtBoxX3").Text);
                    Assert.Equal("" + Diference(Vysilac)[5], Najdi<TextBox>(form, "txtBoxDelta23").Text);

                    var nastaveni = Najdi<TabPage>(form, "tabPageNastaveni");
                    Napis(nastaveni, "txtEpsilon", 2e-18);
                    Napis(nastaveni, "txtW", 0.5);
                    Napis(nastaveni, "txtPosun", 250);
                    Stiskni(form, "tabPageNastaveni", "btnNastavitNastaveni");

                    // The typed settings reach Globals as the exact values.
                    Assert.Equal(2e-18, Globals.s_odch_difference);
                    Assert.Equal(0.5, Globals.s_odch_prijimace);
                    Assert.Equal(250, Globals.posun);
                });
            }
            finally
            {
                Globals.s_odch_difference = puvodniE;
                Globals.s_odch_prijimace = puvodniW;
                Globals.posun = puvodniPosun;
            }
        }

        [Fact]
        public void SouradnicePrijimacuPrejdouDoVsechPohledu()
        {
            NaUI(form =>
            {
                ZadejPrijimace(form);

                var pohledy = Pohledy(form);
                // Each receiver is shown as name:bottom;left. The xy view takes (x,y), yz takes
                // (y,z) and xz takes (x,z), so R1 (20000,0,100) shows as 0;100 in yz.
                Func<string, IEnumerable<string>> body = p => Pole<List<Souradnice2D>>(pohledy[p], "souradnice2D")
                    .Select(b => b.nazev + ":" + b.spodni + ";" + b.leva);
                Assert.Equal(new[] { "R0:0;0", "R1:20000;0", "R2:0;20000", "R3:20000;20000" }, body("xy"));
                Assert.Equal(new[] { "R0:0;0", "R1:0;100", "R2:20000;200", "R3:20000;50" }, body("yz"));
                Assert.Equal(new[] { "R0:0;0", "R1:20000;100", "R2:0;200", "R3:20000;50" }, body("xz"));
            });
        }

        [Fact]
        public void CasoveDiferencePrejdouVPoradiDvojic()
        {
            NaUI(form =>
            {
                foreach (var dvojice in Dvojice)
                {
                    // Each box gets its own label as a number, for example "12" becomes 12 and
                    // "01" becomes 1. The position of each number in the stored array then shows
                    // which box filled it.
                    Napis(form, "txtBoxDelta" + dvojice, int.Parse(dvojice));
                }
                Stiskni(form, "tabPageNastaveniDiferenci", "btnNastavitDiference");

                Assert.Equal(new double[] { 1, 2, 3, 12, 13, 23 }, Pole<double[]>(Spravce(form), "diference"));
            });
        }

        [Fact]
        public void VypocetNajdeVysilacAZapiseZpravu()
        {
            NaUI(form =>
            {
                ZadejPrijimace(form);
                ZadejDiference(form);
                // The old Export folder is removed so that the single .txt file read below is this
                // run's report. The path is relative to the working directory.
                if (Directory.Exists("Export"))
                {
                    Directory.Delete("Export", true);
                }

                Najdi<Button>(form, "btnSpocitej").PerformClick();

                var ocekavano = new Dictionary<string, double[]>
                {
                    { "xy", new[] { Vysilac.x, Vysilac.y } },
                    { "yz", new[] { Vysilac.y, Vysilac.z } },
                    { "xz", new[] { Vysilac.x, Vysilac.z } },
                };
                foreach (var pohled in Pohledy(form))
                {
                    var pocatek = Pole<Souradnice2D>(pohled.Value, "pocatecniReseniLetadlo");
                    var odhad = Pole<Souradnice2D>(pohled.Value, "souradniceLetadla");
                    // The initial solution must equal the transmitter exactly in every view, while
                    // the refined estimate must match to 3 decimals.
                    Assert.Equal(ocekavano[pohled.Key], new[] { pocatek.spodni, pocatek.leva });
                    Assert.Equal(ocekavano[pohled.Key][0], odhad.spodni, 3);
                    Assert.Equal(ocekavano[pohled.Key][1], odhad.leva, 3);
                    // Poloosa a1 = sqrt(chi2 / vlastní číslo) s 95% kvantilem chi-kvadrát pro 2 stupně volnosti.
                    var elipsa = Pole<KonfidencniElipsa>(pohled.Value, "konfElipsa");
                    // The square of a1 times the first eigenvalue must give the quantile to 4
                    // decimals.
                    Assert.Equal(5.991476, Math.Pow(Pole<double>(elipsa, "a1"), 2) * Pole<Matrix<double>>(elipsa, "vlastniCisla")[0, 0], 4);
                }

                string zprava = File.ReadAllText(Directory.GetFiles("Export", "*.txt").Single());
                // The report must list R1 with its coordinates separated by semicolons, the value
                // for pair 23 and every estimate and variance heading.
                foreach (var cast in new[] { "R1: 20000;0;100", "Δ23: " + Diference(Vysilac)[5], "Odhad Gamma:", "Odhad Beta:", "var(Gamma):", "var(Beta):", "cov(Beta,Gamma):" })
                {
                    Assert.Contains(cast, zprava);
                }
            });
        }

        [Fact]
        public void SouradnySystemNastaviRozsahyPohledu()
        {
            NaUI(form =>
            {
                // Values 10 through 60 give each axis its own range: x 10–20, y 30–40, z 50–60.
                // Each view then shows the ranges of its bottom and left axes.
                var hodnoty = new[] { "txtMinX", "txtMaxX", "txtMinY", "txtMaxY", "txtMinZ", "txtMaxZ" };
                for (int i = 0; i < hodnoty.Length; i++)
                {
                    Napis(form, hodnoty[i], 10 * (i + 1));
                }
                Najdi<Button>(form, "btnNastavitSS").PerformClick();

                Func<GraphicsPanel, double[]> rozsah = p => new[] { "realMinSpodniOsa", "realMaxSpodniOsa", "realMinLevaOsa", "realMaxLevaOsa" }
                    .Select(n => Pole<double>(p, n)).ToArray();
                var pohledy = Pohledy(form);
                Assert.Equal(new double[] { 10, 20, 30, 40 }, rozsah(pohledy["xy"]));
                Assert.Equal(new double[] { 30, 40, 50, 60 }, rozsah(pohledy["yz"]));
                Assert.Equal(new double[] { 10, 20, 50, 60 }, rozsah(pohledy["xz"]));
            });
        }

        [Fact]
        public void PriblizeniPohleduVypiseJehoRozsahDoPoliSouradnehoSystemu()
        {
            NaUI(form =>
            {
                var pohled = Pohledy(form)["xz"];
                // OnMouseWheel is non-public, so it is invoked by reflection, with one wheel notch
                // (delta 120) at point (100,100).
                typeof(GraphicsPanel).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(pohled, new object[] { new MouseEventArgs(MouseButtons.None, 0, 100, 100, 120) });

                var rozsah = new[] { "realMinSpodniOsa", "realMaxSpodniOsa", "realMinLevaOsa", "realMaxLevaOsa" }.Select(n => "" + Pole<double>(pohled, n));
                // The zoomed xz range must appear in the X and Z boxes as the default text of each
                // double. MinX must no longer read "0". The Y box stays empty because this view
                // has no y axis.
                Assert.Equal(rozsah, new[] { "txtMinX", "txtMaxX", "txtMinZ", "txtMaxZ" }.Select(n => Najdi<TextBox>(form, n).Text));
                Assert.NotEqual("0", Najdi<TextBox>(form, "txtMinX").Text);
                Assert.Equal("", Najdi<TextBox>(form, "txtMinY").Text);
            });
        }

        [Fact]
        public void VykresleniPrepinaMoznostiVeVsechPohledech()
        {
            NaUI(form =>
            {
                var moznosti = new Dictionary<string, string>
                {
                    { "chckBoxNazvy", "kreslitNazvyBodu" },
                    { "chckBoxSouradnice", "kreslitSouradniceBodu" },
                    { "chckBoxObrazekLetadla", "kreslitObrazekLetadla" },
                    { "chckBoxKonfElipsa", "kreslitKonfElipsu" },
                    { "chbxPocReseni", "kreslitPocReseni" },
                };
                foreach (var moznost in moznosti)
                {
                    // Clearing one box must turn its flag off in all three views while the other
                    // four stay on in xy. The box is checked again so that each pass starts with
                    // every option on.
                    Najdi<CheckBox>(form, moznost.Key).Checked = false;
                    Assert.All(Pohledy(form).Values, p => Assert.False(Pole<bool>(p, moznost.Value)));
                    Assert.Equal(moznosti.Count - 1, moznosti.Values.Count(n => Pole<bool>(Pohledy(form)["xy"], n)));
                    Najdi<CheckBox>(form, moznost.Key).Checked = true;
                }
            });
        }
    }
}
