/*
 * Shared helpers for the UI and math tests. NaUI builds a Form1 on its own STA thread, shows it,
 * runs the test body and disposes the form, then rethrows any failure on the test thread. The
 * other helpers find controls by name anywhere in a control tree, read non-public instance fields
 * by reflection, and type values into text boxes before clicking a tab's button, the way a user
 * would. Four fixed receivers and the exact time differences computed from the fixed transmitter
 * feed both the form and the direct math tests. The assembly attribute turns off parallel test
 * runs.
 */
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
        // Vysílač, ze kterého se počítají přesné časové diference přijímačů R0..R3.
        public static readonly Souradnice3D Vysilac = new Souradnice3D(11000, 9000, 3000);
        /// <summary>
        /// Pair labels in the same order that Diference returns its values, so the k-th label names
        /// the text box txtBoxDelta+label that receives diference[k].
        /// </summary>
        public static readonly string[] Dvojice = { "01", "02", "03", "12", "13", "23" };

        /// <summary>
        /// Windows Forms controls need an STA thread. An exception thrown on another thread would
        /// not reach the test runner, so it is stored in chyba and rethrown after Join.
        /// </summary>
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
                    // The form is disposed even when the test body fails.
                    form.Dispose();
                }
            });
            vlakno.SetApartmentState(ApartmentState.STA);
            vlakno.Start();
            vlakno.Join();
            if (chyba != null)
            {
                // Capture(...).Throw() rethrows with the original stack trace instead of starting
                // a new one here.
                ExceptionDispatchInfo.Capture(chyba).Throw();
            }
        }

        public static T Najdi<T>(Control kde, string nazev) where T : Control
        {
            // Find searches all nested children. Single fails when no control or more than one
            // control has the name, so duplicated names also break the test. The cast fails when
            // the control is of another type.
            return (T)kde.Controls.Find(nazev, true).Single();
        }

        public static T Pole<T>(object objekt, string nazev)
        {
            // GetField returns null when the runtime type declares no non-public instance field of
            // that name, and GetValue then throws.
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
            // The empty string first makes the + operator build a string instead of adding two
            // chars as numbers. For example, bottom axis 'x' and left axis 'y' give the key "xy".
            // ToDictionary throws if two views share a key.
            return Spravce(form).Controls.OfType<GraphicsPanel>().ToDictionary(
                p => "" + Pole<char>(p, "spodniOsaNazev") + Pole<char>(p, "levaOsaNazev"));
        }

        /// <summary>
        /// Vybere záložku a stiskne na ní tlačítko.
        /// </summary>
        public static void Stiskni(Form1 form, string zalozka, string tlacitko)
        {
            // PerformClick raises Click only for a button that can be selected, so the page
            // holding it is brought to front first.
            var stranka = Najdi<TabPage>(form, zalozka);
            ((TabControl)stranka.Parent).SelectedTab = stranka;
            Najdi<Button>(stranka, tlacitko).PerformClick();
        }

        public static void Napis(Control kde, string nazev, double hodnota)
        {
            // The "R" round-trip format keeps every digit, so tiny time differences survive the
            // round trip through text.
            Najdi<TextBox>(kde, nazev).Text = hodnota.ToString("R");
        }

        public static List<Souradnice3D> Prijimace()
        {
            // A new list is built on each call, so no caller can change what another one sees. The
            // receivers have different heights so that the side views differ.
            return new List<Souradnice3D>
            {
                new Souradnice3D(0, 0, 0, "R0"),
                new Souradnice3D(20000, 0, 100, "R1"),
                new Souradnice3D(0, 20000, 200, "R2"),
                new Souradnice3D(20000, 20000, 50, "R3"),
            };
        }

        public static void ZadejPrijimace(Form1 form)
        {
            var prijimace = Prijimace();
            for (int i = 0; i < prijimace.Count; i++)
            {
                // Text box index i belongs to receiver i, R0 to R3.
                Napis(form, "txtBoxX" + i, prijimace[i].x);
                Napis(form, "txtBoxY" + i, prijimace[i].y);
                Napis(form, "txtBoxZ" + i, prijimace[i].z);
            }
            Stiskni(form, "tabPageNastaveniPrijimacu", "btnNastavitBody");
        }

        /// <summary>
        /// Časové diference všech dvojic (i, j), i &lt; j, v tomto pořadí, pro vysílač bez chyby měření.
        /// </summary>
        public static double[] Diference(Souradnice3D vysilac)
        {
            // Euclidean distance from each receiver to the transmitter.
            var vzdalenosti = Prijimace().Select(p => Math.Sqrt(Math.Pow(p.x - vysilac.x, 2) + Math.Pow(p.y - vysilac.y, 2) + Math.Pow(p.z - vysilac.z, 2))).ToArray();
            var diference = new List<double>();
            // The loops produce pairs (0,1),(0,2),(0,3),(1,2),(1,3),(2,3), matching Dvojice. Each
            // value is (d_i − d_j)/c, which is positive when receiver i is farther away.
            for (int i = 0; i < vzdalenosti.Length - 1; i++)
            {
                for (int j = i + 1; j < vzdalenosti.Length; j++)
                {
                    diference.Add((vzdalenosti[i] - vzdalenosti[j]) / Globals.c);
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
    }
}
