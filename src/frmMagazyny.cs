using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace RuchTowaru {
    /// <summary>
    /// Lets the user check several warehouses. Each item is a ComboItem: the text "symbol - name",
    /// Value the mag_Id and Value2 the symbol.
    /// </summary>
    public partial class frmMagazyny : Form {
        /// <summary>
        /// The connection must already be open.
        /// </summary>
        public frmMagazyny(OleDbConnection A_Connection) {
            InitializeComponent();
            DataView dv = ControlTools.GetDataView(A_Connection, "SELECT mag_Id, mag_Symbol, mag_Nazwa FROM sl_Magazyn ORDER BY mag_Symbol");
            foreach (DataRowView row in dv) {
                clbMagazyny.Items.Add(new ComboItem(string.Format("{0} - {1}", row["mag_Symbol"], row["mag_Nazwa"]), row["mag_Id"], row["mag_Symbol"]));
            }
        }

        /// <summary>
        /// The checked mag_Id values joined with ",". Example: "1,3".
        /// </summary>
        public string ListaMagazynow {
            get { return string.Join(",", clbMagazyny.CheckedItems.Cast<ComboItem>().Select(m => m.Value)); }
        }

        /// <summary>
        /// The checked symbols joined with ", ". Example: "MAG, SKL".
        /// </summary>
        public string SymboleMagazynow {
            get { return string.Join(", ", clbMagazyny.CheckedItems.Cast<ComboItem>().Select(m => m.Value2)); }
        }
    }
}
