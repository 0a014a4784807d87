/*
 * Tests of the Parametry dialog, opened through MnParametersClick and answered by Dialogi
 * callbacks. The first test unchecks three columns and chooses formula totals. It then checks that
 * the rebuilt grid, the total labels, the clipboard header, a new frmFilter, a freshly read
 * Parameters and a reopened dialog all reflect that choice. The second test checks the defaults
 * with nothing stored and that a cancelled dialog stores nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RuchTowaru.Tests {
    /// <summary>
    /// Zestawienie, Parametry...
    /// </summary>
    public class ParametryTests {
        [Fact]
        public void Parametry_UkryteKolumnyIFormula_ZapisaneISiatkaPrzebudowana() {
            Baza.Wzorcowe();
            frmMain f = Formularz.Nowy();
            // The form is shown because the test reads the labels' Visible, which is false for
            // every control of a hidden form.
            Formularz.Pokaz(f);
            try {
                Formularz.Wylicz(f);
                using (new Dialogi(Dialogi.Zatwierdz<frmParameters>(d => {
                    Dialogi.Kontrolka<CheckBox>(d, "chNazwa").Checked = false;
                    Dialogi.Kontrolka<CheckBox>(d, "chIloscSprzedana").Checked = false;
                    Dialogi.Kontrolka<CheckBox>(d, "chWartoscMagZakupow").Checked = false;
                    Dialogi.Kontrolka<RadioButton>(d, "rbFormula").Checked = true;
                }))) {
                    Formularz.Wywolaj(f, "MnParametersClick", null, EventArgs.Empty);
                }
                // Wylicz is offered again, in the toolbar and in the menu.
                ToolStripMenuItem wylicz = Formularz.Pole<ToolStripMenuItem>(f, "mnCalculate");
                // After the parameters change, both the toolbar button and the menu item are
                // enabled again.
                Assert.True(Formularz.Pole<ToolStripButton>(f, "tcmdCalculate").Enabled);
                Assert.True(wylicz.Enabled);
                // Recalculating through the menu item fills the rebuilt grid.
                wylicz.PerformClick();
                Assert.Equal("A1 B1 D1", Formularz.Symbole(f));

                string[] kolumny = Formularz.Siatka(f).TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.MappingName).ToArray();
                // The 22 default column styles (see the second test), less the three unchecked
                // ones, leave 19.
                Assert.Equal(19, kolumny.Length);
                Assert.DoesNotContain("w_Nazwa", kolumny);
                Assert.DoesNotContain("w_IloscSprzedana", kolumny);
                Assert.DoesNotContain("w_WartoscMagZakupow", kolumny);
                // The sold-quantity total hides with its column, while the neighbouring sold-value
                // total stays visible.
                Assert.False(Formularz.Pole<Label>(f, "lIloscSprzedana").Visible);
                Assert.True(Formularz.Pole<Label>(f, "lWartoscSprzedazy").Visible);
                Formularz.Wywolaj(f, "MnKopiujClick", null, EventArgs.Empty);
                // Splitting on '\n' alone may leave a trailing '\r' on the header, which none of
                // the checks below are affected by.
                string naglowek = Clipboard.GetText().Split('\n')[0];
                Assert.StartsWith("Symbol towaru\tGrupa towarów\t", naglowek);
                Assert.DoesNotContain("Ilość sprzedana", naglowek);
                Assert.DoesNotContain("Wartość mag. zakupów", naglowek);
                // Neither the header text nor the mapping name of a hidden column appears in the
                // copy.
                Assert.DoesNotContain("w_WartoscMagZakupow", naglowek);
                // A newly created frmFilter disables the entry boxes of the hidden columns and
                // keeps the others enabled.
                frmFilter filtr = new frmFilter();
                Assert.False(filtr.txtNazwa.Enabled);
                Assert.False(filtr.txtIloscSprzedana.Enabled);
                Assert.True(filtr.txtWartoscSprzedazy.Enabled);

                // Read back at the next start, and shown again by the dialog.
                Parameters zapisane = new Parameters();
                // A separate Parameters instance reads the stored values, so these asserts see
                // what was written rather than the form's own object.
                zapisane.Read();
                Assert.False(zapisane.ColNazwaTowaru);
                Assert.False(zapisane.ColIloscSprzedana);
                Assert.True(zapisane.ColGrupaTowarow);
                // Choosing rbFormula stores the formula flag as true and the value flag as false.
                Assert.True(zapisane.EksportPodsumowanieFormula);
                Assert.False(zapisane.EksportPodsumowanieWartosc);
                // The starting values are the opposite of the expected ones, so the asserts pass
                // only if the callback ran.
                bool nazwa = true, formula = false;
                using (new Dialogi(d => {
                    nazwa = Dialogi.Kontrolka<CheckBox>(d, "chNazwa").Checked;
                    formula = Dialogi.Kontrolka<RadioButton>(d, "rbFormula").Checked;
                    // Cancelling so that reopening the dialog changes nothing that is stored.
                    d.DialogResult = DialogResult.Cancel;
                })) {
                    Formularz.Wywolaj(f, "MnParametersClick", null, EventArgs.Empty);
                }
                Assert.False(nazwa);
                Assert.True(formula);
            }
            finally {
                // Disposing in finally closes the shown form even when an assert fails.
                f.Dispose();
            }
        }

        /// <summary>
        /// With nothing stored every column is shown and the totals go out as values; a choice
        /// made in the dialog and cancelled is not stored.
        /// </summary>
        [Fact]
        public void Parametry_NicZapisane_DomyslneIAnulujNieZapisuje() {
            frmMain f = Formularz.Nowy();
            using (new Dialogi(d => {
                Dialogi.Kontrolka<CheckBox>(d, "chNazwa").Checked = false;
                Dialogi.Kontrolka<RadioButton>(d, "rbFormula").Checked = true;
                // The two controls are changed before cmdCancel is clicked; the read below shows
                // neither change was stored.
                Dialogi.Kontrolka<Button>(d, "cmdCancel").PerformClick();
            })) {
                Formularz.Wywolaj(f, "MnParametersClick", null, EventArgs.Empty);
            }

            Parameters p = new Parameters();
            p.Read();
            // Every public property whose name starts with "Col" must be true; its name is the
            // assert's message, so a failure names the column.
            Assert.All(typeof(Parameters).GetProperties().Where(w => w.Name.StartsWith("Col")), w => Assert.True((bool)w.GetValue(p), w.Name));
            Assert.True(p.EksportPodsumowanieWartosc);
            Assert.False(p.EksportPodsumowanieFormula);
            // With default parameters the grid has 22 column styles.
            Assert.Equal(22, Formularz.Siatka(f).TableStyles[0].GridColumnStyles.Count);
        }
    }
}
