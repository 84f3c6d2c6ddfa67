using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VypocetSouradnicVysilace.Tests
{
    /// <summary>
    /// Společné kroky testů: okno Form1 na vlastním STA vlákně, hledání prvků podle jména,
    /// čtení soukromých polí a zadání přijímačů a diferencí tak, jak je zadává uživatel.
    /// </summary>
    static class Pomoc
    {
        // Přijímače R0..R3 (x, y, z) a vysílač, ze kterého se počítají přesné časové diference.
        public static readonly double[,] Prijimace = { { 0, 0, 0 }, { 20000, 0, 100 }, { 0, 20000, 200 }, { 20000, 20000, 50 } };
        public static readonly Souradnice3D Vysilac = new Souradnice3D(11000, 9000, 3000);
        public static readonly string[] Dvojice = { "01", "02", "03", "12", "13", "23" };

        public static void NaUI(Action<Form1> akce)
        {
            Exception chyba = null;
            var vlakno = new Thread(() =>
            {
                var form = new Form1();
                try
                {
                    form.Show();
                    akce(form);
                }
                catch (Exception e)
                {
                    chyba = e;
                }
                finally
                {
                    form.Dispose();
                }
            });
            vlakno.SetApartmentState(ApartmentState.STA);
            vlakno.Start();
            vlakno.Join();
            if (chyba != null)
            {
                ExceptionDispatchInfo.Capture(chyba).Throw();
            }
        }

        public static T Najdi<T>(Control kde, string nazev) where T : Control
        {
            return (T)kde.Controls.Find(nazev, true).Single();
        }

        public static T Pole<T>(object objekt, string nazev)
        {
            return (T)objekt.GetType().GetField(nazev, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objekt);
        }

        public static SpravcePanelu Spravce(Form1 form)
        {
            return Najdi<Panel>(form, "pnlHlavni").Controls.OfType<SpravcePanelu>().Single();
        }

        /// <summary>
        /// Tři pohledy podle názvů jejich os: "xy", "yz" a "xz".
        /// </summary>
        public static Dictionary<string, GraphicsPanel> Pohledy(Form1 form)
        {
            return Spravce(form).Controls.OfType<GraphicsPanel>().ToDictionary(
                p => "" + Pole<char>(p, "spodniOsaNazev") + Pole<char>(p, "levaOsaNazev"));
        }

        /// <summary>
        /// Vybere záložku a stiskne na ní tlačítko.
        /// </summary>
        public static void Stiskni(Form1 form, string zalozka, string tlacitko)
        {
            var stranka = Najdi<TabPage>(form, zalozka);
            ((TabControl)stranka.Parent).SelectedTab = stranka;
            Najdi<Button>(stranka, tlacitko).PerformClick();
        }

        public static void Napis(Control kde, string nazev, double hodnota)
        {
            Najdi<TextBox>(kde, nazev).Text = hodnota.ToString("R");
        }

        public static void ZadejPrijimace(Form1 form)
        {
            for (int i = 0; i < Prijimace.GetLength(0); i++)
            {
                Napis(form, "txtBoxX" + i, Prijimace[i, 0]);
                Napis(form, "txtBoxY" + i, Prijimace[i, 1]);
                Napis(form, "txtBoxZ" + i, Prijimace[i, 2]);
            }
            Stiskni(form, "tabPageNastaveniPrijimacu", "btnNastavitBody");
        }

        /// <summary>
        /// Časové diference všech dvojic (i, j), i &lt; j, v tomto pořadí, pro vysílač bez chyby měření.
        /// </summary>
        public static double[] Diference(Souradnice3D vysilac)
        {
            Func<int, double> vzdalenost = i => Math.Sqrt(Math.Pow(Prijimace[i, 0] - vysilac.x, 2) + Math.Pow(Prijimace[i, 1] - vysilac.y, 2) + Math.Pow(Prijimace[i, 2] - vysilac.z, 2));
            var diference = new List<double>();
            for (int i = 0; i < Prijimace.GetLength(0) - 1; i++)
            {
                for (int j = i + 1; j < Prijimace.GetLength(0); j++)
                {
                    diference.Add((vzdalenost(i) - vzdalenost(j)) / Globals.c);
                }
            }
            return diference.ToArray();
        }

        public static void ZadejDiference(Form1 form)
        {
            var diference = Diference(Vysilac);
            for (int k = 0; k < Dvojice.Length; k++)
            {
                Napis(form, "txtBoxDelta" + Dvojice[k], diference[k]);
            }
            Stiskni(form, "tabPageNastaveniDiferenci", "btnNastavitDiference");
        }

        public static List<Souradnice3D> SeznamPrijimacu()
        {
            var seznam = new List<Souradnice3D>();
            for (int i = 0; i < Prijimace.GetLength(0); i++)
            {
                seznam.Add(new Souradnice3D(Prijimace[i, 0], Prijimace[i, 1], Prijimace[i, 2], "R" + i));
            }
            return seznam;
        }
    }
}
