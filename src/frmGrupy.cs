using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace RuchTowaru {
    /// <summary>
    /// Lets the user check several product groups. It opens its own connection with the string it
    /// is given. Each item is a ComboItem: the group's name with its grt_Id as Value.
    /// </summary>
    public partial class frmGrupy : Form {
        /// <summary>
        /// A_bZaznaczWszystkie: every group starts checked.
        /// </summary>
        public frmGrupy(string A_strConnection, bool A_bZaznaczWszystkie) {
            InitializeComponent();
            using (OleDbConnection con = new OleDbConnection(A_strConnection)) {
                con.Open();
                DataView dv = ControlTools.GetDataView(con, "SELECT grt_Id, grt_Nazwa FROM sl_GrupaTw ORDER BY grt_Nazwa");
                foreach (DataRowView row in dv) {
                    clbGrupy.Items.Add(new ComboItem(row["grt_Nazwa"].ToString(), row["grt_Id"]), A_bZaznaczWszystkie);
                }
            }
        }

        /// <summary>
        /// The checked grt_Id values joined with ",". Example: "2,5".
        /// </summary>
        public string Wybrane {
            get { return string.Join(",", clbGrupy.CheckedItems.Cast<ComboItem>().Select(g => g.Value)); }
        }

        /// <summary>
        /// The checked names joined with ", ".
        /// </summary>
        public string WybraneNazwy {
            get { return string.Join(", ", clbGrupy.CheckedItems.Cast<ComboItem>().Select(g => g.Text)); }
        }

        public int IloscWybranych {
            get { return clbGrupy.CheckedItems.Count; }
        }
    }
}
