using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RuchTowaru.Tests {
    public class PrzewijanieTests {
        /// <summary>
        /// A click on the grid's horizontal scroll bar in a window narrower than the columns: the
        /// totals move with their columns.
        /// </summary>
        [Fact]
        public void PrzewiniecieWBok_SumyPodSwoimiKolumnami() {
            frmMain f = Formularz.Wyliczony();
            Formularz.Pokaz(f);
            try {
                f.Width = 700;
                Application.DoEvents();
                Sirius.GridView g = Formularz.Siatka(f);
                HScrollBar pasek = g.Controls.OfType<HScrollBar>().Single();

                Formularz.Mysz(pasek, "OnMouseDown", pasek.Width - 30, 5);
                Formularz.Mysz(pasek, "OnMouseUp", pasek.Width - 30, 5);

                Assert.True(pasek.Value > 0);
                GridColumnStylesCollection kolumny = g.TableStyles[0].GridColumnStyles;
                int kolumna = kolumny.IndexOf(kolumny["w_StanKoncowy"]);
                Assert.Equal(g.Left + g.GetCellBounds(0, kolumna).Left, Formularz.Pole<Label>(f, "lStanKoncowy").Left);
            }
            finally {
                f.Dispose();
            }
        }
    }
}
