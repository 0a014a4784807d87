/*
 * Two frmMain tests. The first runs the copy handler through Formularz.Wywolaj and checks the
 * clipboard text against the grid's headers and rows. The second closes the window through the
 * Zakończ menu item, then reads the window's state, position, size and row height back from the
 * application's registry key under the current user.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace RuchTowaru.Tests {
    public class KopiowanieIZamkniecieTests {
        /// <summary>
        /// Zestawienie, Kopiuj do schowka: the shown rows as tab-separated text under the grid's
        /// headers, without the id columns.
        /// </summary>
        [Fact]
        public void Kopiuj_WierszeZNaglowkamiSiatki() {
            frmMain f = Formularz.Wyliczony();

            Formularz.Wywolaj(f, "MnKopiujClick", null, EventArgs.Empty);

            // Splitting with StringSplitOptions.None keeps empty entries, so the line break after
            // the last row leaves an empty final element.
            string[] linie = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal("Symbol towaru\tNazwa towaru\tGrupa towarów\tStan początkowy\tWartość mag. początkowa\tIlość przyjęta\t"
                + "Wartość przyjęć\tWartość mag. przyjęć\tIlość kupiona\tWartość zakupów\tWartość mag. zakupów\tIlość wydana\t"
                + "Wartość wydań\tWartość mag. wydań\tIlość sprzedana\tWartość sprzedaży\tWartość mag. sprzedaży\tStan końcowy\t"
                + "Wartość mag. końcowa\tIlość przyjęć wewnętrznych\tIlość wydań wewnętrznych", linie[0]);
            // Six entries: the header, four product rows (A1 first, D1 last) and the empty string
            // after the final line break.
            Assert.Equal(6, linie.Length);
            string[] a1 = linie[1].Split('\t');
            // 21 fields per row, the same count as the header names, so no id column is in the
            // data either.
            Assert.Equal(21, a1.Length);
            Assert.Equal(new[] { "A1", "Woda", "Napoje" }, new[] { a1[0], a1[1], a1[2] });
            // decimal.Parse reads the number in the current culture, so the check does not depend
            // on how the copy formatted it.
            Assert.Equal(80m, decimal.Parse(a1[3]));
            // D1 has no group, so its third field is empty and two tabs follow each other.
            Assert.StartsWith("D1\tSok\t\t", linie[4]);
            Assert.Equal("", linie[5]);
        }

        /// <summary>
        /// Zestawienie, Zakończ: the window's state, position, size and the row height are kept.
        /// </summary>
        [Fact]
        public void Zakoncz_ZapisujeStanPolozenieRozmiarIWysokoscWiersza() {
            frmMain f = Formularz.Nowy();
            Formularz.Pokaz(f);
            // SetBounds takes x, y, width and height; these four numbers reappear in the registry
            // assertion below.
            f.SetBounds(30, 40, 1000, 500);
            Formularz.Siatka(f).RowHeight = 22;

            Formularz.Pole<ToolStripMenuItem>(f, "mnZakoncz").PerformClick();

            Assert.True(f.IsDisposed);
            // If the key is absent, OpenSubKey returns null and the test fails on the first
            // GetValue.
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(ControlTools.AppRegistryPath)) {
                // The expected values are boxed ints, so each stored value must read back as an
                // int to be equal; State 0 is the value of FormWindowState.Normal.
                Assert.Equal(new object[] { 0, 30, 40, 1000, 500, 22 },
                    new[] { rk.GetValue("State"), rk.GetValue("X"), rk.GetValue("Y"), rk.GetValue("Width"), rk.GetValue("Height"), rk.GetValue("RowHeight") });
            }
        }
    }
}
