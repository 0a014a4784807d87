using System;
using System.Windows.Forms;
using Xunit;

namespace RuchTowaru.Tests {
    /// <summary>
    /// Widok, Filtruj... and Usuń filtr on every product of every warehouse: A1 Woda sold 18, B1
    /// Baton 3, C1 Zestaw 1, D1 Sok 0.
    /// </summary>
    public class FiltrTests {
        [Fact]
        public void Filtr_NazwaIIlosc_ZawezajaWierszeISumy_UsunFiltrPrzywraca() {
            frmMain f = Formularz.Wyliczony();

            using (new Dialogi(Dialogi.Zatwierdz<frmFilter>(d => {
                d.txtNazwa.Text = "a";
                d.cmbIloscSprzedana.SelectedIndex = 1;
                d.txtIloscSprzedana.Text = "2";
            }))) {
                Formularz.Wywolaj(f, "MnFilterClick", null, EventArgs.Empty);
            }
            Assert.Equal("A1 B1", Formularz.Symbole(f));
            Assert.Equal(21m, ObliczanieTests.Sumy(f)[11]);

            Formularz.Wywolaj(f, "MnDeleteFilterClick", null, EventArgs.Empty);
            Assert.Equal("A1 B1 C1 D1", Formularz.Symbole(f));
            Assert.Equal(22m, ObliczanieTests.Sumy(f)[11]);
        }

        /// <summary>
        /// Anuluj clears the dialog's fields and leaves the rows as they were.
        /// </summary>
        [Fact]
        public void Filtr_Anuluj_CzysciPola() {
            frmMain f = Formularz.Wyliczony();
            using (new Dialogi(Dialogi.Zatwierdz<frmFilter>(d => d.txtSymbol.Text = "A"))) {
                Formularz.Wywolaj(f, "MnFilterClick", null, EventArgs.Empty);
            }

            using (new Dialogi(d => {
                ((frmFilter)d).txtNazwa.Text = "Sok";
                Dialogi.Kontrolka<Button>(d, "cmdCancel").PerformClick();
            })) {
                Formularz.Wywolaj(f, "MnFilterClick", null, EventArgs.Empty);
            }

            frmFilter filtr = Formularz.Pole<frmFilter>(f, "m_Filter");
            Assert.Equal("", filtr.txtSymbol.Text);
            Assert.Equal("", filtr.txtNazwa.Text);
            Assert.Equal("A1", Formularz.Symbole(f));
        }

        /// <summary>
        /// The internal receipts and issues boxes take numbers only, as the other number boxes.
        /// </summary>
        [Fact]
        public void Filtr_IloscWewnetrzna_TylkoLiczby() {
            using (frmFilter d = new frmFilter()) {
                foreach (TextBox pole in new[] { d.txtIloscPrzyjecWew, d.txtIloscWydanWew }) {
                    KeyPressEventArgs litera = new KeyPressEventArgs('x');
                    Formularz.Wywolaj(pole, "OnKeyPress", litera);
                    Assert.True(litera.Handled);
                    pole.Text = "2x";
                    Formularz.Wywolaj(pole, "OnLeave", EventArgs.Empty);
                    Assert.Equal("", pole.Text);
                }
            }
        }
    }
}
