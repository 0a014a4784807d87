/*
 * Tests of the warehouse combo. Selecting index 3 opens frmMagazyny, and a Dialogi callback
 * answers it by checking names in clbMagazyny and confirming, or by cancelling. The tests then
 * read the combo's text and index, the lMagazyn label, the private _listaMagazynow field and the
 * computed opening stock. Both tests start from Baza.Wzorcowe.
 */
using System.Windows.Forms;
using Xunit;

namespace RuchTowaru.Tests {
    /// <summary>
    /// The warehouse combo (HUR, MAG, SKL, "(wybrany magazyn)", "(nieokreślony)") and frmMagazyny.
    /// </summary>
    public class MagazynyTests {
        [Fact]
        public void WybranyMagazyn_DwaZTrzech_SymboleIWyliczenie() {
            Baza.Wzorcowe();
            frmMain f = Formularz.Nowy();

            // The selection is made inside the using block so that the dialog it opens is answered
            // by this callback, which checks MAG and SKL before confirming.
            using (new Dialogi(Dialogi.Zatwierdz<frmMagazyny>(d => Dialogi.Zaznacz(Dialogi.Kontrolka<CheckedListBox>(d, "clbMagazyny"), "MAG", "SKL")))) {
                Magazyn(f).ComboBox.SelectedIndex = 3;
            }
            Formularz.Wylicz(f);

            // With two warehouses checked, the combo stays on "(wybrany magazyn)", unlike the one
            // and all cases of the next test.
            Assert.Equal(3, Magazyn(f).SelectedIndex);
            Assert.Equal("MAG, SKL", Formularz.Pole<ToolStripLabel>(f, "lMagazyn").Text);
            // B1's 40 in SKL count, D1's 5 in HUR don't.
            Assert.Equal(80m, Formularz.Towar(f, "A1")["w_StanPoczatkowy"]);
            Assert.Equal(40m, Formularz.Towar(f, "B1")["w_StanPoczatkowy"]);
            Assert.Equal(0m, Formularz.Towar(f, "D1")["w_StanPoczatkowy"]);
        }

        /// <summary>
        /// One warehouse checked: the combo moves to it; all: to "(nieokreślony)"; Anuluj: back
        /// to the last choice.
        /// </summary>
        [Fact]
        public void WybranyMagazyn_JedenWszystkieAnuluj() {
            Baza.Wzorcowe();
            frmMain f = Formularz.Nowy();

            using (new Dialogi(Dialogi.Zatwierdz<frmMagazyny>(d => Dialogi.Zaznacz(Dialogi.Kontrolka<CheckedListBox>(d, "clbMagazyny"), "SKL")))) {
                Magazyn(f).ComboBox.SelectedIndex = 3;
            }
            Assert.Equal("SKL - Sklep", Magazyn(f).Text);
            // A single checked warehouse leaves a one-item list in _listaMagazynow.
            Assert.Equal("2", Formularz.Pole<string>(f, "_listaMagazynow"));

            // This is the summary's "all" case: afterwards the combo shows "(nieokreślony)" and
            // the list is empty.
            using (new Dialogi(Dialogi.Zatwierdz<frmMagazyny>(d => Dialogi.Zaznacz(Dialogi.Kontrolka<CheckedListBox>(d, "clbMagazyny"), "")))) {
                Magazyn(f).ComboBox.SelectedIndex = 3;
            }
            Assert.Equal("(nieokreślony)", Magazyn(f).Text);
            Assert.Equal("", Formularz.Pole<string>(f, "_listaMagazynow"));

            // Cancelling leaves the previous choice in place: the combo does not stay on "(wybrany
            // magazyn)", and the list stays empty.
            using (new Dialogi(Dialogi.Zamknij(DialogResult.Cancel))) {
                Magazyn(f).ComboBox.SelectedIndex = 3;
            }
            Assert.Equal("(nieokreślony)", Magazyn(f).Text);
            Assert.Equal("", Formularz.Pole<string>(f, "_listaMagazynow"));
        }

        static ToolStripComboBox Magazyn(frmMain A_Form) {
            return Formularz.Pole<ToolStripComboBox>(A_Form, "tcmbMagazyn");
        }
    }
}
