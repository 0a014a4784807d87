// Part of the stand-in for the Sirius grid library (see GridView.cs): the narrow first column,
// which marks the grid's current row with an arrow.
using System.Drawing;
using System.Windows.Forms;

namespace Sirius {
    public class ArrowColumn : Column {
        public ArrowColumn(GridView A_Grid) : base(A_Grid) {
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight) {
            RysujTlo(g, bounds, backBrush);
            if (rowNum != m_Grid.CurrentRowIndex) return;
            int srodek = bounds.Top + bounds.Height / 2;
            int x = bounds.Left + (bounds.Width - 4) / 2;
            g.FillPolygon(foreBrush, new Point[] { new Point(x, srodek - 4), new Point(x + 4, srodek), new Point(x, srodek + 4) });
        }
    }
}
