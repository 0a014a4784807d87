// Part of the stand-in for the Sirius grid library (see GridView.cs): what the grid's read-only
// column styles share. Cells are drawn, never edited.
using System.Drawing;
using System.Windows.Forms;

namespace Sirius {
    public abstract class Column : DataGridColumnStyle {
        protected readonly GridView m_Grid;

        protected Column(GridView A_Grid) {
            m_Grid = A_Grid;
        }

        /// <summary>
        /// Index of the column's data in the table of the grid's view.
        /// </summary>
        public int ListNumber { get; set; }

        protected override void Abort(int rowNum) {
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum) {
            return true;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible) {
        }

        protected override int GetMinimumHeight() {
            return m_Grid.RowHeight;
        }

        protected override int GetPreferredHeight(Graphics g, object value) {
            return m_Grid.RowHeight;
        }

        protected override Size GetPreferredSize(Graphics g, object value) {
            return new Size(Width, m_Grid.RowHeight);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum) {
            Paint(g, bounds, source, rowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight) {
            using (SolidBrush back = new SolidBrush(DataGridTableStyle.BackColor))
            using (SolidBrush fore = new SolidBrush(DataGridTableStyle.ForeColor)) {
                Paint(g, bounds, source, rowNum, back, fore, alignToRight);
            }
        }

        /// <summary>
        /// Fills the cell and draws its right and bottom grid lines.
        /// </summary>
        protected void RysujTlo(Graphics g, Rectangle bounds, Brush backBrush) {
            g.FillRectangle(backBrush, bounds);
            using (Pen pen = new Pen(DataGridTableStyle.GridLineColor)) {
                g.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
                g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            }
        }
    }
}
