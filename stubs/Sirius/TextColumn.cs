// Part of the stand-in for the Sirius grid library (see GridView.cs): a column that draws its value
// as text, formatted with a composite format such as "{0:#,##0.000}" and aligned as it is told.
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Sirius {
    public class TextColumn : Column {
        private readonly Font m_Font;

        public TextColumn(GridView A_Grid, Font A_Font) : base(A_Grid) {
            m_Font = A_Font;
            StringFormat = "{0}";
            StringAlignment = StringAlignment.Near;
        }

        public string StringFormat { get; set; }

        public StringAlignment StringAlignment { get; set; }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight) {
            RysujTlo(g, bounds, backBrush);
            object value = ((DataRowView)source.List[rowNum])[ListNumber];
            using (System.Drawing.StringFormat format = new System.Drawing.StringFormat(StringFormatFlags.NoWrap)) {
                format.Alignment = StringAlignment;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(string.Format(StringFormat, value), m_Font, foreBrush, bounds, format);
            }
        }
    }
}
