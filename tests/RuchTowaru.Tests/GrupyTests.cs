using System.Windows.Forms;
using Xunit;

namespace RuchTowaru.Tests {
    /// <summary>
    /// "(wybrane)" in the group combo (Chemia, Napoje, Owoce, Słodycze, Warzywa, "(brak)",
    /// "(wybrane)", "(dowolna)") and frmGrupy.
    /// </summary>
    public class GrupyTests {
        [Fact]
        public void WybraneGrupy_Dwie_EtykietaIWyliczenie() {
            Baza.Wzorcowe();
            frmMain f = Formularz.Nowy();

            Wybierz(f, "Napoje", "Słodycze");
            Formularz.Wylicz(f);

            Assert.Equal("2 grupy", Formularz.Pole<ToolStripLabel>(f, "lGrupa").Text);
            Assert.Equal("1,2", Formularz.Pole<string>(f, "m_strWybraneGrupy"));
            Assert.Equal("Napoje, Słodycze", Formularz.Pole<string>(f, "m_strWybraneGrupyNazwy"));
            Assert.Equal("A1 B1", Formularz.Symbole(f));
        }

        /// <summary>
        /// The label's plural forms: 1 grupa, 5 grup, and 0 grup when the dialog is cancelled:
        /// Wylicz then shows no product.
        /// </summary>
        [Fact]
        public void WybraneGrupy_OdmianaIAnuluj() {
            Baza.Wzorcowe();
            frmMain f = Formularz.Nowy();

            Wybierz(f, "Owoce");
            Assert.Equal("1 grupa", Formularz.Pole<ToolStripLabel>(f, "lGrupa").Text);
            Wybierz(f, "");
            Assert.Equal("5 grup", Formularz.Pole<ToolStripLabel>(f, "lGrupa").Text);
            Grupa(f).ComboBox.SelectedIndex = 7;
            using (new Dialogi(Dialogi.Zamknij(DialogResult.Cancel))) {
                Grupa(f).ComboBox.SelectedIndex = 6;
            }
            Assert.Equal("0 grup", Formularz.Pole<ToolStripLabel>(f, "lGrupa").Text);
            Assert.Equal("", Formularz.Pole<string>(f, "m_strWybraneGrupy"));
            Formularz.Wylicz(f);
            Assert.Equal("", Formularz.Symbole(f));
        }

        /// <summary>
        /// "(wybrane)", with the groups of those names checked in frmGrupy.
        /// </summary>
        internal static void Wybierz(frmMain A_Form, params string[] A_Nazwy) {
            Grupa(A_Form).ComboBox.SelectedIndex = 7;
            using (new Dialogi(Dialogi.Zatwierdz<frmGrupy>(d => Dialogi.Zaznacz(Dialogi.Kontrolka<CheckedListBox>(d, "clbGrupy"), A_Nazwy)))) {
                Grupa(A_Form).ComboBox.SelectedIndex = 6;
            }
        }

        static ToolStripComboBox Grupa(frmMain A_Form) {
            return Formularz.Pole<ToolStripComboBox>(A_Form, "tcmbGrupa");
        }
    }
}
