/*
 * Runs the XLSX export on a calculated form and checks the workbook it writes. Eksportuj answers
 * three dialogs in order through Dialogi. The save dialog gets a unique temp file, the summary
 * question gets the chosen answer, and the closing message gets OK. It then opens the file with
 * EPPlus, deletes it and returns the RuchTowaru sheet. Headers fill rows 1 to 6, and data starts
 * on row 7.
 */
using System;
using System.IO;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;

namespace RuchTowaru.Tests {
    /// <summary>
    /// Zestawienie, Eksport do XLSX..., read back with EPPlus. Column D is Stan początkowy.
    /// </summary>
    public class EksportTests {
        [Fact]
        public void Eksport_WszystkieWiersze_SumyJakoWartosci() {
            frmMain f = Formularz.Wyliczony();

            // No answers the summary question, so every product row is written.
            using (ExcelWorksheet ws = Eksportuj(f, DialogResult.No)) {
                Assert.Equal("Okres:", ws.Cells["A1"].Value);
                Assert.Equal("od 01-11-2026 do 30-11-2026", ws.Cells["B1"].Value);
                Assert.Equal("(nieokreślony)", ws.Cells["B2"].Value);
                Assert.Equal("(dowolna)", ws.Cells["B3"].Value);
                Assert.Equal("Towary i komplety", ws.Cells["B4"].Value);
                Assert.Equal("Symbol towaru", ws.Cells["A6"].Value);
                Assert.Equal("Stan początkowy", ws.Cells["D6"].Value);
                Assert.Equal("Ilość wydań wewnętrznych", ws.Cells["N6"].Value);
                // Rows 7 to 10 hold the four products in symbol order.
                Assert.Equal(new object[] { "A1", "B1", "C1", "D1" }, new[] { ws.Cells["A7"].Value, ws.Cells["A8"].Value, ws.Cells["A9"].Value, ws.Cells["A10"].Value });
                Assert.Equal("Woda", ws.Cells["B7"].Value);
                // 80 matches A1's October rows: 100 and 10 received, less 30 issued.
                Assert.Equal(80m, Convert.ToDecimal(ws.Cells["D7"].Value));
                // 127 is 80 + 40 + 2 + 5, the opening stocks of A1, B1, C1 and D1; the total row
                // has no symbol and holds a value, not a formula.
                Assert.Equal(127m, Convert.ToDecimal(ws.Cells["D12"].Value));
                Assert.Equal("", ws.Cells["D12"].Formula);
                Assert.Null(ws.Cells["A12"].Value);
            }
        }

        /// <summary>
        /// Only the summary with chosen groups: a subtotal row per group, totals as SUM formulas.
        /// </summary>
        [Fact]
        public void Eksport_PodsumowanieWybranychGrup_FormulySum() {
            Baza.Wzorcowe();
            frmMain f = Formularz.Nowy();
            // The formula setting goes on the form's parameters before the calculation and the
            // export.
            Formularz.Pole<Parameters>(f, "p").EksportPodsumowanieFormula = true;
            GrupyTests.Wybierz(f, "Napoje", "Słodycze");
            Formularz.Wylicz(f);

            // Yes exports only the summary, one row per chosen group.
            using (ExcelWorksheet ws = Eksportuj(f, DialogResult.Yes)) {
                Assert.Equal("Napoje, Słodycze", ws.Cells["B3"].Value);
                Assert.Equal("Napoje", ws.Cells["C7"].Value);
                // Nowy reports MAG only; A1, the one Napoje product, had 100 received there less
                // 30 issued.
                Assert.Equal(70m, Convert.ToDecimal(ws.Cells["D7"].Value));
                Assert.Equal("Słodycze", ws.Cells["C8"].Value);
                // B1's only receipt is in SKL, so MAG holds none of it.
                Assert.Equal(0m, Convert.ToDecimal(ws.Cells["D8"].Value));
                // Row 9 stays empty, and the SUM on row 10 reaches down to the last group row, 8.
                Assert.Null(ws.Cells["C9"].Value);
                Assert.Equal("SUM(D2:D8)", ws.Cells["D10"].Formula);
            }
        }

        /// <summary>
        /// A file that can't be written: the error is shown and the form takes commands again.
        /// </summary>
        [Fact]
        public void Eksport_PlikNieDoZapisu_BladIKoniecPracy() {
            frmMain f = Formularz.Wyliczony();

            // The file can't be created under /proc; the summary question gets No and the error
            // message gets OK.
            using (Dialogi d = new Dialogi(
                    Zapisz(f, "/proc/" + Guid.NewGuid() + ".xlsx"),
                    Dialogi.Zamknij(DialogResult.No),
                    Dialogi.Zamknij(DialogResult.OK))) {
                Formularz.Wywolaj(f, "MnExportXLSXClick", null, EventArgs.Empty);
                // Komunikaty[0] is the summary question; the save dialog adds no text, so the
                // error is at index 1.
                Assert.StartsWith("Wystąpił błąd.", d.Komunikaty[1]);
            }
            // After the failure the busy flag is cleared and the wait label is hidden, so the form
            // accepts commands again.
            Assert.False(Formularz.Pole<bool>(f, "m_bProcessing"));
            Assert.False(Formularz.Pole<Label>(f, "lWait").Visible);
        }

        /// <summary>
        /// Exports through the save dialog, answers "Czy wyeksportować tylko podsumowanie?" and
        /// the closing message, and opens the file.
        /// </summary>
        static ExcelWorksheet Eksportuj(frmMain A_Form, DialogResult A_TylkoPodsumowanie) {
            // A unique name keeps a run from meeting a file left by an earlier one.
            string plik = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (Dialogi d = new Dialogi(
                    Zapisz(A_Form, plik),
                    Dialogi.Zamknij(A_TylkoPodsumowanie),
                    Dialogi.Zamknij(DialogResult.OK))) {
                Formularz.Wywolaj(A_Form, "MnExportXLSXClick", null, EventArgs.Empty);
                Assert.Equal(new[] { "Czy wyeksportować tylko podsumowanie?", "Eksport został wykonany poprawnie." }, d.Komunikaty);
            }
            ExcelPackage xlsx = new ExcelPackage(new FileInfo(plik));
            File.Delete(plik);
            return xlsx.Workbook.Worksheets["RuchTowaru"];
        }

        /// <summary>
        /// Answers the save dialog with that file.
        /// </summary>
        static Action<Form> Zapisz(frmMain A_Form, string A_strPlik) {
            // The dialog component is read from the form when the answer is built; its controls
            // are reached through private fields only when the dialog shows.
            SaveFileDialog zapis = Formularz.Pole<SaveFileDialog>(A_Form, "mySaveFileDialog");
            return okno => {
                Formularz.Pole<ComboBox>(zapis, "fileNameComboBox").Text = A_strPlik;
                Formularz.Pole<Button>(zapis, "openSaveButton").PerformClick();
            };
        }
    }
}
