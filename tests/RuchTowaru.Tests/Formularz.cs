using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RuchTowaru.Tests {
    /// <summary>
    /// frmMain as the tests use it, reached by reflection. Load closes the form at its licence
    /// check on every database here, so Nowy takes the steps that Load takes behind the check.
    /// </summary>
    static class Formularz {
        const BindingFlags Prywatne = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Settings cleared, frmMain built with its real constructor for warehouse 1, then the steps
        /// of FrmMainLoad behind the licence check: the parameters read, the connection opened, the
        /// combos filled and set, the empty grid built and sorted by symbol. The period is
        /// November 2026.
        /// </summary>
        public static frmMain Nowy() {
            Registry.CurrentUser.DeleteSubKeyTree(ControlTools.AppRegistryPath, false);
            ADODB.Connection con = new ADODB.Connection();
            con.ConnectionString = Baza.Polaczenie;
            frmMain f = new frmMain(con, 1);
            Pole<Parameters>(f, "p").Read();
            object polaczenie = Pole<object>(f, "m_Connection");
            polaczenie.GetType().GetMethod("Open").Invoke(polaczenie, null);

            ToolStripComboBox magazyn = Pole<ToolStripComboBox>(f, "tcmbMagazyn");
            foreach (DataRow row in Baza.Wiersze("SELECT mag_Symbol, mag_Nazwa, mag_Id FROM sl_Magazyn ORDER BY mag_Symbol")) {
                magazyn.Items.Add(new ComboItem(string.Format("{0} - {1}", row[0], row[1]), row[2]));
            }
            magazyn.Items.Add(new ComboItem("(wybrany magazyn)", 0));
            magazyn.Items.Add(new ComboItem("(nieokreślony)", ""));
            ToolStripComboBox grupa = Pole<ToolStripComboBox>(f, "tcmbGrupa");
            foreach (DataRow row in Baza.Wiersze("SELECT grt_Nazwa, grt_Id FROM sl_GrupaTw ORDER BY grt_Nazwa")) {
                grupa.Items.Add(new ComboItem((string)row[0], row[1]));
            }
            grupa.Items.Add(new ComboItem("(brak)", 0));
            grupa.Items.Add(new ComboItem("(wybrane)", -2));
            grupa.Items.Add(new ComboItem("(dowolna)", -1));

            Ustaw(f, "m_bLoadForm", true);
            Pole<ToolStripComboBox>(f, "tcmbOkres").SelectedIndex = 0;
            grupa.SelectedIndex = grupa.Items.Count - 1;
            Pole<ToolStripComboBox>(f, "tcmbRodzaj").SelectedIndex = 0;
            magazyn.SelectedIndex = magazyn.Items.Cast<ComboItem>().ToList().FindIndex(m => m.Value.ToString() == "1");
            Ustaw(f, "_magLastSelected", magazyn.SelectedIndex);
            Ustaw(f, "m_bLoadForm", false);
            Ustaw(f, "m_dtDateFrom", Baza.Dzien(11, 1));
            Ustaw(f, "m_dtDateTo", Baza.Dzien(11, 30));
            Wywolaj(f, "SetLabelValue");

            Sirius.GridView grid = Siatka(f);
            grid.DataSource = Wywolaj(f, "GetStructure");
            Wywolaj(f, "Filtruj");
            Wywolaj(f, "FormatujSiatke", grid);
            grid.SortChanged += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, "SortChanged");
            Wywolaj(f, "SortList", Pole<ToolStripMenuItem>(f, "mnUporzadkuj").DropDownItems[0], null);
            return f;
        }

        /// <summary>
        /// Nowy, with every product of every warehouse ("(nieokreślony)", Towary i komplety),
        /// calculated.
        /// </summary>
        public static frmMain Wyliczony() {
            Baza.Wzorcowe();
            frmMain f = Nowy();
            Pole<ToolStripComboBox>(f, "tcmbMagazyn").ComboBox.SelectedIndex = 4;
            Pole<ToolStripComboBox>(f, "tcmbRodzaj").ComboBox.SelectedIndex = 2;
            Wylicz(f);
            return f;
        }

        /// <summary>
        /// Shows the form without its Load handler, whose steps Nowy took: the grid lays out its
        /// headers and columns only on a shown form.
        /// </summary>
        public static void Pokaz(frmMain A_Form) {
            A_Form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), A_Form, "FrmMainLoad");
            A_Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// A left mouse button event at (x, y) of the control: "OnMouseDown", "OnMouseMove" or "OnMouseUp".
        /// </summary>
        public static void Mysz(Control A_Kontrolka, string A_strZdarzenie, int x, int y) {
            Wywolaj(A_Kontrolka, A_strZdarzenie, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        public static Sirius.GridView Siatka(frmMain A_Form) {
            return Pole<Sirius.GridView>(A_Form, "myResultGrid");
        }

        /// <summary>
        /// Zestawienie, Wylicz.
        /// </summary>
        public static void Wylicz(frmMain A_Form) {
            Wywolaj(A_Form, "MnCalculateClick", null, EventArgs.Empty);
        }

        /// <summary>
        /// The shown row of the product with that symbol.
        /// </summary>
        public static DataRowView Towar(frmMain A_Form, string A_strSymbol) {
            return Siatka(A_Form).dataView.Cast<DataRowView>().Single(r => (string)r["w_Symbol"] == A_strSymbol);
        }

        /// <summary>
        /// The shown symbols, in the grid's order.
        /// </summary>
        public static string Symbole(frmMain A_Form) {
            return string.Join(" ", Siatka(A_Form).dataView.Cast<DataRowView>().Select(r => r["w_Symbol"]));
        }

        /// <summary>
        /// A field of the object's class or of a class it derives from.
        /// </summary>
        public static T Pole<T>(object A_Obiekt, string A_strNazwa) {
            Type typ = A_Obiekt.GetType();
            while (typ.GetField(A_strNazwa, Prywatne) == null) typ = typ.BaseType;
            return (T)typ.GetField(A_strNazwa, Prywatne).GetValue(A_Obiekt);
        }

        public static void Ustaw(object A_Obiekt, string A_strNazwa, object A_Wartosc) {
            A_Obiekt.GetType().GetField(A_strNazwa, Prywatne).SetValue(A_Obiekt, A_Wartosc);
        }

        public static object Wywolaj(object A_Obiekt, string A_strNazwa, params object[] A_Argumenty) {
            try {
                return A_Obiekt.GetType().GetMethod(A_strNazwa, Prywatne).Invoke(A_Obiekt, A_Argumenty);
            }
            catch (TargetInvocationException ex) {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
