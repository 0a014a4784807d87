using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RuchTowaru.Tests {
    /// <summary>
    /// Widok, Uporządkuj wg, Rosnąco, Malejąco and a click on a header, on every product of every
    /// warehouse: sold A1 18, B1 3, C1 1, D1 0; opening stock A1 80, B1 40, C1 2, D1 5.
    /// </summary>
    public class SortowanieTests {
        [Fact]
        public void Uporzadkuj_IloscSprzedana_RosnacoMalejacoIPonowneWyliczenie() {
            frmMain f = Formularz.Wyliczony();

            Menu(f, "mnIloscSprzedana").PerformClick();
            Assert.Equal("D1 C1 B1 A1", Formularz.Symbole(f));
            Menu(f, "mnMalejaco").PerformClick();
            Assert.Equal("A1 B1 C1 D1", Formularz.Symbole(f));
            Formularz.Wylicz(f);

            Assert.Equal("A1 B1 C1 D1", Formularz.Symbole(f));
            Assert.Equal(new[] { "mnIloscSprzedana" }, Zaznaczone(f));
            Assert.True(Menu(f, "mnMalejaco").Checked);
            Assert.False(Menu(f, "mnRosnaco").Checked);

            // Closing values: A1 270, B1 60, C1 20, D1 50.
            Menu(f, "mnWartoscMagKoncowa").PerformClick();
            Assert.Equal("A1 B1 D1 C1", Formularz.Symbole(f));
            Assert.Equal(new[] { "mnWartoscMagKoncowa" }, Zaznaczone(f));
        }

        [Fact]
        public void KlikniecieNaglowka_SortujeAPonowneOdwraca() {
            frmMain f = Formularz.Wyliczony();
            Formularz.Pokaz(f);
            Sirius.GridView g = Formularz.Siatka(f);
            // The arrow column is 20 wide, then Symbol, Nazwa, Grupa and Stan początkowy, 100 each.
            try {
                Formularz.Mysz(g, "OnMouseDown", 370, 5);
                Formularz.Mysz(g, "OnMouseUp", 370, 5);
                Assert.Equal("C1 D1 B1 A1", Formularz.Symbole(f));
                Assert.Equal(new[] { "mnStanPoczatkowy" }, Zaznaczone(f));

                Formularz.Mysz(g, "OnMouseDown", 370, 5);
                Formularz.Mysz(g, "OnMouseUp", 370, 5);
                Assert.Equal("A1 B1 D1 C1", Formularz.Symbole(f));
                Assert.True(Menu(f, "mnMalejaco").Checked);
            }
            finally {
                f.Dispose();
            }
        }

        /// <summary>
        /// A width dragged on the header is kept, and the grid is built with it next time.
        /// </summary>
        [Fact]
        public void PrzeciagnietaSzerokosc_OdczytanaPrzezFormatujSiatke() {
            Baza.Wzorcowe();
            frmMain f = Formularz.Nowy();
            Formularz.Pokaz(f);
            Sirius.GridView g = Formularz.Siatka(f);
            try {
                // The right edge of Symbol towaru, dragged 50 pixels to the right.
                Formularz.Mysz(g, "OnMouseDown", 119, 5);
                Formularz.Mysz(g, "OnMouseMove", 169, 5);
                Formularz.Mysz(g, "OnMouseUp", 169, 5);
                Assert.Equal(150, g.TableStyles[0].GridColumnStyles[1].Width);

                Formularz.Wywolaj(f, "FormatujSiatke", g);

                Assert.Equal("Symbol towaru", g.TableStyles[0].GridColumnStyles[1].HeaderText);
                Assert.Equal(150, g.TableStyles[0].GridColumnStyles[1].Width);
                Assert.Equal(100, g.TableStyles[0].GridColumnStyles[2].Width);
            }
            finally {
                f.Dispose();
            }
        }

        static ToolStripMenuItem Menu(frmMain A_Form, string A_strNazwa) {
            return Formularz.Pole<ToolStripMenuItem>(A_Form, A_strNazwa);
        }

        /// <summary>
        /// The checked items of Uporządkuj wg.
        /// </summary>
        static string[] Zaznaczone(frmMain A_Form) {
            return Menu(A_Form, "mnUporzadkuj").DropDownItems.Cast<ToolStripMenuItem>().Where(m => m.Checked).Select(m => m.Name).ToArray();
        }
    }
}
