// Stand-in for the Sirius grid library, which can't be had here, written from frmMain's calls: a
// DataGrid that keeps the DataView it shows, sorts it by a column (from the menu, from code or by a
// click on a column header) and keeps the column widths that the user drags in the registry.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Sirius {
    public class GridView : DataGrid {
        /// <summary>
        /// The view last given to DataSource.
        /// </summary>
        public DataView dataView;

        public event EventHandler SortChanged;

        private int[] m_Szerokosci;

        public GridView() {
            RowLines = 1;
            SortAscent = true;
            TableStyles.CollectionChanged += new CollectionChangeEventHandler(TableStylesCollectionChanged);
        }

        /// <summary>
        /// The grid only shows its view: it offers no new row, which Mono's DataGrid would
        /// otherwise try to edit after a drag on an empty view.
        /// </summary>
        public new object DataSource {
            get { return base.DataSource; }
            set {
                dataView = value as DataView;
                if (dataView != null) dataView.AllowNew = false;
                base.DataSource = value;
            }
        }

        /// <summary>
        /// Rows of the view, as filtered.
        /// </summary>
        public int Count {
            get { return dataView == null ? 0 : dataView.Count; }
        }

        /// <summary>
        /// Registry key under HKEY_CURRENT_USER where a dragged column width is written, one value
        /// per header text.
        /// </summary>
        public string RegisterPrefsPath { get; set; }

        /// <summary>
        /// Lines of text a row is meant to hold.
        /// </summary>
        public int RowLines { get; set; }

        /// <summary>
        /// Row height in pixels, for this grid and each of its table styles.
        /// </summary>
        public int RowHeight {
            get { return PreferredRowHeight; }
            set {
                PreferredRowHeight = value;
                foreach (DataGridTableStyle ts in TableStyles) ts.PreferredRowHeight = value;
            }
        }

        /// <summary>
        /// Index of the sort column in TableStyles[0].GridColumnStyles.
        /// </summary>
        public int SortedColumn { get; set; }

        public bool SortAscent { get; set; }

        /// <summary>
        /// Sorts the view by the column SortedColumn, ascending or descending, and raises
        /// SortChanged. A column index that the current styles no longer hold falls back to the
        /// first titled column.
        /// </summary>
        public void MakeSort() {
            GridColumnStylesCollection columns = TableStyles[0].GridColumnStyles;
            if (SortedColumn >= columns.Count) SortedColumn = 1;
            dataView.Sort = columns[SortedColumn].MappingName + (SortAscent ? " ASC" : " DESC");
            if (SortChanged != null) SortChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// A click on a titled column header sorts by that column; a second click on the same one
        /// turns the order around. The widths are noted so that OnMouseUp can tell a drag.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e) {
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Left && hit.Type == HitTestType.ColumnHeader && TableStyles.Count > 0
                && TableStyles[0].GridColumnStyles[hit.Column].HeaderText.Length > 0) {
                SortAscent = hit.Column != SortedColumn || !SortAscent;
                SortedColumn = hit.Column;
                MakeSort();
            }
            m_Szerokosci = Szerokosci();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// After a drag, the width of each column that changed is written under RegisterPrefsPath.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            int[] szerokosci = Szerokosci();
            if (string.IsNullOrEmpty(RegisterPrefsPath) || m_Szerokosci == null || m_Szerokosci.Length != szerokosci.Length) return;
            using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegisterPrefsPath)) {
                for (int i = 0; i < szerokosci.Length; i++) {
                    if (szerokosci[i] != m_Szerokosci[i]) {
                        rk.SetValue(TableStyles[0].GridColumnStyles[i].HeaderText, szerokosci[i]);
                    }
                }
            }
            m_Szerokosci = null;
        }

        /// <summary>
        /// Mono's DataGrid raises no Scroll event when it scrolls sideways; the grid's users move
        /// what stands under its columns on that event.
        /// </summary>
        protected override void GridHScrolled(object sender, ScrollEventArgs se) {
            base.GridHScrolled(sender, se);
            OnScroll(EventArgs.Empty);
        }

        private int[] Szerokosci() {
            if (TableStyles.Count == 0) return new int[0];
            GridColumnStylesCollection columns = TableStyles[0].GridColumnStyles;
            int[] szerokosci = new int[columns.Count];
            for (int i = 0; i < columns.Count; i++) szerokosci[i] = columns[i].Width;
            return szerokosci;
        }

        private void TableStylesCollectionChanged(object sender, CollectionChangeEventArgs e) {
            if (e.Action == CollectionChangeAction.Add) ((DataGridTableStyle)e.Element).PreferredRowHeight = PreferredRowHeight;
        }
    }
}
