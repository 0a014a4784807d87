using System;
using System.Windows.Forms;

namespace RuchTowaru {
    /// <summary>
    /// Asks for the report's period: a month of a year (its first to its last day), or any range
    /// of days. It opens on the dates it is given.
    /// </summary>
    public partial class frmOkres : Form {
        private bool m_bMiesiac;

        public frmOkres(bool A_bMiesiac, DateTime A_dtDateFrom, DateTime A_dtDateTo) {
            InitializeComponent();
            m_bMiesiac = A_bMiesiac;
            pnlMiesiac.Visible = A_bMiesiac;
            pnlOkres.Visible = !A_bMiesiac;
            this.Text = A_bMiesiac ? "Wybierz miesiąc" : "Wybierz okres";
            cmbMiesiac.SelectedIndex = A_dtDateFrom.Month - 1;
            nudRok.Value = A_dtDateFrom.Year;
            dtpOd.Value = A_dtDateFrom;
            dtpDo.Value = A_dtDateTo;
        }

        public DateTime GetDateFrom() {
            if (m_bMiesiac) {
                return new DateTime((int)nudRok.Value, cmbMiesiac.SelectedIndex + 1, 1);
            }
            return dtpOd.Value.Date;
        }

        public DateTime GetDateTo() {
            if (m_bMiesiac) {
                return GetDateFrom().AddMonths(1).AddDays(-1);
            }
            return dtpDo.Value.Date;
        }
    }
}
