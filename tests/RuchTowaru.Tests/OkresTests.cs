/*
 * Tests of the period combo. Indices 7 and 8 open frmOkres, once with a month and year and once
 * with from and to dates, and Dialogi callbacks answer it. The first test checks what the dialog
 * opens with, the lOkres label and the m_dtDateFrom and m_dtDateTo fields, and that a cancel keeps
 * the last confirmed period. The second test builds the expected week and quarter from
 * DateTime.Today.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace RuchTowaru.Tests {
    /// <summary>
    /// The period combo and frmOkres.
    /// </summary>
    public class OkresTests {
        [Fact]
        public void DowolnyMiesiacIOkres_Anuluj_WyliczZaOkres() {
            Baza.Wzorcowe();
            frmMain f = Formularz.Nowy();
            ToolStripComboBox okres = Formularz.Pole<ToolStripComboBox>(f, "tcmbOkres");
            // If the callback never runs, these values stay as set and the asserts on them fail.
            int miesiac = -1;
            decimal rok = 0;

            using (new Dialogi(Dialogi.Zatwierdz<frmOkres>(d => {
                // The values the dialog opens with are captured before the callback changes them.
                miesiac = Dialogi.Kontrolka<ComboBox>(d, "cmbMiesiac").SelectedIndex;
                rok = Dialogi.Kontrolka<NumericUpDown>(d, "nudRok").Value;
                // Index 1 gives February in the label below, so indices count from January at 0;
                // the 10 read above is therefore November.
                Dialogi.Kontrolka<ComboBox>(d, "cmbMiesiac").SelectedIndex = 1;
                Dialogi.Kontrolka<NumericUpDown>(d, "nudRok").Value = 2024;
            }))) {
                okres.ComboBox.SelectedIndex = 7;
            }
            Assert.Equal(10, miesiac);
            Assert.Equal(2026, rok);
            // 2024 is a leap year, so February ends on the 29th.
            Assert.Equal("od 01-02-2024 do 29-02-2024", Formularz.Pole<ToolStripLabel>(f, "lOkres").Text);

            using (new Dialogi(Dialogi.Zatwierdz<frmOkres>(d => {
                Dialogi.Kontrolka<DateTimePicker>(d, "dtpOd").Value = Baza.Dzien(11, 11);
                Dialogi.Kontrolka<DateTimePicker>(d, "dtpDo").Value = Baza.Dzien(11, 30);
            }))) {
                okres.ComboBox.SelectedIndex = 8;
            }
            Assert.Equal("od 11-11-2026 do 30-11-2026", Formularz.Pole<ToolStripLabel>(f, "lOkres").Text);

            using (new Dialogi(Dialogi.Zamknij(DialogResult.Cancel))) {
                okres.ComboBox.SelectedIndex = 7;
            }
            // After Cancel the combo goes back to index 8, the last confirmed choice, and both
            // dates are unchanged.
            Assert.Equal(8, okres.SelectedIndex);
            Assert.Equal(Baza.Dzien(11, 11), Formularz.Pole<DateTime>(f, "m_dtDateFrom"));
            Assert.Equal(Baza.Dzien(11, 30), Formularz.Pole<DateTime>(f, "m_dtDateTo"));

            // On 11-11 A1 in MAG has the delivery of 10-11 too: 100 + 50 - 30.
            Formularz.Wylicz(f);
            Assert.Equal(120m, Formularz.Towar(f, "A1")["w_StanPoczatkowy"]);
        }

        /// <summary>
        /// The current week runs from Sunday to Saturday; the current quarter from its first to its
        /// last day.
        /// </summary>
        [Fact]
        public void BiezacyTydzienIKwartal() {
            frmMain f = Formularz.Nowy();
            ToolStripComboBox okres = Formularz.Pole<ToolStripComboBox>(f, "tcmbOkres");
            DateTime dzis = DateTime.Today;

            okres.ComboBox.SelectedIndex = 1;
            // DayOfWeek is 0 for Sunday, so subtracting it lands on the week's Sunday; a Wednesday
            // (3) goes back three days.
            DateTime niedziela = dzis.AddDays(-(int)dzis.DayOfWeek);
            Assert.Equal(niedziela, Formularz.Pole<DateTime>(f, "m_dtDateFrom"));
            Assert.Equal(niedziela.AddDays(6), Formularz.Pole<DateTime>(f, "m_dtDateTo"));

            okres.ComboBox.SelectedIndex = 3;
            // Integer division maps each month to its quarter's first month: for May, (5 - 1) / 3
            // * 3 + 1 = 4, April.
            DateTime poczatek = new DateTime(dzis.Year, (dzis.Month - 1) / 3 * 3 + 1, 1);
            Assert.Equal(poczatek, Formularz.Pole<DateTime>(f, "m_dtDateFrom"));
            // Adding three months and taking away one day gives the quarter's last day: 1 April
            // becomes 30 June.
            Assert.Equal(poczatek.AddMonths(3).AddDays(-1), Formularz.Pole<DateTime>(f, "m_dtDateTo"));
        }
    }
}
