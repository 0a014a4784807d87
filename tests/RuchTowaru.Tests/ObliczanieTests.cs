using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RuchTowaru.Tests {
    /// <summary>
    /// Zestawienie, Wylicz on Baza.Wzorcowe for November 2026. Figures per product, in the order of
    /// Kolumny: opening stock and value; received, its value and stock value; bought, its value and
    /// stock value; issued, its value and stock value; sold, its value and stock value; closing
    /// stock and value; internal receipts; internal issues.
    /// </summary>
    public class ObliczanieTests {
        public static readonly string[] Kolumny = {
            "w_StanPoczatkowy", "w_WartoscMagPoczatkowa", "w_IloscPrzyjeta", "w_WartoscPrzyjec", "w_WartoscMagPrzyjec",
            "w_IloscKupiona", "w_WartoscZakupow", "w_WartoscMagZakupow", "w_IloscWydana", "w_WartoscWydan", "w_WartoscMagWydan",
            "w_IloscSprzedana", "w_WartoscSprzedazy", "w_WartoscMagSprzedazy", "w_StanKoncowy", "w_WartoscMagKoncowa",
            "w_IloscPrzyjecWew", "w_IloscWydanWew" };

        // In MAG: A1 had 100 delivered at 2,00 on 15-10 with 30 taken on 20-10 (70 and 140,00 on
        // 01-11); 50 more at 3,00 came on 10-11 and 20 of the first went on 15-11 (100 and 250,00 on
        // 30-11). Receipt 8 and internal receipt 4, issue 6 and internal issue 3; bought 50; sold
        // 20 less a correction of 2. A receipt dated 01-10, a sale of 25-10 and the movements of
        // December fall outside.
        static readonly decimal[] A1 = { 70, 140, 8, 24, 24, 50, 145, 150, 6, 18, 18, 18, 54, 36, 100, 250, 4, 3 };
        static readonly decimal[] B1 = new decimal[18];
        static readonly decimal[] D1 = { 0, 0, 0, 0, 0, 0, 0, 0, 1, 5, 2, 0, 0, 0, 0, 0, 0, 0 };

        [Fact]
        public void Wylicz_JedenMagazyn_WierszNaTowarISumy() {
            Baza.Wzorcowe();
            frmMain f = Formularz.Nowy();

            Formularz.Wylicz(f);

            Assert.Equal("A1 B1 D1", Formularz.Symbole(f));
            Assert.Equal(A1, Liczby(Formularz.Towar(f, "A1")));
            // B1's receipt in SKL is left out.
            Assert.Equal(B1, Liczby(Formularz.Towar(f, "B1")));
            Assert.Equal(D1, Liczby(Formularz.Towar(f, "D1")));
            Assert.Equal("Woda", Formularz.Towar(f, "A1")["w_Nazwa"]);
            Assert.Equal("Napoje", Formularz.Towar(f, "A1")["w_Grupa"]);
            Assert.Equal(A1.Zip(D1, (a, d) => a + d), Sumy(f));

            // From 10-11 on: the opening stock is that of 09-11's end, so the delivery of 10-11
            // falls in the period.
            Formularz.Ustaw(f, "m_dtDateFrom", Baza.Dzien(11, 10));
            Formularz.Wylicz(f);
            Assert.Equal(70m, Formularz.Towar(f, "A1")["w_StanPoczatkowy"]);
        }

        /// <summary>
        /// "(nieokreślony)": stock of every warehouse, sales of every warehouse.
        /// </summary>
        [Fact]
        public void Wylicz_Nieokreslony_WszystkieMagazyny() {
            Baza.Wzorcowe();
            frmMain f = Formularz.Nowy();
            Formularz.Pole<ToolStripComboBox>(f, "tcmbMagazyn").ComboBox.SelectedIndex = 4;

            Formularz.Wylicz(f);

            // A1 also has 10 at 2,00 in SKL; B1 has 40 at 1,50 in SKL, received 7 and sold 3 there;
            // D1 has 5 at 10,00 in HUR.
            Assert.Equal(new decimal[] { 80, 160, 8, 24, 24, 50, 145, 150, 6, 18, 18, 18, 54, 36, 110, 270, 4, 3 }, Liczby(Formularz.Towar(f, "A1")));
            Assert.Equal(new decimal[] { 40, 60, 7, 14, 10.5m, 0, 0, 0, 0, 0, 0, 3, 12, 4.5m, 40, 60, 0, 0 }, Liczby(Formularz.Towar(f, "B1")));
            Assert.Equal(new decimal[] { 5, 50, 0, 0, 0, 0, 0, 0, 1, 5, 2, 0, 0, 0, 5, 50, 0, 0 }, Liczby(Formularz.Towar(f, "D1")));
        }

        /// <summary>
        /// One group, then "(brak)": the products without a group.
        /// </summary>
        [Fact]
        public void Wylicz_GrupaIBrakGrupy() {
            Baza.Wzorcowe();
            frmMain f = Formularz.Nowy();
            ToolStripComboBox grupa = Formularz.Pole<ToolStripComboBox>(f, "tcmbGrupa");

            grupa.ComboBox.SelectedIndex = 1;
            Formularz.Wylicz(f);
            Assert.Equal("Napoje", grupa.Text);
            Assert.Equal("A1", Formularz.Symbole(f));
            Assert.Equal(A1, Liczby(Formularz.Towar(f, "A1")));

            grupa.ComboBox.SelectedIndex = 5;
            Formularz.Wylicz(f);
            Assert.Equal("(brak)", grupa.Text);
            Assert.Equal("D1", Formularz.Symbole(f));
            Assert.Equal(D1, Liczby(Formularz.Towar(f, "D1")));
        }

        /// <summary>
        /// Komplety: the set C1 alone, with its stock and sale; Towary i komplety: every product.
        /// </summary>
        [Fact]
        public void Wylicz_Rodzaje() {
            Baza.Wzorcowe();
            frmMain f = Formularz.Nowy();
            ToolStripComboBox rodzaj = Formularz.Pole<ToolStripComboBox>(f, "tcmbRodzaj");

            rodzaj.ComboBox.SelectedIndex = 1;
            Formularz.Wylicz(f);
            Assert.Equal("C1", Formularz.Symbole(f));
            Assert.Equal(new decimal[] { 2, 20, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 25, 10, 2, 20, 0, 0 }, Liczby(Formularz.Towar(f, "C1")));

            rodzaj.ComboBox.SelectedIndex = 2;
            Formularz.Wylicz(f);
            Assert.Equal("A1 B1 C1 D1", Formularz.Symbole(f));
            Assert.Equal(A1, Liczby(Formularz.Towar(f, "A1")));
        }

        /// <summary>
        /// With the internal columns hidden, internal receipts and issues count with the others.
        /// </summary>
        [Fact]
        public void Wylicz_BezKolumnWewnetrznych() {
            Baza.Wzorcowe();
            frmMain f = Formularz.Nowy();
            Parameters p = Formularz.Pole<Parameters>(f, "p");
            p.ColIloscPrzyjecWew = false;
            p.ColIloscWydanWew = false;

            Formularz.Wylicz(f);

            Assert.Equal(new decimal[] { 70, 140, 12, 24, 24, 50, 145, 150, 9, 18, 18, 18, 54, 36, 100, 250, 0, 0 }, Liczby(Formularz.Towar(f, "A1")));
        }

        public static decimal[] Liczby(DataRowView A_Wiersz) {
            return Kolumny.Select(c => Convert.ToDecimal(A_Wiersz[c])).ToArray();
        }

        /// <summary>
        /// The totals under the columns.
        /// </summary>
        public static decimal[] Sumy(frmMain A_Form) {
            return Kolumny.Select(c => decimal.Parse(Formularz.Pole<Label>(A_Form, "l" + c.Substring(2)).Text)).ToArray();
        }
    }
}
