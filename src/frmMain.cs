/*
 * A Windows Forms window that reports, for each product, stock at the start and end of a chosen
 * period and the quantities and values received, bought, issued and sold in that period, read over
 * OLE DB from the database behind the ADODB connection it is given. On load it checks the
 * company's tax number, fills the warehouse and group combos and shows an empty grid.
 * MnCalculateClick runs PobierzDane to fill a DataView built by GetStructure, then Filtruj applies
 * the filter dialog's conditions and SetRazem writes column totals into the labels under the grid.
 * FormatujSiatke builds the grid columns from the Parameters object p, and
 * SetControlPositionAndWidth lines the total labels up under them, so both must list the optional
 * columns in the same order. The flags m_bLoadForm and m_bProcessing keep the combo handlers quiet
 * during changes made by code and during long work, and results leave the form as tab-separated
 * clipboard text or as an XLSX file written with EPPlus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Sirius;
using OfficeOpenXml;

namespace RuchTowaru
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null and an
        /// explicit dispose is under way.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripLabel lGrupa;
        private System.Windows.Forms.Label lIloscKupiona;
        private System.Windows.Forms.Label lWartoscZakupow;
        private System.Windows.Forms.Label lWartoscMagZakupow;
        private System.Windows.Forms.SaveFileDialog mySaveFileDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tbtnExportXLSX;
        private System.Windows.Forms.ToolStripMenuItem mnExportXLSX;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tcmdParameters;
        private System.Windows.Forms.ToolStripMenuItem mnParameters;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.Label lIloscWydana;
        private System.Windows.Forms.Label lWartoscWydan;
        private System.Windows.Forms.Label lWartoscMagWydan;
        private System.Windows.Forms.Label lIloscPrzyjeta;
        private System.Windows.Forms.Label lWartoscPrzyjec;
        private System.Windows.Forms.Label lWartoscMagPrzyjec;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripComboBox tcmbGrupa;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.Label lStanPoczatkowy;
        private System.Windows.Forms.Label lWartoscMagPoczatkowa;
        private System.Windows.Forms.Label lIloscSprzedana;
        private System.Windows.Forms.Label lWartoscSprzedazy;
        private System.Windows.Forms.Label lWartoscMagSprzedazy;
        private System.Windows.Forms.Label lStanKoncowy;
        private System.Windows.Forms.Label lWartoscMagKoncowa;
        /// <summary>
        /// Holds the total labels under the grid. ExportToXLSX finds them by control name, so each
        /// label must be named "l" plus its data column's name without the "w_" prefix, e.g.
        /// lStanKoncowy for w_StanKoncowy.
        /// </summary>
        private System.Windows.Forms.Panel panelRazem;
        private System.Windows.Forms.ToolStripMenuItem mnWartoscMagKoncowa;
        private System.Windows.Forms.ToolStripMenuItem mnStanKoncowy;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnCalculate;
        private System.Windows.Forms.ToolStripButton tcmdCalculate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem mnZakoncz;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnKopiuj;
        private System.Windows.Forms.ToolStripMenuItem mnWartoscMagSprzedazy;
        private System.Windows.Forms.ToolStripMenuItem mnWartoscSprzedazy;
        private System.Windows.Forms.ToolStripLabel lMagazyn;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox tcmbMagazyn;
        private System.Windows.Forms.ToolStripMenuItem mnIloscSprzedana;
        private System.Windows.Forms.ToolStripMenuItem mnWartoscMagPoczatkowa;
        private System.Windows.Forms.ToolStripButton tbDeleteFilter;
        private System.Windows.Forms.ToolStripButton tbFilter;
        private System.Windows.Forms.ToolStripMenuItem mnDeleteFilter;
        private System.Windows.Forms.ToolStripMenuItem mnFilter;
        private System.Windows.Forms.ToolStripLabel lOkres;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        /// <summary>
        /// Result grid of type Sirius.GridView. Its dataView is what Filtruj filters, SetRazem sums
        /// and the copy and export read, and its first table style, built by FormatujSiatke, gives
        /// the column order that the total labels and the export follow.
        /// </summary>
        private GridView myResultGrid;
        /// <summary>
        /// Shown over the grid while loading, calculating and exporting; FrmMainSizeChanged keeps
        /// it centred whenever the form is resized.
        /// </summary>
        private System.Windows.Forms.Label lWait;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripComboBox tcmbOkres;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripMenuItem mnZestawienie;
        private System.Windows.Forms.ToolStripMenuItem mnWidok;
        private System.Windows.Forms.ToolStripMenuItem mnUporzadkuj;
        private System.Windows.Forms.ToolStripMenuItem mnNazwa;
        private System.Windows.Forms.ToolStripMenuItem mnSymbol;
        private System.Windows.Forms.ToolStripMenuItem mnRosnaco;
        private System.Windows.Forms.ToolStripMenuItem mnMalejaco;
        private System.Windows.Forms.ToolStripMenuItem mnStanPoczatkowy;
        private System.Windows.Forms.ToolStripMenuItem mnGrupa;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStrip myToolStrip;
        private System.Windows.Forms.MenuStrip myMainMenu;
        private System.Windows.Forms.Label lIloscWydanWew;
        private System.Windows.Forms.Label lIloscPrzyjecWew;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripComboBox tcmbRodzaj;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;

        /// <summary>
        /// Dispose the instance.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit dispose; the base form then
            // releases its own resources in either case.
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuchTowaru.frmMain));
            this.myMainMenu = new System.Windows.Forms.MenuStrip();
            this.mnZestawienie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnCalculate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnExportXLSX = new System.Windows.Forms.ToolStripMenuItem();
            this.mnKopiuj = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnZakoncz = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWidok = new System.Windows.Forms.ToolStripMenuItem();
            this.mnUporzadkuj = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNazwa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnGrupa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnStanPoczatkowy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWartoscMagPoczatkowa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnIloscSprzedana = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWartoscSprzedazy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWartoscMagSprzedazy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnStanKoncowy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWartoscMagKoncowa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRosnaco = new System.Windows.Forms.ToolStripMenuItem();
            this.mnMalejaco = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDeleteFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.myToolStrip = new System.Windows.Forms.ToolStrip();
            this.tcmdParameters = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tbtnExportXLSX = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tbFilter = new System.Windows.Forms.ToolStripButton();
            this.tbDeleteFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tcmbOkres = new System.Windows.Forms.ToolStripComboBox();
            this.lOkres = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tcmbMagazyn = new System.Windows.Forms.ToolStripComboBox();
            this.lMagazyn = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tcmbGrupa = new System.Windows.Forms.ToolStripComboBox();
            this.lGrupa = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tcmbRodzaj = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tcmdCalculate = new System.Windows.Forms.ToolStripButton();
            this.lWait = new System.Windows.Forms.Label();
            this.myResultGrid = new Sirius.GridView();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.panelRazem = new System.Windows.Forms.Panel();
            this.lIloscWydanWew = new System.Windows.Forms.Label();
            this.lIloscPrzyjecWew = new System.Windows.Forms.Label();
            this.lWartoscMagZakupow = new System.Windows.Forms.Label();
            this.lWartoscZakupow = new System.Windows.Forms.Label();
            this.lIloscKupiona = new System.Windows.Forms.Label();
            this.lWartoscMagPrzyjec = new System.Windows.Forms.Label();
            this.lWartoscPrzyjec = new System.Windows.Forms.Label();
            this.lIloscPrzyjeta = new System.Windows.Forms.Label();
            this.lWartoscMagWydan = new System.Windows.Forms.Label();
            this.lWartoscWydan = new System.Windows.Forms.Label();
            this.lIloscWydana = new System.Windows.Forms.Label();
            this.lWartoscMagKoncowa = new System.Windows.Forms.Label();
            this.lStanKoncowy = new System.Windows.Forms.Label();
            this.lWartoscMagSprzedazy = new System.Windows.Forms.Label();
            this.lWartoscSprzedazy = new System.Windows.Forms.Label();
            this.lIloscSprzedana = new System.Windows.Forms.Label();
            this.lWartoscMagPoczatkowa = new System.Windows.Forms.Label();
            this.lStanPoczatkowy = new System.Windows.Forms.Label();
            this.mySaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.myMainMenu.SuspendLayout();
            this.myToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).BeginInit();
            this.panelRazem.SuspendLayout();
            this.SuspendLayout();
            // 
            // myMainMenu
            // 
            this.myMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.mnZestawienie,
                    this.mnWidok});
            this.myMainMenu.Location = new System.Drawing.Point(0, 0);
            this.myMainMenu.Name = "myMainMenu";
            this.myMainMenu.Size = new System.Drawing.Size(1284, 24);
            this.myMainMenu.TabIndex = 0;
            this.myMainMenu.Text = "menuStrip1";
            // 
            // mnZestawienie
            // 
            this.mnZestawienie.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.mnCalculate,
                    this.toolStripMenuItem3,
                    this.mnParameters,
                    this.toolStripMenuItem1,
                    this.mnExportXLSX,
                    this.mnKopiuj,
                    this.toolStripSeparator1,
                    this.mnZakoncz});
            this.mnZestawienie.Name = "mnZestawienie";
            this.mnZestawienie.Size = new System.Drawing.Size(81, 20);
            this.mnZestawienie.Text = "&Zestawienie";
            // 
            // mnCalculate
            // 
            this.mnCalculate.Image = ((System.Drawing.Image)(resources.GetObject("mnCalculate.Image")));
            this.mnCalculate.Name = "mnCalculate";
            this.mnCalculate.Size = new System.Drawing.Size(216, 22);
            this.mnCalculate.Text = "&Wylicz";
            this.mnCalculate.Click += new System.EventHandler(this.MnCalculateClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(213, 6);
            // 
            // mnParameters
            // 
            this.mnParameters.Image = ((System.Drawing.Image)(resources.GetObject("mnParameters.Image")));
            this.mnParameters.Name = "mnParameters";
            this.mnParameters.Size = new System.Drawing.Size(216, 22);
            this.mnParameters.Text = "&Parametry...";
            this.mnParameters.Click += new System.EventHandler(this.MnParametersClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(213, 6);
            // 
            // mnExportXLSX
            // 
            this.mnExportXLSX.Image = ((System.Drawing.Image)(resources.GetObject("mnExportXLSX.Image")));
            this.mnExportXLSX.Name = "mnExportXLSX";
            this.mnExportXLSX.Size = new System.Drawing.Size(216, 22);
            this.mnExportXLSX.Text = "&Eksport do XLSX...";
            this.mnExportXLSX.Click += new System.EventHandler(this.MnExportXLSXClick);
            // 
            // mnKopiuj
            // 
            this.mnKopiuj.Image = ((System.Drawing.Image)(resources.GetObject("mnKopiuj.Image")));
            this.mnKopiuj.Name = "mnKopiuj";
            this.mnKopiuj.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnKopiuj.Size = new System.Drawing.Size(216, 22);
            this.mnKopiuj.Text = "&Kopiuj do schowka";
            this.mnKopiuj.Click += new System.EventHandler(this.MnKopiujClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(213, 6);
            // 
            // mnZakoncz
            // 
            this.mnZakoncz.Image = ((System.Drawing.Image)(resources.GetObject("mnZakoncz.Image")));
            this.mnZakoncz.Name = "mnZakoncz";
            this.mnZakoncz.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.mnZakoncz.Size = new System.Drawing.Size(216, 22);
            this.mnZakoncz.Text = "&Zakończ";
            this.mnZakoncz.Click += new System.EventHandler(this.MnZakonczClick);
            // 
            // mnWidok
            // 
            this.mnWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.mnUporzadkuj,
                    this.mnRosnaco,
                    this.mnMalejaco,
                    this.toolStripMenuItem2,
                    this.mnFilter,
                    this.mnDeleteFilter});
            this.mnWidok.Name = "mnWidok";
            this.mnWidok.Size = new System.Drawing.Size(53, 20);
            this.mnWidok.Text = "&Widok";
            // 
            // mnUporzadkuj
            // 
            this.mnUporzadkuj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.mnSymbol,
                    this.mnNazwa,
                    this.mnGrupa,
                    this.mnStanPoczatkowy,
                    this.mnWartoscMagPoczatkowa,
                    this.mnIloscSprzedana,
                    this.mnWartoscSprzedazy,
                    this.mnWartoscMagSprzedazy,
                    this.mnStanKoncowy,
                    this.mnWartoscMagKoncowa});
            this.mnUporzadkuj.Name = "mnUporzadkuj";
            this.mnUporzadkuj.Size = new System.Drawing.Size(153, 22);
            this.mnUporzadkuj.Text = "&Uporządkuj wg";
            // 
            // mnSymbol
            // 
            this.mnSymbol.Checked = true;
            this.mnSymbol.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnSymbol.Name = "mnSymbol";
            this.mnSymbol.Size = new System.Drawing.Size(265, 22);
            this.mnSymbol.Text = "&1 Symbol towaru";
            this.mnSymbol.Click += new System.EventHandler(this.SortList);
            // 
            // mnNazwa
            // 
            this.mnNazwa.Name = "mnNazwa";
            this.mnNazwa.Size = new System.Drawing.Size(265, 22);
            this.mnNazwa.Text = "&2 Nazwa towaru";
            this.mnNazwa.Click += new System.EventHandler(this.SortList);
            // 
            // mnGrupa
            // 
            this.mnGrupa.Name = "mnGrupa";
            this.mnGrupa.Size = new System.Drawing.Size(265, 22);
            this.mnGrupa.Text = "&3 Grupa towarów";
            this.mnGrupa.Click += new System.EventHandler(this.SortList);
            // 
            // mnStanPoczatkowy
            // 
            this.mnStanPoczatkowy.Name = "mnStanPoczatkowy";
            this.mnStanPoczatkowy.Size = new System.Drawing.Size(265, 22);
            this.mnStanPoczatkowy.Text = "&4 Stan początkowy";
            this.mnStanPoczatkowy.Click += new System.EventHandler(this.SortList);
            // 
            // mnWartoscMagPoczatkowa
            // 
            this.mnWartoscMagPoczatkowa.Name = "mnWartoscMagPoczatkowa";
            this.mnWartoscMagPoczatkowa.Size = new System.Drawing.Size(265, 22);
            this.mnWartoscMagPoczatkowa.Text = "&5 Wartość mag. początkowa";
            this.mnWartoscMagPoczatkowa.Click += new System.EventHandler(this.SortList);
            // 
            // mnIloscSprzedana
            // 
            this.mnIloscSprzedana.Name = "mnIloscSprzedana";
            this.mnIloscSprzedana.Size = new System.Drawing.Size(265, 22);
            this.mnIloscSprzedana.Text = "&6 Ilość sprzedana";
            this.mnIloscSprzedana.Click += new System.EventHandler(this.SortList);
            // 
            // mnWartoscSprzedazy
            // 
            this.mnWartoscSprzedazy.Name = "mnWartoscSprzedazy";
            this.mnWartoscSprzedazy.Size = new System.Drawing.Size(265, 22);
            this.mnWartoscSprzedazy.Text = "&7 Wartość sprzedaży";
            this.mnWartoscSprzedazy.Click += new System.EventHandler(this.SortList);
            // 
            // mnWartoscMagSprzedazy
            // 
            this.mnWartoscMagSprzedazy.Name = "mnWartoscMagSprzedazy";
            this.mnWartoscMagSprzedazy.Size = new System.Drawing.Size(265, 22);
            this.mnWartoscMagSprzedazy.Text = "&8 Wartość mag. sprzedaży";
            this.mnWartoscMagSprzedazy.Click += new System.EventHandler(this.SortList);
            // 
            // mnStanKoncowy
            // 
            this.mnStanKoncowy.Name = "mnStanKoncowy";
            this.mnStanKoncowy.Size = new System.Drawing.Size(265, 22);
            this.mnStanKoncowy.Text = "&9 Stan końcowy";
            this.mnStanKoncowy.Click += new System.EventHandler(this.SortList);
            // 
            // mnWartoscMagKoncowa
            // 
            this.mnWartoscMagKoncowa.Name = "mnWartoscMagKoncowa";
            this.mnWartoscMagKoncowa.Size = new System.Drawing.Size(265, 22);
            this.mnWartoscMagKoncowa.Text = "1&0 Wartość mag. końcowa";
            this.mnWartoscMagKoncowa.Click += new System.EventHandler(this.SortList);
            // 
            // mnRosnaco
            // 
            this.mnRosnaco.Checked = true;
            this.mnRosnaco.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnRosnaco.Image = ((System.Drawing.Image)(resources.GetObject("mnRosnaco.Image")));
            this.mnRosnaco.Name = "mnRosnaco";
            this.mnRosnaco.Size = new System.Drawing.Size(153, 22);
            this.mnRosnaco.Text = "&Rosnąco";
            this.mnRosnaco.Click += new System.EventHandler(this.SortList);
            // 
            // mnMalejaco
            // 
            this.mnMalejaco.Image = ((System.Drawing.Image)(resources.GetObject("mnMalejaco.Image")));
            this.mnMalejaco.Name = "mnMalejaco";
            this.mnMalejaco.Size = new System.Drawing.Size(153, 22);
            this.mnMalejaco.Text = "&Malejąco";
            this.mnMalejaco.Click += new System.EventHandler(this.SortList);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(150, 6);
            // 
            // mnFilter
            // 
            this.mnFilter.Image = ((System.Drawing.Image)(resources.GetObject("mnFilter.Image")));
            this.mnFilter.Name = "mnFilter";
            this.mnFilter.Size = new System.Drawing.Size(153, 22);
            this.mnFilter.Text = "&Filtruj...";
            this.mnFilter.Click += new System.EventHandler(this.MnFilterClick);
            // 
            // mnDeleteFilter
            // 
            this.mnDeleteFilter.Checked = true;
            this.mnDeleteFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnDeleteFilter.Image = ((System.Drawing.Image)(resources.GetObject("mnDeleteFilter.Image")));
            this.mnDeleteFilter.Name = "mnDeleteFilter";
            this.mnDeleteFilter.Size = new System.Drawing.Size(153, 22);
            this.mnDeleteFilter.Text = "Usuń filtr";
            this.mnDeleteFilter.Click += new System.EventHandler(this.MnDeleteFilterClick);
            // 
            // myToolStrip
            // 
            this.myToolStrip.CanOverflow = false;
            this.myToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.myToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.tcmdParameters,
                    this.toolStripSeparator6,
                    this.tbtnExportXLSX,
                    this.toolStripSeparator7,
                    this.tbFilter,
                    this.tbDeleteFilter,
                    this.toolStripSeparator4,
                    this.toolStripLabel1,
                    this.tcmbOkres,
                    this.lOkres,
                    this.toolStripSeparator2,
                    this.toolStripLabel2,
                    this.tcmbMagazyn,
                    this.lMagazyn,
                    this.toolStripSeparator3,
                    this.toolStripLabel3,
                    this.tcmbGrupa,
                    this.lGrupa,
                    this.toolStripSeparator5,
                    this.toolStripLabel4,
                    this.tcmbRodzaj,
                    this.toolStripSeparator8,
                    this.tcmdCalculate});
            this.myToolStrip.Location = new System.Drawing.Point(0, 24);
            this.myToolStrip.Name = "myToolStrip";
            this.myToolStrip.Size = new System.Drawing.Size(1284, 39);
            this.myToolStrip.TabIndex = 1;
            // 
            // tcmdParameters
            // 
            this.tcmdParameters.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tcmdParameters.Image = ((System.Drawing.Image)(resources.GetObject("tcmdParameters.Image")));
            this.tcmdParameters.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tcmdParameters.Name = "tcmdParameters";
            this.tcmdParameters.Size = new System.Drawing.Size(36, 36);
            this.tcmdParameters.ToolTipText = "Parametry zestawienia";
            this.tcmdParameters.Click += new System.EventHandler(this.MnParametersClick);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
            // 
            // tbtnExportXLSX
            // 
            this.tbtnExportXLSX.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtnExportXLSX.Image = ((System.Drawing.Image)(resources.GetObject("tbtnExportXLSX.Image")));
            this.tbtnExportXLSX.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbtnExportXLSX.Name = "tbtnExportXLSX";
            this.tbtnExportXLSX.Size = new System.Drawing.Size(36, 36);
            this.tbtnExportXLSX.ToolTipText = "Eksport do pliku XLSX";
            this.tbtnExportXLSX.Click += new System.EventHandler(this.MnExportXLSXClick);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 39);
            // 
            // tbFilter
            // 
            this.tbFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbFilter.Image = ((System.Drawing.Image)(resources.GetObject("tbFilter.Image")));
            this.tbFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(36, 36);
            this.tbFilter.Text = "toolStripButton2";
            this.tbFilter.ToolTipText = "Włączenie filtrowania";
            this.tbFilter.Click += new System.EventHandler(this.MnFilterClick);
            // 
            // tbDeleteFilter
            // 
            this.tbDeleteFilter.Checked = true;
            this.tbDeleteFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tbDeleteFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbDeleteFilter.Image = ((System.Drawing.Image)(resources.GetObject("tbDeleteFilter.Image")));
            this.tbDeleteFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbDeleteFilter.Name = "tbDeleteFilter";
            this.tbDeleteFilter.Size = new System.Drawing.Size(36, 36);
            this.tbDeleteFilter.Text = "toolStripButton1";
            this.tbDeleteFilter.ToolTipText = "Usunięcie filtrowania";
            this.tbDeleteFilter.Click += new System.EventHandler(this.MnDeleteFilterClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(40, 36);
            this.toolStripLabel1.Text = "Okres:";
            // 
            // tcmbOkres
            // 
            this.tcmbOkres.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcmbOkres.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tcmbOkres.Items.AddRange(new object[] {
                    "bieżący dzień",
                    "bieżący tydzień",
                    "bieżący miesiąc",
                    "bieżący kwartał",
                    "bieżący rok",
                    "ostatnie 7 dni",
                    "ostatnie 30 dni",
                    "dowolny miesiąc",
                    "dowolny okres"});
            this.tcmbOkres.Name = "tcmbOkres";
            this.tcmbOkres.Size = new System.Drawing.Size(121, 39);
            this.tcmbOkres.ToolTipText = "Wybierz okres";
            this.tcmbOkres.SelectedIndexChanged += new System.EventHandler(this.TcmbOkresSelectedIndexChanged);
            // 
            // lOkres
            // 
            this.lOkres.Name = "lOkres";
            this.lOkres.Size = new System.Drawing.Size(0, 36);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(58, 36);
            this.toolStripLabel2.Text = "Magazyn:";
            // 
            // tcmbMagazyn
            // 
            this.tcmbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcmbMagazyn.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tcmbMagazyn.Name = "tcmbMagazyn";
            this.tcmbMagazyn.Size = new System.Drawing.Size(150, 39);
            this.tcmbMagazyn.ToolTipText = "Wybierz magazyn";
            this.tcmbMagazyn.SelectedIndexChanged += new System.EventHandler(this.TcmbMagazynSelectedIndexChanged);
            // 
            // lMagazyn
            // 
            this.lMagazyn.Name = "lMagazyn";
            this.lMagazyn.Size = new System.Drawing.Size(0, 36);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(97, 36);
            this.toolStripLabel3.Text = "Grupa towarowa:";
            // 
            // tcmbGrupa
            // 
            this.tcmbGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcmbGrupa.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tcmbGrupa.Name = "tcmbGrupa";
            this.tcmbGrupa.Size = new System.Drawing.Size(150, 39);
            this.tcmbGrupa.ToolTipText = "Wybierz grupę towarową";
            this.tcmbGrupa.SelectedIndexChanged += new System.EventHandler(this.TcmbGrupaSelectedIndexChanged);
            // 
            // lGrupa
            // 
            this.lGrupa.Name = "lGrupa";
            this.lGrupa.Size = new System.Drawing.Size(0, 36);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(45, 36);
            this.toolStripLabel4.Text = "Rodzaj:";
            // 
            // tcmbRodzaj
            // 
            this.tcmbRodzaj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcmbRodzaj.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tcmbRodzaj.Items.AddRange(new object[] {
                    "Towary",
                    "Komplety",
                    "Towary i komplety"});
            this.tcmbRodzaj.Name = "tcmbRodzaj";
            this.tcmbRodzaj.Size = new System.Drawing.Size(130, 39);
            this.tcmbRodzaj.ToolTipText = "Wybierz grupę towarową";
            this.tcmbRodzaj.SelectedIndexChanged += new System.EventHandler(this.TcmbRodzajSelectedIndexChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 39);
            // 
            // tcmdCalculate
            // 
            this.tcmdCalculate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tcmdCalculate.Image = ((System.Drawing.Image)(resources.GetObject("tcmdCalculate.Image")));
            this.tcmdCalculate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tcmdCalculate.Name = "tcmdCalculate";
            this.tcmdCalculate.Size = new System.Drawing.Size(36, 36);
            this.tcmdCalculate.ToolTipText = "Wylicz";
            this.tcmdCalculate.Click += new System.EventHandler(this.MnCalculateClick);
            // 
            // lWait
            // 
            this.lWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lWait.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWait.Location = new System.Drawing.Point(604, 280);
            this.lWait.Name = "lWait";
            this.lWait.Size = new System.Drawing.Size(166, 33);
            this.lWait.TabIndex = 0;
            this.lWait.Text = "Proszę czekać ...";
            this.lWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lWait.Visible = false;
            // 
            // myResultGrid
            // 
            this.myResultGrid.AllowSorting = false;
            this.myResultGrid.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
            this.myResultGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myResultGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.myResultGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.myResultGrid.CaptionVisible = false;
            this.myResultGrid.DataMember = "";
            this.myResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myResultGrid.FlatMode = true;
            this.myResultGrid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.myResultGrid.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(234)))));
            this.myResultGrid.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(194)))));
            this.myResultGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.myResultGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.myResultGrid.Location = new System.Drawing.Point(0, 63);
            this.myResultGrid.Name = "myResultGrid";
            this.myResultGrid.ReadOnly = true;
            this.myResultGrid.RowHeadersVisible = false;
            this.myResultGrid.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(180)))), ((int)(((byte)(191)))));
            this.myResultGrid.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.myResultGrid.Size = new System.Drawing.Size(1284, 572);
            this.myResultGrid.TabIndex = 2;
            this.myResultGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                    this.dataGridTableStyle1});
            this.myResultGrid.TabStop = false;
            this.myResultGrid.Scroll += new System.EventHandler(this.MyResultGridScroll);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.AllowSorting = false;
            this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridTableStyle1.BackColor = System.Drawing.Color.White;
            this.dataGridTableStyle1.DataGrid = this.myResultGrid;
            this.dataGridTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(234)))));
            this.dataGridTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(194)))));
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dataGridTableStyle1.ReadOnly = true;
            this.dataGridTableStyle1.RowHeadersVisible = false;
            this.dataGridTableStyle1.RowHeaderWidth = 0;
            this.dataGridTableStyle1.SelectionBackColor = System.Drawing.Color.MediumOrchid;
            this.dataGridTableStyle1.SelectionForeColor = System.Drawing.Color.Yellow;
            // 
            // panelRazem
            // 
            this.panelRazem.Controls.Add(this.lIloscWydanWew);
            this.panelRazem.Controls.Add(this.lIloscPrzyjecWew);
            this.panelRazem.Controls.Add(this.lWartoscMagZakupow);
            this.panelRazem.Controls.Add(this.lWartoscZakupow);
            this.panelRazem.Controls.Add(this.lIloscKupiona);
            this.panelRazem.Controls.Add(this.lWartoscMagPrzyjec);
            this.panelRazem.Controls.Add(this.lWartoscPrzyjec);
            this.panelRazem.Controls.Add(this.lIloscPrzyjeta);
            this.panelRazem.Controls.Add(this.lWartoscMagWydan);
            this.panelRazem.Controls.Add(this.lWartoscWydan);
            this.panelRazem.Controls.Add(this.lIloscWydana);
            this.panelRazem.Controls.Add(this.lWartoscMagKoncowa);
            this.panelRazem.Controls.Add(this.lStanKoncowy);
            this.panelRazem.Controls.Add(this.lWartoscMagSprzedazy);
            this.panelRazem.Controls.Add(this.lWartoscSprzedazy);
            this.panelRazem.Controls.Add(this.lIloscSprzedana);
            this.panelRazem.Controls.Add(this.lWartoscMagPoczatkowa);
            this.panelRazem.Controls.Add(this.lStanPoczatkowy);
            this.panelRazem.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelRazem.Location = new System.Drawing.Point(0, 635);
            this.panelRazem.Name = "panelRazem";
            this.panelRazem.Size = new System.Drawing.Size(1284, 26);
            this.panelRazem.TabIndex = 6;
            // 
            // lIloscWydanWew
            // 
            this.lIloscWydanWew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lIloscWydanWew.Location = new System.Drawing.Point(367, 7);
            this.lIloscWydanWew.Name = "lIloscWydanWew";
            this.lIloscWydanWew.Size = new System.Drawing.Size(47, 16);
            this.lIloscWydanWew.TabIndex = 17;
            this.lIloscWydanWew.Text = "0,000";
            this.lIloscWydanWew.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lIloscPrzyjecWew
            // 
            this.lIloscPrzyjecWew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lIloscPrzyjecWew.Location = new System.Drawing.Point(148, 7);
            this.lIloscPrzyjecWew.Name = "lIloscPrzyjecWew";
            this.lIloscPrzyjecWew.Size = new System.Drawing.Size(47, 16);
            this.lIloscPrzyjecWew.TabIndex = 16;
            this.lIloscPrzyjecWew.Text = "0,000";
            this.lIloscPrzyjecWew.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lWartoscMagZakupow
            // 
            this.lWartoscMagZakupow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWartoscMagZakupow.Location = new System.Drawing.Point(1033, 7);
            this.lWartoscMagZakupow.Name = "lWartoscMagZakupow";
            this.lWartoscMagZakupow.Size = new System.Drawing.Size(47, 16);
            this.lWartoscMagZakupow.TabIndex = 15;
            this.lWartoscMagZakupow.Text = "0,00";
            this.lWartoscMagZakupow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lWartoscZakupow
            // 
            this.lWartoscZakupow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWartoscZakupow.Location = new System.Drawing.Point(969, 7);
            this.lWartoscZakupow.Name = "lWartoscZakupow";
            this.lWartoscZakupow.Size = new System.Drawing.Size(47, 16);
            this.lWartoscZakupow.TabIndex = 14;
            this.lWartoscZakupow.Text = "0,00";
            this.lWartoscZakupow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lIloscKupiona
            // 
            this.lIloscKupiona.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lIloscKupiona.Location = new System.Drawing.Point(916, 7);
            this.lIloscKupiona.Name = "lIloscKupiona";
            this.lIloscKupiona.Size = new System.Drawing.Size(47, 16);
            this.lIloscKupiona.TabIndex = 13;
            this.lIloscKupiona.Text = "0,000";
            this.lIloscKupiona.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lWartoscMagPrzyjec
            // 
            this.lWartoscMagPrzyjec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWartoscMagPrzyjec.Location = new System.Drawing.Point(254, 7);
            this.lWartoscMagPrzyjec.Name = "lWartoscMagPrzyjec";
            this.lWartoscMagPrzyjec.Size = new System.Drawing.Size(47, 16);
            this.lWartoscMagPrzyjec.TabIndex = 12;
            this.lWartoscMagPrzyjec.Text = "0,00";
            this.lWartoscMagPrzyjec.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lWartoscPrzyjec
            // 
            this.lWartoscPrzyjec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWartoscPrzyjec.Location = new System.Drawing.Point(201, 7);
            this.lWartoscPrzyjec.Name = "lWartoscPrzyjec";
            this.lWartoscPrzyjec.Size = new System.Drawing.Size(47, 16);
            this.lWartoscPrzyjec.TabIndex = 11;
            this.lWartoscPrzyjec.Text = "0,00";
            this.lWartoscPrzyjec.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lIloscPrzyjeta
            // 
            this.lIloscPrzyjeta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lIloscPrzyjeta.Location = new System.Drawing.Point(86, 7);
            this.lIloscPrzyjeta.Name = "lIloscPrzyjeta";
            this.lIloscPrzyjeta.Size = new System.Drawing.Size(47, 16);
            this.lIloscPrzyjeta.TabIndex = 10;
            this.lIloscPrzyjeta.Text = "0,000";
            this.lIloscPrzyjeta.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lWartoscMagWydan
            // 
            this.lWartoscMagWydan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWartoscMagWydan.Location = new System.Drawing.Point(462, 7);
            this.lWartoscMagWydan.Name = "lWartoscMagWydan";
            this.lWartoscMagWydan.Size = new System.Drawing.Size(47, 16);
            this.lWartoscMagWydan.TabIndex = 9;
            this.lWartoscMagWydan.Text = "0,00";
            this.lWartoscMagWydan.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lWartoscWydan
            // 
            this.lWartoscWydan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWartoscWydan.Location = new System.Drawing.Point(409, 7);
            this.lWartoscWydan.Name = "lWartoscWydan";
            this.lWartoscWydan.Size = new System.Drawing.Size(47, 16);
            this.lWartoscWydan.TabIndex = 8;
            this.lWartoscWydan.Text = "0,00";
            this.lWartoscWydan.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lIloscWydana
            // 
            this.lIloscWydana.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lIloscWydana.Location = new System.Drawing.Point(314, 7);
            this.lIloscWydana.Name = "lIloscWydana";
            this.lIloscWydana.Size = new System.Drawing.Size(47, 16);
            this.lIloscWydana.TabIndex = 7;
            this.lIloscWydana.Text = "0,000";
            this.lIloscWydana.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lWartoscMagKoncowa
            // 
            this.lWartoscMagKoncowa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWartoscMagKoncowa.Location = new System.Drawing.Point(863, 7);
            this.lWartoscMagKoncowa.Name = "lWartoscMagKoncowa";
            this.lWartoscMagKoncowa.Size = new System.Drawing.Size(47, 16);
            this.lWartoscMagKoncowa.TabIndex = 6;
            this.lWartoscMagKoncowa.Text = "0,00";
            this.lWartoscMagKoncowa.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lStanKoncowy
            // 
            this.lStanKoncowy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lStanKoncowy.Location = new System.Drawing.Point(797, 7);
            this.lStanKoncowy.Name = "lStanKoncowy";
            this.lStanKoncowy.Size = new System.Drawing.Size(47, 16);
            this.lStanKoncowy.TabIndex = 5;
            this.lStanKoncowy.Text = "0,000";
            this.lStanKoncowy.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lWartoscMagSprzedazy
            // 
            this.lWartoscMagSprzedazy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWartoscMagSprzedazy.Location = new System.Drawing.Point(743, 7);
            this.lWartoscMagSprzedazy.Name = "lWartoscMagSprzedazy";
            this.lWartoscMagSprzedazy.Size = new System.Drawing.Size(47, 16);
            this.lWartoscMagSprzedazy.TabIndex = 4;
            this.lWartoscMagSprzedazy.Text = "0,00";
            this.lWartoscMagSprzedazy.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lWartoscSprzedazy
            // 
            this.lWartoscSprzedazy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWartoscSprzedazy.Location = new System.Drawing.Point(690, 7);
            this.lWartoscSprzedazy.Name = "lWartoscSprzedazy";
            this.lWartoscSprzedazy.Size = new System.Drawing.Size(47, 16);
            this.lWartoscSprzedazy.TabIndex = 3;
            this.lWartoscSprzedazy.Text = "0,00";
            this.lWartoscSprzedazy.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lIloscSprzedana
            // 
            this.lIloscSprzedana.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lIloscSprzedana.Location = new System.Drawing.Point(637, 7);
            this.lIloscSprzedana.Name = "lIloscSprzedana";
            this.lIloscSprzedana.Size = new System.Drawing.Size(47, 16);
            this.lIloscSprzedana.TabIndex = 2;
            this.lIloscSprzedana.Text = "0,000";
            this.lIloscSprzedana.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lWartoscMagPoczatkowa
            // 
            this.lWartoscMagPoczatkowa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWartoscMagPoczatkowa.Location = new System.Drawing.Point(584, 7);
            this.lWartoscMagPoczatkowa.Name = "lWartoscMagPoczatkowa";
            this.lWartoscMagPoczatkowa.Size = new System.Drawing.Size(47, 16);
            this.lWartoscMagPoczatkowa.TabIndex = 1;
            this.lWartoscMagPoczatkowa.Text = "0,00";
            this.lWartoscMagPoczatkowa.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lStanPoczatkowy
            // 
            this.lStanPoczatkowy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lStanPoczatkowy.Location = new System.Drawing.Point(520, 7);
            this.lStanPoczatkowy.Name = "lStanPoczatkowy";
            this.lStanPoczatkowy.Size = new System.Drawing.Size(47, 16);
            this.lStanPoczatkowy.TabIndex = 0;
            this.lStanPoczatkowy.Text = "0,000";
            this.lStanPoczatkowy.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mySaveFileDialog
            // 
            this.mySaveFileDialog.DefaultExt = "xlsx";
            this.mySaveFileDialog.Filter = "Excel files|*.xlsx";
            this.mySaveFileDialog.Title = "Wskaż lokalizację pliku do eksportu";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 661);
            this.Controls.Add(this.lWait);
            this.Controls.Add(this.myResultGrid);
            this.Controls.Add(this.panelRazem);
            this.Controls.Add(this.myToolStrip);
            this.Controls.Add(this.myMainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.myMainMenu;
            this.MinimumSize = new System.Drawing.Size(900, 360);
            this.Name = "frmMain";
            this.Text = "Ruch towaru";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMainFormClosed);
            this.Load += new System.EventHandler(this.FrmMainLoad);
            this.SizeChanged += new System.EventHandler(this.FrmMainSizeChanged);
            this.myMainMenu.ResumeLayout(false);
            this.myMainMenu.PerformLayout();
            this.myToolStrip.ResumeLayout(false);
            this.myToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).EndInit();
            this.panelRazem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Filter dialog kept between uses so that its entries survive being closed and reopened.
        /// Null means no filter is active; MnDeleteFilterClick disposes it, which throws the
        /// entries away.
        /// </summary>
        private frmFilter m_Filter;
        /// <summary>
        /// Opened in FrmMainLoad and kept open for every query, including those run by the
        /// warehouse dialog that receives it; closed and disposed in FrmMainFormClosed.
        /// </summary>
        private System.Data.OleDb.OleDbConnection m_Connection;

        /// <summary>
        /// True while loading, calculating or exporting. The combo handlers ignore changes and
        /// ExportToXLSX refuses to start while it is set.
        /// </summary>
        private bool m_bProcessing;
        /// <summary>
        /// Set around SelectedIndex assignments made by code, so the combo handlers return at once
        /// instead of opening dialogs or changing the stored settings.
        /// </summary>
        private bool m_bLoadForm;
        /// <summary>
        /// Index of the last period choice that took effect; put back into the combo when a period
        /// dialog is cancelled.
        /// </summary>
        private int _dateLastSelected;
        /// <summary>
        /// Index of the last warehouse choice that took effect; put back into the combo when the
        /// warehouse dialog is cancelled.
        /// </summary>
        private int _magLastSelected;
        /// <summary>
        /// Warehouse id handed to the constructor; FrmMainLoad uses it to preselect the matching
        /// warehouse item.
        /// </summary>
        private int _magBiezacy;
        /// <summary>
        /// Period bounds, both inclusive by day in the queries. Their starting values, today to
        /// today, match combo index 0, which FrmMainLoad selects while the handler is muted, so no
        /// handler has to set them at start.
        /// </summary>
        private DateTime m_dtDateFrom = DateTime.Today;
        private DateTime m_dtDateTo = DateTime.Today;
        /// <summary>
        /// Comma-separated warehouse ids pasted into IN (...) clauses. An empty string means no
        /// restriction by warehouse. It starts as the current warehouse id.
        /// </summary>
        private string _listaMagazynow = string.Empty;
        /// <summary>
        /// Column switches loaded by p.Read(). They decide which grid columns exist, which queries
        /// PobierzDane runs, which filter terms Filtruj builds and which total labels are shown.
        /// </summary>
        private Parameters p = new Parameters();
        /// <summary>
        /// Comma-separated group ids chosen in the group dialog, used in IN (...) when the group
        /// combo is on "(wybrane)". It is emptied on every group change.
        /// </summary>
        private string m_strWybraneGrupy = string.Empty;
        /// <summary>
        /// Names of the chosen groups; the XLSX header shows them instead of the combo text.
        /// </summary>
        private string m_strWybraneGrupyNazwy = string.Empty;

        /// <summary>
        /// Builds the OLE DB connection string from the ADODB one, making sure it ends in a
        /// semicolon before the timeout and language settings are appended. Example:
        /// "Provider=P;Data Source=S" becomes "Provider=P;Data Source=S;Connection
        /// Timeout=100;Current Language=Polish;". The connection is only created here and is opened
        /// in FrmMainLoad.
        /// </summary>
        public frmMain(ADODB.Connection con, int A_IdMag)
        {
            InitializeComponent();
            string strConnection = "";
            _magBiezacy = A_IdMag;
            // Until the user picks otherwise, reports cover only the warehouse passed in.
            _listaMagazynow = _magBiezacy.ToString();
            strConnection = con.ConnectionString;
            if (!strConnection[strConnection.Length - 1].Equals(';'))
            {
                strConnection += ";";
            }
            strConnection += "Connection Timeout=100;Current Language=Polish;";
            this.m_Connection = new System.Data.OleDb.OleDbConnection(strConnection);
        }


        /// <summary>
        /// Closing raises FormClosed, where the connection and filter dialog are released and the
        /// window geometry is saved.
        /// </summary>
        void MnZakonczClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Startup sequence, all in one try block: read parameters, open the connection, check the
        /// tax number, fill the combos, set the initial selections with handlers muted, show an
        /// empty grid with its filter, format and default sort, then restore the saved window
        /// geometry. Any exception shows its message and closes the form.
        /// </summary>
        void FrmMainLoad(object sender, EventArgs e)
        {
            System.Data.OleDb.OleDbCommand cmd = null;
            Microsoft.Win32.RegistryKey rk = null;
            System.DateTime dtLastTransDate = System.DateTime.Today;
            // Cut-off date for the tax-number check further down.
            System.DateTime dtDateLimit = new System.DateTime(2021, 4, 10);
            // Lowercase hex MD5 hashes of digit-only tax numbers. A matching number skips the date
            // check below.
            string[] strNipPodst = new string[] {"e11170b8cbd2d74102651cb967fa28e5"
                                                ,"991b652fdd21548d559acff765523c56"
                                                ,"72a1672e7bddb00ae779a61aa9b6a0c0"
                                                ,"85d1cc8e9f78a75a4b2319aea8a66f49"
                                                ,"75a93a0365ae7564b1c8202764582a9e"
                                                ,"64437566b0baf4496b985e6d4645f6f1"
                                                ,"440b7f9b44fcead47925916281b96c11"
                                                ,"b27afba0addd8fe503949e163a426dc4"
                                                ,"a7d8076ae2e545844865bea25af28bff"
                                                ,"f753f16eeadb99fab1a884a7c2e0822f"
                                                ,"a02457e04ae4d1946777b64e7dcd8f1b"
                                                };
            string strNIP = "";
            string strPodmiotNIP = "";
            string strSql = "";
            object resultEx = null;
            int resultIndex = 0;

            try
            {
                p.Read();
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.m_Connection.Open();

                using (cmd = new System.Data.OleDb.OleDbCommand())
                {
                    cmd.Connection = this.m_Connection;
                    // The stored tax number is read from adr__Ewid; an empty or DBNull result
                    // leaves strNIP empty.
                    strSql = "SELECT adr_NIP FROM adr__Ewid";
                    strSql += " WHERE (adr_TypAdresu = 8)";
                    strSql += " AND (adr_IdObiektu = 1)";
                    cmd.CommandText = strSql;
                    resultEx = cmd.ExecuteScalar();
                    if (!System.Convert.IsDBNull(resultEx) && resultEx.ToString().Length > 0)
                    {
                        strNIP = resultEx.ToString();
                    }

                    // dtLastTransDate ends up as the latest of today, the newest document issue
                    // date and the newest nz__Finanse date. An empty table leaves its date at
                    // today, so it can't raise the result.
                    System.DateTime dt1 = System.DateTime.Today;
                    System.DateTime dt2 = System.DateTime.Today;

                    strSql = "SELECT MAX(dok_DataWyst) FROM dok__Dokument";
                    cmd.CommandText = strSql;
                    resultEx = cmd.ExecuteScalar();
                    if (!System.Convert.IsDBNull(resultEx) && resultEx.ToString().Length > 0)
                    {
                        dt1 = (System.DateTime)resultEx;
                    }

                    strSql = "SELECT MAX(nzf_Data) FROM nz__Finanse";
                    cmd.CommandText = strSql;
                    resultEx = cmd.ExecuteScalar();
                    if (!System.Convert.IsDBNull(resultEx) && resultEx.ToString().Length > 0)
                    {
                        dt2 = (System.DateTime)resultEx;
                    }
                    if (System.DateTime.Compare(dt1, dtLastTransDate) > 0)
                    {
                        dtLastTransDate = dt1;
                    }
                    if (System.DateTime.Compare(dt2, dtLastTransDate) > 0)
                    {
                        dtLastTransDate = dt2;
                    }
                }

                // Only digits are kept, so "12-345" and "12345" give the same hash.
                for (int iCh = 0; iCh < strNIP.Length; iCh++)
                {
                    if (char.IsDigit(strNIP, iCh))
                    {
                        strPodmiotNIP += strNIP[iCh].ToString();
                    }
                }
                // An empty digit string is not hashed and is compared as it is.
                if (strPodmiotNIP.Length > 0)
                {
                    strPodmiotNIP = MD5(strPodmiotNIP);
                }
                // The form stops only when the hash is not in the list and either today or the
                // latest transaction date falls after dtDateLimit. A listed number passes whatever
                // the dates.
                if (System.Array.FindIndex<string>(strNipPodst, delegate (string A_strNIP) { return A_strNIP == strPodmiotNIP; }) == -1)
                {
                    if (System.DateTime.Today.CompareTo(dtDateLimit) > 0 || dtLastTransDate.CompareTo(dtDateLimit) > 0)
                    {
                        MessageBox.Show((IWin32Window)this, "Zestawienie nie jest przeznaczone do pracy z podmiotem o numerze NIP " + strNIP + ".", "Niepoprawny numer NIP", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.Close();
                        return;
                    }
                }

                // From here the processing flag keeps the combo handlers quiet and the wait label
                // is shown; Refresh paints it before the queries start.
                m_bProcessing = true;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                lWait.Visible = true;
                this.Refresh();

                using (cmd = new System.Data.OleDb.OleDbCommand("", m_Connection))
                {
                    /////////////////////////////////////// Magazyn
                    strSql = "SELECT mag_Symbol, mag_Nazwa, mag_Id FROM sl_Magazyn";
                    strSql += " ORDER BY mag_Symbol";
                    cmd.CommandText = strSql;
                    System.Data.OleDb.OleDbDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // Each item shows "symbol - name" and carries the warehouse id as an int;
                        // the handlers compare that value as a string.
                        tcmbMagazyn.Items.Add(new ComboItem(string.Format("{0} - {1}", dr.GetString(0), dr.GetString(1)), dr.GetInt32(2)));
                    }
                    // The reader is closed before the command is reused for the next query on the
                    // same connection.
                    dr.Close();

                    // Two extra items end the list: value 0 opens the multi-warehouse dialog, and
                    // value "" means no warehouse restriction. TcmbMagazynSelectedIndexChanged
                    // counts on exactly these two extras when it checks whether every warehouse
                    // was picked.
                    tcmbMagazyn.Items.Add(new ComboItem("(wybrany magazyn)", 0));
                    tcmbMagazyn.Items.Add(new ComboItem("(nieokreślony)", ""));

                    /////////////////////////////////////// Grupa
                    strSql = "SELECT grt_Nazwa, grt_Id FROM sl_GrupaTw ORDER BY grt_Nazwa";
                    cmd.CommandText = strSql;
                    dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        tcmbGrupa.Items.Add(new ComboItem(dr.GetString(0), dr.GetInt32(1)));
                    }
                    dr.Close();

                    // Extra group items: 0 limits to products with no group (ISNULL(tw_IdGrupa, 0)
                    // = 0), -2 opens the group dialog, and -1 adds no group condition in
                    // PobierzDane.
                    tcmbGrupa.Items.Add(new ComboItem("(brak)", 0));
                    tcmbGrupa.Items.Add(new ComboItem("(wybrane)", -2));
                    tcmbGrupa.Items.Add(new ComboItem("(dowolna)", -1));
                }

                // With m_bLoadForm set, these assignments skip the handlers: the period stays
                // today to today, the group is "(dowolna)", the last item, and the kind is index
                // 0, "Towary".
                m_bLoadForm = true;
                tcmbOkres.SelectedIndex = 0;
                tcmbGrupa.SelectedIndex = tcmbGrupa.Items.Count - 1;
                tcmbRodzaj.SelectedIndex = 0;
                // Selects the warehouse whose id equals the one passed in. If none matches, the
                // combo keeps no selection and _magLastSelected stays 0.
                for (int iCh = 0; iCh < tcmbMagazyn.Items.Count; iCh++)
                {
                    if (((ComboItem)tcmbMagazyn.Items[iCh]).Value.ToString() == _magBiezacy.ToString())
                    {
                        tcmbMagazyn.SelectedIndex = _magLastSelected = iCh;
                        break;
                    }
                }
                m_bLoadForm = false;
                // The period label is set by hand, since the muted period handler did not run.
                SetLabelValue();

                tcmdCalculate.Enabled = mnCalculate.Enabled = true;

                // The grid starts empty: GetStructure gives the columns without rows, so the
                // filter, totals and formatting have a view to work on before the first Calculate.
                myResultGrid.DataSource = GetStructure();
                Filtruj();
                FormatujSiatke(myResultGrid);

                this.ActiveControl = myResultGrid;
                myResultGrid.Focus();
                // Subscribed before the first SortList so that the menu follows later sorts.
                // SortList on the first "Uporządkuj wg" item sorts by "Symbol towaru".
                myResultGrid.SortChanged += new EventHandler(SortChanged);
                SortList(mnUporzadkuj.DropDownItems[0], null);

                m_bProcessing = false;
                this.Cursor = System.Windows.Forms.Cursors.Default;
                lWait.Visible = false;
                this.Refresh();
                // Called directly to centre lWait and place the total labels now that the columns
                // exist.
                this.FrmMainSizeChanged(null, null);

                //Restore user defined geometry
                rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ControlTools.AppRegistryPath);
                // "State" holds the int written by WriteToRegistry; when it is absent, the Normal
                // default is used and the saved size and position are applied.
                resultEx = rk.GetValue("State", FormWindowState.Normal);
                if ((System.Windows.Forms.FormWindowState)resultEx == FormWindowState.Maximized)
                {
                    this.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    // Missing values default to a position centred on the primary screen for the
                    // form's current size, and to 1300 by 700. Values that don't parse as int are
                    // skipped. Example: a 1300-wide form on a 1920-wide screen gets X = 310.
                    resultEx = rk.GetValue("X", ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - this.Width) / 2));
                    if (int.TryParse(resultEx.ToString(), out resultIndex)) this.Left = resultIndex;
                    resultEx = rk.GetValue("Y", ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - this.Height) / 2));
                    if (int.TryParse(resultEx.ToString(), out resultIndex)) this.Top = resultIndex;
                    resultEx = rk.GetValue("Width", 1300);
                    if (int.TryParse(resultEx.ToString(), out resultIndex)) this.Width = resultIndex;
                    resultEx = rk.GetValue("Height", 700);
                    if (int.TryParse(resultEx.ToString(), out resultIndex)) this.Height = resultIndex;
                }
                rk.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Wystąpił błąd.\n" + ex.Message, "Błąd krytyczny", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Close();
                return;
            }
        }
        
        /// <summary>
        /// Centres the wait label over the grid, then moves the total labels. Example: grid top 63,
        /// height 572 and label height 33 give a top of 63 + (572 - 33) / 2 = 332 with integer
        /// division; grid width 1284 and label width 166 give a left of 559.
        /// </summary>
        private void FrmMainSizeChanged(object sender, EventArgs e)
        {
            //Display the "Wait" label in the middle of the output area
            lWait.Top = myResultGrid.Top + (myResultGrid.Height - lWait.Height) / 2;
            lWait.Left = myResultGrid.Left + (myResultGrid.Width - lWait.Width) / 2;
            SetControlPositionAndWidth(null, null);
        }

        /// <summary>
        /// Releases the connection and the kept filter dialog, then saves the window geometry and
        /// row height to the registry.
        /// </summary>
        void FrmMainFormClosed(object sender, FormClosedEventArgs e)
        {
            //Close and Dispose SQL
            if (m_Connection != null)
            {
                // The connection may be closed if loading failed before Open, so it is closed only
                // when open and disposed in either case.
                if (m_Connection.State == System.Data.ConnectionState.Open)
                {
                    m_Connection.Close();
                }
                m_Connection.Dispose();
            }

            if (m_Filter != null)
            {
                m_Filter.Close();
                m_Filter.Dispose();
                m_Filter = null;
            }
            WriteToRegistry();
        }

        /// <summary>
        /// Switches the check marks on both menu and toolbar to "no filter", drops the filter
        /// dialog so its entries are lost, and runs Filtruj again. With m_Filter null that keeps
        /// every row and recomputes the totals.
        /// </summary>
        void MnDeleteFilterClick(object sender, EventArgs e)
        {
            mnFilter.Checked = false;
            mnDeleteFilter.Checked = true;
            tbFilter.Checked = false;
            tbDeleteFilter.Checked = true;
            if (m_Filter != null)
            {
                m_Filter.Close();
                m_Filter.Dispose();
                m_Filter = null;
            }
            Filtruj();
        }

        /// <summary>
        /// Marks the filter as on and reuses the same dialog so earlier entries reappear. The grid
        /// is filtered again only when the dialog returns OK.
        /// </summary>
        void MnFilterClick(object sender, EventArgs e)
        {
            mnFilter.Checked = true;
            mnDeleteFilter.Checked = false;
            tbFilter.Checked = true;
            tbDeleteFilter.Checked = false;
            if (m_Filter == null)
            {
                m_Filter = new frmFilter();
            }
            this.m_Filter.ShowDialog(this);
            if (m_Filter.DialogResult == DialogResult.OK)
            {
                Filtruj();
            }
        }

        /// <summary>
        /// Turns the period choice into m_dtDateFrom and m_dtDateTo. When the choice takes effect,
        /// it stores the index, updates the period label and enables Calculate; the data are not
        /// reloaded until Calculate runs.
        /// </summary>
        void TcmbOkresSelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bLoadForm) { return; }
            if (m_bProcessing) { return; }

            int index = this.tcmbOkres.ComboBox.SelectedIndex;
            switch (index)
            {
                case 0:
                    {
                        m_dtDateFrom = System.DateTime.Today;
                        m_dtDateTo = System.DateTime.Today;
                        break;
                    }
                case 1:
                    {
                        // The week runs from Sunday, because DayOfWeek counts Sunday as 0, to
                        // Saturday. Example: on a Wednesday (3) the range is 3 days back to 3 days
                        // ahead.
                        m_dtDateFrom = System.DateTime.Today.AddDays(-1 * (int)System.DateTime.Today.DayOfWeek);
                        m_dtDateTo = System.DateTime.Today.AddDays(6 - (int)System.DateTime.Today.DayOfWeek);
                        break;
                    }
                case 2:
                    {
                        // Example: on the 17th of a 30-day month, AddDays(-17 + 1) gives the 1st
                        // and AddDays(30 - 17) gives the 30th.
                        m_dtDateFrom = System.DateTime.Today.AddDays(-1 * System.DateTime.Today.Day + 1);
                        m_dtDateTo = System.DateTime.Today.AddDays(System.DateTime.DaysInMonth(System.DateTime.Today.Year, System.DateTime.Today.Month) - System.DateTime.Today.Day);
                        break;
                    }
                case 3:
                    {
                        // The quarter comes from the month number. Example: month 5 gives the
                        // first day of month 4 to the last day of month 6.
                        switch (System.DateTime.Today.Month)
                        {
                            //Q1
                            case 1:
                            case 2:
                            case 3:
                                {
                                    m_dtDateFrom = new System.DateTime(System.DateTime.Today.Year, 1, 1);
                                    m_dtDateTo = new System.DateTime(System.DateTime.Today.Year, 3, 31);
                                    break;
                                }
                            //Q2
                            case 4:
                            case 5:
                            case 6:
                                {
                                    m_dtDateFrom = new System.DateTime(System.DateTime.Today.Year, 4, 1);
                                    m_dtDateTo = new System.DateTime(System.DateTime.Today.Year, 6, 30);
                                    break;
                                }
                            //Q3
                            case 7:
                            case 8:
                            case 9:
                                {
                                    m_dtDateFrom = new System.DateTime(System.DateTime.Today.Year, 7, 1);
                                    m_dtDateTo = new System.DateTime(System.DateTime.Today.Year, 9, 30);
                                    break;
                                }
                            //Q4
                            case 10:
                            case 11:
                            case 12:
                                {
                                    m_dtDateFrom = new System.DateTime(System.DateTime.Today.Year, 10, 1);
                                    m_dtDateTo = new System.DateTime(System.DateTime.Today.Year, 12, 31);
                                    break;
                                }
                        }
                        break;
                    }
                case 4:
                    {
                        // The whole calendar year of today.
                        m_dtDateFrom = new System.DateTime(System.DateTime.Today.Year, 1, 1);
                        m_dtDateTo = new System.DateTime(System.DateTime.Today.Year, 12, 31);
                        break;
                    }
                case 5:
                    {
                        // Seven days back to today with both ends included, so the range covers
                        // eight calendar days.
                        m_dtDateFrom = System.DateTime.Today.AddDays(-7);
                        m_dtDateTo = System.DateTime.Today;
                        break;
                    }
                case 6:
                    {
                        // Thirty days back to today, which covers 31 calendar days.
                        m_dtDateFrom = System.DateTime.Today.AddDays(-30);
                        m_dtDateTo = System.DateTime.Today;
                        break;
                    }
                case 7:
                    {
                        // frmOkres gets true for "dowolny miesiąc" (index 7) and false for
                        // "dowolny okres" (index 8), plus the current bounds. OK takes its dates.
                        using (frmOkres f = new frmOkres(true, this.m_dtDateFrom, this.m_dtDateTo))
                        {
                            if (f.ShowDialog(this) == DialogResult.OK)
                            {
                                m_dtDateFrom = f.GetDateFrom();
                                m_dtDateTo = f.GetDateTo();
                            }
                            else
                            {
                                // Cancel puts the previous choice back with m_bLoadForm set, so
                                // this handler returns at once instead of reopening the dialog.
                                // The period stays as it was and Calculate is not enabled.
                                m_bLoadForm = true;
                                this.tcmbOkres.ComboBox.SelectedIndex = _dateLastSelected;
                                m_bLoadForm = false;
                                return;
                            }
                        }
                        break;
                    }
                case 8:
                    {
                        using (frmOkres f = new frmOkres(false, this.m_dtDateFrom, this.m_dtDateTo))
                        {
                            if (f.ShowDialog(this) == DialogResult.OK)
                            {
                                m_dtDateFrom = f.GetDateFrom();
                                m_dtDateTo = f.GetDateTo();
                            }
                            else
                            {
                                m_bLoadForm = true;
                                this.tcmbOkres.ComboBox.SelectedIndex = _dateLastSelected;
                                m_bLoadForm = false;
                                return;
                            }
                        }
                        break;
                    }
            }
            // Only a choice that took effect is remembered for later restoring.
            _dateLastSelected = this.tcmbOkres.ComboBox.SelectedIndex;
            SetLabelValue();
            tcmdCalculate.Enabled = mnCalculate.Enabled = true;
        }

        /// <summary>
        /// Sets _listaMagazynow from the warehouse combo. A database warehouse gives its id and
        /// "(nieokreślony)" gives an empty list. "(wybrany magazyn)" opens frmMagazyny on the
        /// shared connection and may switch the combo to one of the other two kinds.
        /// </summary>
        void TcmbMagazynSelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bLoadForm) { return; }
            if (m_bProcessing) { return; }

            // The symbol label is cleared first, so only a multi-warehouse choice leaves text in
            // it.
            lMagazyn.Text = string.Empty;
            string listaMagazynow = ((ComboItem)tcmbMagazyn.SelectedItem).Value.ToString();
            if (listaMagazynow == "0")
            {
                using (frmMagazyny f = new frmMagazyny(this.m_Connection))
                {
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        // A one-warehouse choice is turned into selecting that warehouse's own
                        // item. The assignment raises this handler again, which stores that id, so
                        // this call just returns. An empty list also splits into one element and
                        // then matches the "(nieokreślony)" item, whose value is "".
                        int iloscMagazynow = f.ListaMagazynow.Split(new char[1] { ',' }).Length;
                        if (iloscMagazynow == 1)
                        {
                            for (int i = 0; i < tcmbMagazyn.Items.Count; i++)
                            {
                                if (((ComboItem)tcmbMagazyn.Items[i]).Value.ToString() == f.ListaMagazynow)
                                {
                                    tcmbMagazyn.SelectedIndex = i;
                                    break;
                                }
                            }
                            return;
                        }
                        // Picking every warehouse is turned into "(nieokreślony)", so the queries
                        // run without a warehouse list. The test compares counts only. Example: 5
                        // warehouses give 7 items, and a five-id list selects the item with value
                        // "".
                        if (iloscMagazynow == (tcmbMagazyn.Items.Count - 2))
                        {
                            for (int i = 0; i < tcmbMagazyn.Items.Count; i++)
                            {
                                if (string.IsNullOrEmpty(((ComboItem)tcmbMagazyn.Items[i]).Value.ToString()))
                                {
                                    tcmbMagazyn.SelectedIndex = i;
                                    break;
                                }
                            }
                            return;
                        }
                        // Any other count keeps the combo on "(wybrany magazyn)"; the label shows
                        // the chosen symbols and the id list is used in the queries.
                        this.lMagazyn.Text = f.SymboleMagazynow;
                        listaMagazynow = f.ListaMagazynow;
                    }
                    else
                    {
                        // Cancel restores the previous item with handlers muted, leaving
                        // _listaMagazynow as it was.
                        m_bLoadForm = true;
                        tcmbMagazyn.SelectedIndex = _magLastSelected;
                        m_bLoadForm = false;
                        return;
                    }
                }
            }
            // Reached for a direct choice or for a multi-warehouse list; Calculate is enabled so
            // the new list is used.
            _listaMagazynow = listaMagazynow;
            _magLastSelected = tcmbMagazyn.SelectedIndex;
            tcmdCalculate.Enabled = mnCalculate.Enabled = true;
        }

        /// <summary>
        /// Clears any earlier multi-group choice on every change. For "(wybrane)" it opens frmGrupy
        /// and shows the count of chosen groups with the Polish plural: 1 gives "1 grupa", 2 to 4
        /// give "grupy", and anything else, including 0 and 5, gives "grup". A cancelled dialog
        /// leaves the combo on "(wybrane)" with "0 grup" and an empty id list.
        /// </summary>
        void TcmbGrupaSelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bLoadForm) { return; }
            if (m_bProcessing) { return; }

            int grupaId = 0;
            m_strWybraneGrupy = string.Empty;
            m_strWybraneGrupyNazwy = string.Empty;
            lGrupa.Text = "";
            // Values 0, -2 and -1 come from the extra items added at load; the other values are
            // group ids from sl_GrupaTw.
            int.TryParse(((ComboItem)tcmbGrupa.Items[tcmbGrupa.SelectedIndex]).Value.ToString(), out grupaId);
            if (grupaId == -2)
            {
                // From here grupaId is reused as the number of chosen groups, which stays 0 unless
                // the dialog returns OK.
                grupaId = 0;
                using (frmGrupy f = new frmGrupy(m_Connection.ConnectionString, false))
                {
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        m_strWybraneGrupy = f.Wybrane;
                        m_strWybraneGrupyNazwy = f.WybraneNazwy;
                        grupaId = f.IloscWybranych;
                    }
                }
                lGrupa.Text = grupaId.ToString();
                switch (grupaId)
                {
                    case 1:
                        lGrupa.Text += " grupa";
                        break;
                    case 2:
                    case 3:
                    case 4:
                        lGrupa.Text += " grupy";
                        break;
                    default:
                        lGrupa.Text += " grup";
                        break;
                }
            }
            tcmdCalculate.Enabled = mnCalculate.Enabled = true;
        }

        /// <summary>
        /// PobierzDane reads the product kind from the combo index, so only Calculate needs
        /// enabling.
        /// </summary>
        void TcmbRodzajSelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bLoadForm) { return; }
            if (m_bProcessing) { return; }

            tcmdCalculate.Enabled = mnCalculate.Enabled = true;
        }

        /// <summary>
        /// Copies the filtered, sorted rows as tab-separated text with a header line. Columns
        /// switched off in the parameters and the two id columns are left out. The rest appear in
        /// data-table order, as GetStructure created them, not in grid order.
        /// </summary>
        void MnKopiujClick(object sender, EventArgs e)
        {
            System.Collections.Generic.List<string> lstHide = new System.Collections.Generic.List<string>();

            if (!p.ColNazwaTowaru) { lstHide.Add("w_Nazwa"); }
            if (!p.ColGrupaTowarow) { lstHide.Add("w_Grupa"); }
            if (!p.ColStanPoczatkowy) { lstHide.Add("w_StanPoczatkowy"); }
            if (!p.ColWartoscMagPoczatkowa) { lstHide.Add("w_WartoscMagPoczatkowa"); }
            if (!p.ColIloscPrzyjeta) { lstHide.Add("w_IloscPrzyjeta"); }
            if (!p.ColWartoscPrzyjec) { lstHide.Add("w_WartoscPrzyjec"); }
            if (!p.ColWartoscMagPrzyjec) { lstHide.Add("w_WartoscMagPrzyjec"); }
            if (!p.ColIloscKupiona) { lstHide.Add("w_IloscKupiona"); }
            if (!p.ColWartoscZakupow) { lstHide.Add("w_WartoscZakupow"); }
            if (!p.ColWartoscMagZakupow) { lstHide.Add("w_WartoscMagZakupow"); }
            if (!p.ColIloscWydana) { lstHide.Add("w_IloscWydana"); }
            if (!p.ColWartoscWydan) { lstHide.Add("w_WartoscWydan"); }
            if (!p.ColWartoscMagWydan) { lstHide.Add("w_WartoscMagWydan"); }
            if (!p.ColIloscSprzedana) { lstHide.Add("w_IloscSprzedana"); }
            if (!p.ColWartoscSprzedazy) { lstHide.Add("w_WartoscSprzedazy"); }
            if (!p.ColWartoscMagSprzedazy) { lstHide.Add("w_WartoscMagSprzedazy"); }
            if (!p.ColStanKoncowy) { lstHide.Add("w_StanKoncowy"); }
            if (!p.ColWartoscMagKoncowa) { lstHide.Add("w_WartoscMagKoncowa"); }
            if (!p.ColIloscPrzyjecWew) { lstHide.Add("w_IloscPrzyjecWew"); }
            if (!p.ColIloscWydanWew) { lstHide.Add("w_IloscWydanWew"); }
            // The id columns are always excluded, whatever the parameters say.
            lstHide.Add("w_Id");
            lstHide.Add("w_IdGrupy");
            // The second argument, true, keeps the text on the clipboard after the application
            // exits.
            System.Windows.Forms.Clipboard.SetDataObject(TableToString(myResultGrid, lstHide.ToArray()), true);
        }

        /// <summary>
        /// Fetches fresh data for the current settings, then applies the active filter and the
        /// grid's current sort again. Calculate is then disabled until a setting changes.
        /// </summary>
        void MnCalculateClick(object sender, EventArgs e)
        {
            // The processing flag and wait label go up first and Refresh paints them, because the
            // queries block the UI thread apart from the DoEvents calls in PobierzDane.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            m_bProcessing = true;
            lWait.Visible = true;
            this.Refresh();

            // A new view replaces the old one. Filtruj applies the current filter and totals to
            // it, and MakeSort sorts by the grid's kept column and direction.
            myResultGrid.DataSource = PobierzDane();
            Filtruj();
            myResultGrid.MakeSort();

            m_bProcessing = false;
            lWait.Visible = false;
            this.Refresh();
            this.Cursor = System.Windows.Forms.Cursors.Default;

            tcmdCalculate.Enabled = mnCalculate.Enabled = false;
        }

        /// <summary>
        /// Horizontal scrolling shifts the columns, so the total labels are placed again;
        /// GetColumnPosition subtracts the scroll value.
        /// </summary>
        void MyResultGridScroll(object sender, EventArgs e)
        {
            SetControlPositionAndWidth(null, null);
        }

        /// <summary>
        /// After OK the parameters are read again and the grid is rebuilt empty with the new column
        /// set. The old results are dropped, and Calculate is enabled to load data for the new set,
        /// since PobierzDane runs only the queries the current switches need.
        /// </summary>
        void MnParametersClick(object sender, EventArgs e)
        {
            using (frmParameters f = new frmParameters())
            {
                if (f.ShowDialog(this) == DialogResult.OK)
                {
                    p.Read();
                    myResultGrid.DataSource = GetStructure();
                    Filtruj();
                    FormatujSiatke(myResultGrid);
                    this.SetControlPositionAndWidth(null, null);
                    tcmdCalculate.Enabled = mnCalculate.Enabled = true;
                }
            }
        }

        void MnExportXLSXClick(object sender, EventArgs e)
        {
            ExportToXLSX();
        }

        /* Methods */
        /// <summary>
        /// Zapisuje ustawienia użytkownika do rejestru.
        /// </summary>
        private void WriteToRegistry()
        {
            Microsoft.Win32.RegistryKey rk = null;
            string mainKey = ControlTools.AppRegistryPath;

            // Geometry is not saved while minimized, so the last normal or maximized state
            // survives. When maximized only State is written, which keeps the last unmaximized
            // position and size for the next start.
            if (WindowState != FormWindowState.Minimized)
            {
                rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(mainKey, true);
                if (rk == null)
                {
                    rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(mainKey);
                }

                if (rk != null)
                {
                    // Stored as an int; FrmMainLoad compares it with FormWindowState.Maximized.
                    rk.SetValue("State", (int)WindowState);
                    //Save unmaximized position and size
                    if (WindowState == FormWindowState.Normal)
                    {
                        rk.SetValue("X", this.Left);
                        rk.SetValue("Y", this.Top);
                        rk.SetValue("Width", this.Width);
                        rk.SetValue("Height", this.Height);
                    }
                    rk.Close();
                }
            }

            // Row height is saved in every window state. The key is opened again because the block
            // above may have been skipped.
            rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(mainKey, true);
            if (rk == null)
            {
                rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(mainKey);
            }
            if (rk != null)
            {
                rk.SetValue("RowHeight", this.myResultGrid.RowHeight);
                rk.Close();
            }
        }

        /// <summary>
        /// Zwraca obszar kolumny podanej jako parametr.
        /// </summary>
        /// <param name="name">Nazwa kolumny.</param>
        /// <returns>Obszar kolumny.</returns>
        private System.Drawing.Rectangle GetColumnBounds(string name)
        {
            // The left edge is the sum of the widths of the columns before the named one; y and
            // height are 0. Example: widths 20, 100 and 100 with the name in third place give x
            // 120 and width 100. A name that isn't found gives x equal to the total width and
            // width 0.
            int x = 0;
            int w = 0;
            foreach (DataGridColumnStyle col in myResultGrid.TableStyles[0].GridColumnStyles)
            {
                if (col.MappingName == name)
                {
                    w = col.Width;
                    break;
                }
                x += col.Width;
            }
            return new System.Drawing.Rectangle(x, 0, w, 0);
        }

        /// <summary>
        /// Sortuje listę dokumentów według menu (startuje z eventem)
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="arg">EventArgs</param>
        private void SortList(object sender, EventArgs arg)
        {
            // The direction items change only the direction, and every other item picks a column;
            // both paths end in MakeSort.
            if (sender.Equals(mnRosnaco))
            {
                mnRosnaco.Checked = true;
                mnMalejaco.Checked = false;
                myResultGrid.SortAscent = true;
            }
            else if (sender.Equals(mnMalejaco))
            {
                mnRosnaco.Checked = false;
                mnMalejaco.Checked = true;
                myResultGrid.SortAscent = false;
            }
            else
            {
                // index counts only columns with a header, starting at 1. The arrow column has
                // header "" and is skipped, so with the layout from FormatujSiatke, index equals
                // the column's position in GridColumnStyles. Example: with Nazwa hidden, "Grupa
                // towarów" is at position 2 and gets index 2.
                int i = 0;
                int index = 0;
                // The caption must equal a header text exactly, or index stays 0.
                string caption = NaglowekPozycji((ToolStripMenuItem)sender);
                foreach (DataGridColumnStyle col in myResultGrid.TableStyles[0].GridColumnStyles)
                {
                    if (col.HeaderText.Length == 0) { continue; }
                    i = i + 1;
                    if (col.HeaderText == caption)
                    {
                        ((ToolStripMenuItem)sender).Checked = true;
                        index = i;
                    }
                }

                // Other column items are not unchecked here; only the chosen item gets its mark.
                myResultGrid.SortedColumn = index;
            }
            myResultGrid.MakeSort();
        }

        /// <summary>
        /// The header text a Uporządkuj wg item stands for: its caption without the first three
        /// characters, which hold the accelerator prefix. Example: "&1 Symbol towaru" gives
        /// "Symbol towaru", and "1&0 Wartość mag. końcowa" gives "Wartość mag. końcowa".
        /// </summary>
        private static string NaglowekPozycji(ToolStripItem A_Pozycja)
        {
            return A_Pozycja.Text.Substring(3, A_Pozycja.Text.Length - 3).Trim();
        }

        /// <summary>
        /// Mirrors the grid's sort state back into the menu. Only the item whose caption, read by
        /// NaglowekPozycji, equals the header of the sorted column is checked.
        /// </summary>
        private void SortChanged(object sender, EventArgs arg)
        {
            // SortedColumn indexes GridColumnStyles directly. Index 0 is the arrow column with
            // header "", which matches no menu item, so every column item is then unchecked.
            string header = myResultGrid.TableStyles[0].GridColumnStyles[myResultGrid.SortedColumn].HeaderText;
            for (int i = 0; i < mnUporzadkuj.DropDownItems.Count; i++)
            {
                if (NaglowekPozycji(mnUporzadkuj.DropDownItems[i]) == header)
                    ((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked = true;
                else
                    ((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked = false;
            }

            // The direction items always end with exactly one of the two checked.
            if (myResultGrid.SortAscent)
            {
                mnRosnaco.Checked = true;
                mnMalejaco.Checked = false;
            }
            else
            {
                mnRosnaco.Checked = false;
                mnMalejaco.Checked = true;
            }
        }

        /// <summary>
        /// Creates an empty view over a new table named "tabela", the name FormatujSiatke uses as
        /// the table style's MappingName. The column order is fixed: PobierzDane fills rows by
        /// position (0 symbol through 18 final stock value, 19 product id, 20 group id, 21 and 22
        /// internal quantities), so adding or moving a column means changing both methods.
        /// </summary>
        private System.Data.DataView GetStructure()
        {
            System.Data.DataView dataView = new System.Data.DataView();
            dataView.Table = new System.Data.DataTable("tabela");
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_Symbol", System.Type.GetType("System.String")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_Nazwa", System.Type.GetType("System.String")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_Grupa", System.Type.GetType("System.String")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_StanPoczatkowy", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_WartoscMagPoczatkowa", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_IloscPrzyjeta", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_WartoscPrzyjec", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_WartoscMagPrzyjec", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_IloscKupiona", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_WartoscZakupow", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_WartoscMagZakupow", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_IloscWydana", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_WartoscWydan", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_WartoscMagWydan", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_IloscSprzedana", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_WartoscSprzedazy", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_WartoscMagSprzedazy", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_StanKoncowy", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_WartoscMagKoncowa", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_Id", System.Type.GetType("System.Int32")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_IdGrupy", System.Type.GetType("System.Int32")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_IloscPrzyjecWew", System.Type.GetType("System.Decimal")));
            dataView.Table.Columns.Add(new System.Data.DataColumn("w_IloscWydanWew", System.Type.GetType("System.Decimal")));
            return dataView;
        }

        /// <summary>
        /// Builds one row per product that matches the group and kind choices, then looks up each
        /// product in up to six result sets by product id. A result query runs only when some
        /// switched-on column needs it, and a skipped one leaves zeros. The queries run on the UI
        /// thread, with DoEvents between them so the window keeps handling messages.
        /// </summary>
        private System.Data.DataView PobierzDane()
        {
            System.Data.DataView dataView = GetStructure();
            int grupaId = 0;
            // grupaId is a group id, 0 for no group, -1 for any group, or -2 for the dialog's
            // list.
            int.TryParse(((ComboItem)tcmbGrupa.SelectedItem).Value.ToString(), out grupaId);
            // "0 grup" (the group dialog cancelled or nothing checked) picks no product: NULL in the
            // IN list matches no id.
            string wybraneGrupy = (m_strWybraneGrupy.Length > 0 ? m_strWybraneGrupy : "NULL");

            // The LEFT JOIN keeps products without a group; their group name becomes "" and their
            // group id 0.
            string sqlCommand = "SELECT tw_Symbol, tw_Nazwa, ISNULL(grt_Nazwa, '') AS grt_Nazwa, tw_Id, ";
            sqlCommand += "ISNULL(tw_IdGrupa, 0) AS tw_IdGrupa FROM tw__Towar LEFT JOIN sl_GrupaTw ON tw__Towar.tw_IdGrupa = sl_GrupaTw.grt_Id";
            sqlCommand += " WHERE tw_Id > 0";
            // -1 adds no group condition.
            if (grupaId > -1)
            {
                sqlCommand += string.Format(" AND ISNULL(tw_IdGrupa, 0) = {0}", grupaId);
            }
            else if (grupaId == -2)
            {
                sqlCommand += string.Format(" AND tw_IdGrupa IN ({0})", wybraneGrupy);
            }
            // Index 0 ("Towary") keeps tw_Rodzaj 1, index 1 ("Komplety") keeps 8, and index 2
            // keeps both. The same clause is repeated in each later query.
            switch (tcmbRodzaj.SelectedIndex)
            {
                case 0:
                {
                    sqlCommand += " AND (tw_Rodzaj = 1)";
                    break;
                }
                case 1:
                {
                    sqlCommand += " AND (tw_Rodzaj = 8)";
                    break;
                }
                case 2:
                {
                    sqlCommand += " AND (tw_Rodzaj IN (1,8))";
                    break;
                }
            }

            System.Data.DataView dvTowary = ControlTools.GetDataView(m_Connection, sqlCommand);
            System.Windows.Forms.Application.DoEvents();

            System.Data.DataView dvStanPoczatkowy = null;
            System.Data.DataView dvStanKoncowy = null;
            System.Data.DataView dvSprzedaz = null;
            System.Data.DataView dvZakupy = null;
            System.Data.DataView dvPrzyjecia = null;
            System.Data.DataView dvWydania = null;

            // Stock query: movements in dok_magruch up to a date. Each row's quantity, and its
            // value as quantity times the dok_MagWart price, is reduced by the rows that point to
            // it through mr_DoId up to the same date. The text keeps the placeholder {0} for that
            // date until string.Format fills it below.
            sqlCommand = "SELECT P.mr_TowId, ISNULL(SUM(ISNULL(P.mr_Ilosc, 0)) - SUM(ISNULL(R.w_Ilosc, 0)), 0) AS w_Ilosc, ";
            sqlCommand += "ISNULL(SUM(ISNULL(mr_Ilosc * mw_Cena, 0)) - SUM(ISNULL(R.w_Wartosc, 0)), 0) AS w_Wartosc FROM dok_magruch AS P";
            sqlCommand += " LEFT JOIN (SELECT mr_DoId, mr_TowId, SUM(mr_Ilosc) AS w_Ilosc, SUM(mr_Ilosc * mw_Cena) AS w_Wartosc FROM dok_magruch INNER JOIN dok_MagWart ON mr_SeriaId = dok_MagWart.mw_SeriaId";
            sqlCommand += " WHERE mr_DoId IS NOT NULL AND (mr_Data <= '{0}') GROUP BY mr_DoId, mr_TowId) AS R ON P.mr_Id = R.mr_DoId AND P.mr_TowId = R.mr_TowId";
            sqlCommand += " INNER JOIN dok_MagWart ON P.mr_SeriaId = dok_MagWart.mw_SeriaId";
            // Since tcmbRodzaj has a selection after load, this join is in practice always added.
            // The tw_Rodzaj and tw_IdGrupa conditions depend on it.
            if (grupaId > -1 || grupaId == -2 || tcmbRodzaj.SelectedIndex >= 0)
            {
                sqlCommand += " INNER JOIN tw__Towar ON P.mr_TowId = tw__Towar.tw_Id";
            }
            sqlCommand += " WHERE (mr_Data <= '{0}')";
            if (grupaId > -1)
            {
                sqlCommand += string.Format(" AND (ISNULL(tw_IdGrupa, 0) = {0})", grupaId);
            }
            else if (grupaId == -2)
            {
                sqlCommand += string.Format(" AND (ISNULL(tw_IdGrupa, 0) IN ({0}))", wybraneGrupy);
            }
            // With no warehouse list, any movement that has a warehouse counts.
            if (string.IsNullOrEmpty(_listaMagazynow))
            {
                sqlCommand += " AND (mr_MagId IS NOT NULL)";
            }
            else
            {
                sqlCommand += string.Format(" AND (mr_MagId IN ({0}))", _listaMagazynow);
            }
            switch (tcmbRodzaj.SelectedIndex)
            {
                case 0:
                {
                    sqlCommand += " AND (tw_Rodzaj = 1)";
                    break;
                }
                case 1:
                {
                    sqlCommand += " AND (tw_Rodzaj = 8)";
                    break;
                }
                case 2:
                {
                    sqlCommand += " AND (tw_Rodzaj IN (1,8))";
                    break;
                }
            }
            // Grouping by product gives at most one row per product, which the lookup loop reads
            // as row 0.
            sqlCommand += " GROUP BY P.mr_TowId";
            // The same query text is run twice, once for the day before the start date and once
            // for the end date. Example: for a period from day 1 to day 30, the opening stock is
            // that of day 0's end, so the movements of day 1 fall in the period.
            if (p.ColStanPoczatkowy || p.ColWartoscMagPoczatkowa)
            {
                dvStanPoczatkowy = ControlTools.GetDataView(m_Connection, string.Format(sqlCommand, m_dtDateFrom.AddDays(-1).ToString("dd-MM-yyyy")));
                System.Windows.Forms.Application.DoEvents();
            }
            if (p.ColStanKoncowy || p.ColWartoscMagKoncowa)
            {
                dvStanKoncowy = ControlTools.GetDataView(m_Connection, string.Format(sqlCommand, m_dtDateTo.ToString("dd-MM-yyyy")));
                System.Windows.Forms.Application.DoEvents();
            }

            // Document query: dok_Pozycja lines, each multiplied by ob_Znak and summed per product
            // for warehouse quantity, net value and stock value. Each line belongs to document M,
            // and M's dok_DoDokId leads to header H, which supplies the issue date, warehouse and
            // type. The placeholder {0} stays for the type list, which the two uses below fill
            // differently.
            sqlCommand = "SELECT ob_TowId, SUM(ob_Znak * ob_IloscMag) AS w_Ilosc, SUM(ob_Znak * ob_WartNetto) AS w_Wartosc, SUM(ob_Znak * ob_WartMag) AS w_WartoscMag FROM dok_Pozycja";
            sqlCommand += " INNER JOIN dok__Dokument M ON dok_Pozycja.ob_DokMagId = M.dok_Id";
            sqlCommand += " INNER JOIN dok__Dokument H ON M.dok_DoDokId = H.dok_Id";
            if (grupaId > -1 || grupaId == -2 || tcmbRodzaj.SelectedIndex >= 0)
            {
                sqlCommand += " INNER JOIN tw__Towar ON ob_TowId = tw__Towar.tw_Id";
            }
            // Both period bounds are inclusive, so a document dated m_dtDateTo counts.
            sqlCommand += string.Format(" WHERE (H.dok_DataWyst >= '{0}') AND (H.dok_DataWyst <= '{1}')", m_dtDateFrom.ToString("dd-MM-yyyy"), m_dtDateTo.ToString("dd-MM-yyyy"));
            if (grupaId > -1)
            {
                sqlCommand += string.Format(" AND (ISNULL(tw_IdGrupa, 0) = {0})", grupaId);
            }
            else if (grupaId == -2)
            {
                sqlCommand += string.Format(" AND (ISNULL(tw_IdGrupa, 0) IN ({0}))", wybraneGrupy);
            }
            // Unlike the stock query, an empty warehouse list adds no condition here.
            if (!string.IsNullOrEmpty(_listaMagazynow))
            {
                sqlCommand += string.Format(" AND (H.dok_MagId IN ({0}))", _listaMagazynow);
            }
            sqlCommand += " AND (H.dok_Typ IN ({0}))";
            switch (tcmbRodzaj.SelectedIndex)
            {
                case 0:
                {
                    sqlCommand += " AND (tw_Rodzaj = 1)";
                    break;
                }
                case 1:
                {
                    sqlCommand += " AND (tw_Rodzaj = 8)";
                    break;
                }
                case 2:
                {
                    sqlCommand += " AND (tw_Rodzaj IN (1,8))";
                    break;
                }
            }
            sqlCommand += " GROUP BY ob_TowId";
            if (p.ColIloscSprzedana || p.ColWartoscSprzedazy || p.ColWartoscMagSprzedazy)
            {
                // The sales and purchase columns share this query text and differ only in the
                // dok_Typ list.
                dvSprzedaz = ControlTools.GetDataView(m_Connection, string.Format(sqlCommand, "2,4,6,14,21"));
                System.Windows.Forms.Application.DoEvents();
            }
            if (p.ColIloscKupiona || p.ColWartoscZakupow || p.ColWartoscMagZakupow)
            {
                dvZakupy = ControlTools.GetDataView(m_Connection, string.Format(sqlCommand, "1,3,5"));
                System.Windows.Forms.Application.DoEvents();
            }

            // Query for the receipt and issue columns: like the one above, but it filters the
            // line's own document M, keeps only documents with no dok_DoDokId, and also groups by
            // dok_Typ. So one product can give several rows, which the loop below adds up.
            sqlCommand = "SELECT ob_TowId, dok_Typ, SUM(ob_Znak * ob_IloscMag) AS w_Ilosc, SUM(ob_Znak * ob_WartNetto) AS w_Wartosc, SUM(ob_Znak * ob_WartMag) AS w_WartoscMag FROM dok_Pozycja";
            sqlCommand += " INNER JOIN dok__Dokument M ON dok_Pozycja.ob_DokMagId = M.dok_Id";
            if (grupaId > -1 || grupaId == -2 || tcmbRodzaj.SelectedIndex >= 0)
            {
                sqlCommand += " INNER JOIN tw__Towar ON ob_TowId = tw__Towar.tw_Id";
            }
            sqlCommand += string.Format(" WHERE (M.dok_DataWyst >= '{0}') AND (M.dok_DataWyst <= '{1}')", m_dtDateFrom.ToString("dd-MM-yyyy"), m_dtDateTo.ToString("dd-MM-yyyy"));
            if (grupaId > -1)
            {
                sqlCommand += string.Format(" AND (ISNULL(tw_IdGrupa, 0) = {0})", grupaId);
            }
            else if (grupaId == -2)
            {
                sqlCommand += string.Format(" AND (ISNULL(tw_IdGrupa, 0) IN ({0}))", wybraneGrupy);
            }
            if (!string.IsNullOrEmpty(_listaMagazynow))
            {
                sqlCommand += string.Format(" AND (M.dok_MagId IN ({0}))", _listaMagazynow);
            }
            sqlCommand += " AND (M.dok_DoDokId IS NULL)";
            sqlCommand += " AND (M.dok_Typ IN ({0}))";
            switch (tcmbRodzaj.SelectedIndex)
            {
                case 0:
                {
                    sqlCommand += " AND (tw_Rodzaj = 1)";
                    break;
                }
                case 1:
                {
                    sqlCommand += " AND (tw_Rodzaj = 8)";
                    break;
                }
                case 2:
                {
                    sqlCommand += " AND (tw_Rodzaj IN (1,8))";
                    break;
                }
            }
            sqlCommand += " GROUP BY ob_TowId, dok_Typ";
            if (p.ColIloscWydana || p.ColWartoscWydan || p.ColWartoscMagWydan || p.ColIloscWydanWew)
            {
                dvWydania = ControlTools.GetDataView(m_Connection, string.Format(sqlCommand, "11,13,36"));
                System.Windows.Forms.Application.DoEvents();
            }
            if (p.ColIloscPrzyjeta || p.ColWartoscPrzyjec || p.ColWartoscMagPrzyjec || p.ColIloscPrzyjecWew)
            {
                dvPrzyjecia = ControlTools.GetDataView(m_Connection, string.Format(sqlCommand, "10,12,35"));
                System.Windows.Forms.Application.DoEvents();
            }

            // Rows are added between BeginLoadData and EndLoadData, which suspend notifications
            // and index upkeep while the table fills.
            dataView.Table.Clear();
            dataView.Table.BeginLoadData();
            for (int i = 0; i < dvTowary.Count; i++)
            {
                // v follows GetStructure's column order. Every numeric slot is set to 0 before its
                // lookup, so a product absent from a result set, or a query that was skipped,
                // shows 0.
                object[] v = new object[dataView.Table.Columns.Count];
                v[0] = dvTowary[i]["tw_Symbol"];
                v[1] = dvTowary[i]["tw_Nazwa"];
                v[2] = dvTowary[i]["grt_Nazwa"];
                v[3] = 0;
                v[4] = 0;
                if (dvStanPoczatkowy != null)
                {
                    // RowFilter narrows the result view to this product; its first row holds the
                    // product's totals.
                    dvStanPoczatkowy.RowFilter = string.Format("mr_TowId = {0}", dvTowary[i]["tw_Id"]);
                    if (dvStanPoczatkowy.Count > 0)
                    {
                        v[3] = dvStanPoczatkowy[0]["w_Ilosc"];
                        v[4] = dvStanPoczatkowy[0]["w_Wartosc"];
                    }
                }
                v[5] = 0;
                v[6] = 0;
                v[7] = 0;
                v[21] = 0;
                if (dvPrzyjecia != null)
                {
                    // Receipts can arrive as one row per document type. Rows of type 12 count as
                    // internal only when that column is on; otherwise their quantity joins the
                    // ordinary one. Values always include every type. Example: type 10 with 5 and
                    // type 12 with 2 give 5 and 2 with the internal column on, and 7 and 0 with it
                    // off.
                    dvPrzyjecia.RowFilter = string.Format("ob_TowId = {0}", dvTowary[i]["tw_Id"]);
                    decimal IloscPrzyjeta = 0;
                    decimal IloscWewnetrzne = 0;
                    decimal WartoscPrzyjec = 0;
                    decimal WartoscMagPrzyjec = 0;
                    for (int iPrzyjecia = 0; iPrzyjecia < dvPrzyjecia.Count; iPrzyjecia++)
                    {
                        if (p.ColIloscPrzyjecWew && (int)dvPrzyjecia[iPrzyjecia]["dok_Typ"] == 12)
                        {
                            IloscWewnetrzne += (decimal)dvPrzyjecia[iPrzyjecia]["w_Ilosc"];
                        }
                        else
                        {
                            IloscPrzyjeta += (decimal)dvPrzyjecia[iPrzyjecia]["w_Ilosc"];
                        }
                        WartoscPrzyjec += (decimal)dvPrzyjecia[iPrzyjecia]["w_Wartosc"];
                        WartoscMagPrzyjec += (decimal)dvPrzyjecia[iPrzyjecia]["w_WartoscMag"];
                    }
                    v[5] = IloscPrzyjeta;
                    v[6] = WartoscPrzyjec;
                    v[7] = WartoscMagPrzyjec;
                    v[21] = IloscWewnetrzne;
                }
                v[8] = 0;
                v[9] = 0;
                v[10] = 0;
                if (dvZakupy != null)
                {
                    dvZakupy.RowFilter = string.Format("ob_TowId = {0}", dvTowary[i]["tw_Id"]);
                    if (dvZakupy.Count > 0)
                    {
                        v[8] = dvZakupy[0]["w_Ilosc"];
                        v[9] = dvZakupy[0]["w_Wartosc"];
                        v[10] = dvZakupy[0]["w_WartoscMag"];
                    }
                }
                v[11] = 0;
                v[12] = 0;
                v[13] = 0;
                v[22] = 0;
                if (dvWydania != null)
                {
                    // Same split for issues, with type 13 going to the internal quantity in slot
                    // 22 when that column is on.
                    dvWydania.RowFilter = string.Format("ob_TowId = {0}", dvTowary[i]["tw_Id"]);
                    decimal IloscWydana = 0;
                    decimal IloscWewnetrzne = 0;
                    decimal WartoscWydan = 0;
                    decimal WartoscMagWydan = 0;
                    for (int iWydania = 0; iWydania < dvWydania.Count; iWydania++)
                    {
                        if (p.ColIloscWydanWew && (int)dvWydania[iWydania]["dok_Typ"] == 13)
                        {
                            IloscWewnetrzne += (decimal)dvWydania[iWydania]["w_Ilosc"];
                        }
                        else
                        {
                            IloscWydana += (decimal)dvWydania[iWydania]["w_Ilosc"];
                        }
                        WartoscWydan += (decimal)dvWydania[iWydania]["w_Wartosc"];
                        WartoscMagWydan += (decimal)dvWydania[iWydania]["w_WartoscMag"];
                    }
                    v[11] = IloscWydana;
                    v[12] = WartoscWydan;
                    v[13] = WartoscMagWydan;
                    v[22] = IloscWewnetrzne;
                }
                v[14] = 0;
                v[15] = 0;
                v[16] = 0;
                if (dvSprzedaz != null)
                {
                    dvSprzedaz.RowFilter = string.Format("ob_TowId = {0}", dvTowary[i]["tw_Id"]);
                    if (dvSprzedaz.Count > 0)
                    {
                        v[14] = dvSprzedaz[0]["w_Ilosc"];
                        v[15] = dvSprzedaz[0]["w_Wartosc"];
                        v[16] = dvSprzedaz[0]["w_WartoscMag"];
                    }
                }
                v[17] = 0;
                v[18] = 0;
                if (dvStanKoncowy != null)
                {
                    dvStanKoncowy.RowFilter = string.Format("mr_TowId = {0}", dvTowary[i]["tw_Id"]);
                    if (dvStanKoncowy.Count > 0)
                    {
                        v[17] = dvStanKoncowy[0]["w_Ilosc"];
                        v[18] = dvStanKoncowy[0]["w_Wartosc"];
                    }
                }
                // Slots 19 and 20 hold the product and group ids; the copy leaves them out, and
                // the export subtotals sort by the group id.
                v[19] = dvTowary[i]["tw_Id"];
                v[20] = dvTowary[i]["tw_IdGrupa"];
                dataView.Table.Rows.Add(v);
            }
            dataView.Table.EndLoadData();
            return dataView;
        }

        /// <summary>
        /// Formatuje wyświetlane informacje.
        /// </summary>
        /// <param name="gv">Kontrolka ze wyświetlanymi danymi.</param>
        private void FormatujSiatke(Sirius.GridView gv)
        {
            // Rebuilds the only table style from scratch: an arrow column bound to w_Id, the
            // always-shown "Symbol towaru", then each optional column in fixed order when its
            // parameter is on. SetControlPositionAndWidth walks the same order to place totals, so
            // both must change together.
            gv.TableStyles.Clear();
            System.Windows.Forms.DataGridTableStyle ts = new System.Windows.Forms.DataGridTableStyle();
            System.Windows.Forms.DataGridColumnStyle cs = null;
            Microsoft.Win32.RegistryKey rk = null;

            int iWidth = 0;

            // Saved column widths live under this subkey as one value per header text; the default
            // is 100.
            gv.RegisterPrefsPath = ControlTools.AppRegistryPath + "\\ListaDokumentow";
            if ((gv.RegisterPrefsPath != null) && (gv.RegisterPrefsPath != ""))
            {
                rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(gv.RegisterPrefsPath);
            }

            // The arrow column is fixed at 20 pixels with an empty header; SortList and
            // SortChanged tell it apart from the other columns by that empty header.
            cs = new Sirius.ArrowColumn(gv);
            cs.Width = 20;
            cs.MappingName = "w_Id";
            ((Sirius.ArrowColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
            cs.HeaderText = "";
            ts.GridColumnStyles.Add(cs);

            cs = new Sirius.TextColumn(gv, gv.Font);
            cs.MappingName = "w_Symbol";
            ((Sirius.TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
            cs.HeaderText = "Symbol towaru";
            iWidth = 100;
            if (rk != null)
            {
                // A missing value yields the default. A value that doesn't parse makes TryParse
                // set iWidth to 0.
                int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
            }
            cs.Width = iWidth;
            // Each resizable column moves the total labels when its width changes.
            cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
            ts.GridColumnStyles.Add(cs);

            if (p.ColNazwaTowaru)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_Nazwa";
                ((Sirius.TextColumn)cs).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Nazwa towaru";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColGrupaTowarow)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_Grupa";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Grupa towarów";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColStanPoczatkowy)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_StanPoczatkowy";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                // Quantity columns use three decimals and value columns two, right-aligned with
                // group separators from the pattern "#,##0".
                cs.HeaderText = "Stan początkowy";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.000}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColWartoscMagPoczatkowa)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_WartoscMagPoczatkowa";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Wartość mag. początkowa";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.00}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColIloscPrzyjeta)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_IloscPrzyjeta";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Ilość przyjęta";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.000}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColIloscPrzyjecWew)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_IloscPrzyjecWew";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Ilość przyjęć wewnętrznych";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.000}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColWartoscPrzyjec)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_WartoscPrzyjec";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Wartość przyjęć";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.00}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColWartoscMagPrzyjec)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_WartoscMagPrzyjec";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Wartość mag. przyjęć";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.00}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColIloscKupiona)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_IloscKupiona";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Ilość kupiona";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.000}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColWartoscZakupow)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_WartoscZakupow";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Wartość zakupów";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.00}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColWartoscMagZakupow)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_WartoscMagZakupow";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Wartość mag. zakupów";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.00}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColIloscWydana)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_IloscWydana";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Ilość wydana";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.000}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColIloscWydanWew)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_IloscWydanWew";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Ilość wydań wewnętrznych";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.000}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColWartoscWydan)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_WartoscWydan";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Wartość wydań";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.00}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColWartoscMagWydan)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_WartoscMagWydan";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Wartość mag. wydań";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.00}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColIloscSprzedana)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_IloscSprzedana";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Ilość sprzedana";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.000}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColWartoscSprzedazy)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_WartoscSprzedazy";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Wartość sprzedaży";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.00}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColWartoscMagSprzedazy)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_WartoscMagSprzedazy";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Wartość mag. sprzedaży";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.00}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColStanKoncowy)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_StanKoncowy";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Stan końcowy";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.000}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }
            if (p.ColWartoscMagKoncowa)
            {
                cs = new Sirius.TextColumn(gv, gv.Font);
                cs.MappingName = "w_WartoscMagKoncowa";
                ((Sirius.TextColumn)(cs)).ListNumber = gv.dataView.Table.Columns.IndexOf(cs.MappingName);
                cs.HeaderText = "Wartość mag. końcowa";
                ((Sirius.TextColumn)(cs)).StringAlignment = StringAlignment.Far;
                ((Sirius.TextColumn)(cs)).StringFormat = "{0:#,##0.00}";
                iWidth = 100;
                if (rk != null)
                {
                    int.TryParse(rk.GetValue(cs.HeaderText, iWidth).ToString(), out iWidth);
                }
                cs.Width = iWidth;
                cs.WidthChanged += new EventHandler(SetControlPositionAndWidth);
                ts.GridColumnStyles.Add(cs);
            }

            // Row height comes from the registry. The default is the form font height times 1.25,
            // truncated, times the grid's RowLines. Example: a 13.5-pixel font gives (int)16.875 =
            // 16 per line.
            if (int.TryParse(rk.GetValue("RowHeight", (int)(this.Font.GetHeight() * 1.25) * gv.RowLines).ToString(), out iWidth))
            {
                gv.RowHeight = iWidth;
            }
            rk.Close();
            ts.AllowSorting = false;
            ts.AlternatingBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            ts.BackColor = System.Drawing.Color.White;
            ts.ColumnHeadersVisible = true;
            ts.DataGrid = gv;
            ts.ForeColor = gv.ForeColor;
            ts.GridLineColor = System.Drawing.Color.FromArgb(231, 231, 234);
            ts.HeaderBackColor = System.Drawing.Color.Gray;
            ts.HeaderForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // Binds the style to the table named by GetStructure, "tabela".
            ts.MappingName = gv.dataView.Table.TableName;
            ts.ReadOnly = true;
            ts.RowHeadersVisible = false;
            ts.RowHeaderWidth = 0;
            ts.SelectionBackColor = System.Drawing.Color.FromArgb(12, 7, 169);
            ts.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);

            // The finished style replaces any others, including the designer's
            // dataGridTableStyle1.
            gv.TableStyles.Clear();
            gv.TableStyles.Add(ts);
        }

        private void SetLabelValue()
        {
            // Period text "od dd-MM-yyyy do dd-MM-yyyy"; ExportToXLSX copies this label into its
            // header.
            lOkres.Text = "od ";
            lOkres.Text += m_dtDateFrom.ToString("dd-MM-yyyy");
            lOkres.Text += " do ";
            lOkres.Text += m_dtDateTo.ToString("dd-MM-yyyy");
        }

        /// <summary>
        /// Builds a DataView RowFilter expression from the filter dialog, applies it to the grid's
        /// view and then recomputes the totals. Only columns switched on in the parameters take
        /// part, except Symbol, which always can; the group column has no filter term.
        /// </summary>
        private void Filtruj()
        {
            //Filtrowanie rekordów
            string strFilter = "(w_Id <> -1000)";
            // The base term lets every condition below start with " AND "; without a dialog it is
            // the whole filter.
            double val = 0;
            if (m_Filter != null)
            {
                if (m_Filter.txtSymbol.Text.Trim().Length > 0)
                {
                    // Text terms match anywhere in the field. Single quotes are doubled so that a
                    // value such as O'Neil doesn't end the literal.
                    strFilter += " AND (w_Symbol LIKE '%" + m_Filter.txtSymbol.Text.Trim().Replace("'", "''") + "%')";
                }
                if (p.ColNazwaTowaru)
                {
                    if (m_Filter.txtNazwa.Text.Trim().Length > 0)
                    {
                        strFilter += " AND (w_Nazwa LIKE '%" + m_Filter.txtNazwa.Text.Trim().Replace("'", "''") + "%')";
                    }
                }
                if (p.ColStanPoczatkowy)
                {
                    if (m_Filter.txtStanPoczatkowy.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtStanPoczatkowy.Text.Trim(), out val))
                    {
                        // Numeric terms use the comparison text chosen in the dialog's combo as
                        // the operator. The value is parsed with the current culture and printed
                        // back with its comma turned into a dot, the decimal mark filter
                        // expressions use. Example under a comma culture: "12,5" with ">=" gives
                        // "(w_StanPoczatkowy >= 12.5)". Input that doesn't parse adds no term.
                        strFilter += " AND (w_StanPoczatkowy " + m_Filter.cmbStanPoczatkowy.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColWartoscMagPoczatkowa)
                {
                    if (m_Filter.txtWartoscMagPoczatkowa.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtWartoscMagPoczatkowa.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_WartoscMagPoczatkowa " + m_Filter.cmbWartoscMagPoczatkowa.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColIloscPrzyjeta)
                {
                    if (m_Filter.txtIloscPrzyjeta.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtIloscPrzyjeta.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_IloscPrzyjeta " + m_Filter.cmbIloscPrzyjeta.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColWartoscPrzyjec)
                {
                    if (m_Filter.txtWartoscPrzyjec.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtWartoscPrzyjec.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_WartoscPrzyjec " + m_Filter.cmbWartoscPrzyjec.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColWartoscMagPrzyjec)
                {
                    if (m_Filter.txtWartoscMagPrzyjec.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtWartoscMagPrzyjec.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_WartoscMagPrzyjec " + m_Filter.cmbWartoscMagPrzyjec.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColIloscKupiona)
                {
                    if (m_Filter.txtIloscKupiona.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtIloscKupiona.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_IloscKupiona " + m_Filter.cmbIloscKupiona.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColWartoscZakupow)
                {
                    if (m_Filter.txtWartoscZakupow.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtWartoscZakupow.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_WartoscZakupow " + m_Filter.cmbWartoscZakupow.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColWartoscMagZakupow)
                {
                    if (m_Filter.txtWartoscMagZakupow.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtWartoscMagZakupow.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_WartoscMagZakupow " + m_Filter.cmbWartoscMagZakupow.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColIloscWydana)
                {
                    if (m_Filter.txtIloscWydana.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtIloscWydana.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_IloscWydana " + m_Filter.cmbIloscWydana.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColWartoscWydan)
                {
                    if (m_Filter.txtWartoscWydan.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtWartoscWydan.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_WartoscWydan " + m_Filter.cmbWartoscWydan.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColWartoscMagWydan)
                {
                    if (m_Filter.txtWartoscMagWydan.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtWartoscMagWydan.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_WartoscMagWydan " + m_Filter.cmbWartoscMagWydan.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColIloscSprzedana)
                {
                    if (m_Filter.txtIloscSprzedana.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtIloscSprzedana.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_IloscSprzedana " + m_Filter.cmbIloscSprzedana.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColWartoscSprzedazy)
                {
                    if (m_Filter.txtWartoscSprzedazy.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtWartoscSprzedazy.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_WartoscSprzedazy " + m_Filter.cmbWartoscSprzedazy.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColWartoscMagSprzedazy)
                {
                    if (m_Filter.txtWartoscMagSprzedazy.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtWartoscMagSprzedazy.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_WartoscMagSprzedazy " + m_Filter.cmbWartoscMagSprzedazy.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColStanKoncowy)
                {
                    if (m_Filter.txtStanKoncowy.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtStanKoncowy.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_StanKoncowy " + m_Filter.cmbStanKoncowy.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColWartoscMagKoncowa)
                {
                    if (m_Filter.txtWartoscMagKoncowa.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtWartoscMagKoncowa.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_WartoscMagKoncowa " + m_Filter.cmbWartoscMagKoncowa.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColIloscPrzyjecWew)
                {
                    if (m_Filter.txtIloscPrzyjecWew.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtIloscPrzyjecWew.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_IloscPrzyjecWew " + m_Filter.cmbIloscPrzyjecWew.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
                if (p.ColIloscWydanWew)
                {
                    if (m_Filter.txtIloscWydanWew.Text.Trim().Length > 0 && double.TryParse(m_Filter.txtIloscWydanWew.Text.Trim(), out val))
                    {
                        strFilter += " AND (w_IloscWydanWew " + m_Filter.cmbIloscWydanWew.Text.Trim() + " " + val.ToString().Replace(',', '.') + ")";
                    }
                }
            }
            // SetRazem sums this same view, so the totals follow the filter.
            myResultGrid.dataView.RowFilter = strFilter;
            SetRazem();
        }

        /// <summary>
        /// Zwraca zakodowany tekst w postaci MD5
        /// </summary>
        private string MD5(string A_strText)
        {
            // Returns the 32-character lowercase hex form of the MD5 of the text's UTF-8 bytes, or
            // "" if hashing throws. The load check compares its result with the fixed list.
            System.Text.StringBuilder sb = null;
            byte[] Buffer = null;
            string Code = "";
            try
            {
                System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                Buffer = System.Text.Encoding.UTF8.GetBytes(A_strText);
                Buffer = md5.ComputeHash(Buffer);
                sb = new System.Text.StringBuilder();
                foreach (byte b in Buffer)
                {
                    sb.Append(b.ToString("x2").ToLower());
                }
                Code = sb.ToString();
            }
            catch (Exception)
            {
                Code = "";
            }
            return Code;
        }

        /// <summary>
        /// Przekształca dane tabeli do tekstu.
        /// </summary>
        /// <param name="gv">Tabela z danymi.</param>
        /// <param name="A_HideFields">Kolumny ukryte w wyniku.</param>
        /// <returns>Tekst z danymi sformatowany do wyrysowania w programie np. Excel.</returns>
        private string TableToString(GridView gv, string[] A_HideFields)
        {
            // Returns "" for an empty view. Otherwise the first line holds the headers (the grid
            // header text where a style maps the column, else the column name), then one line per
            // view row in view order. Cells are tab-separated and lines end in CRLF. Hidden fields
            // and Guid and byte[] columns are skipped, DBNull gives an empty cell, and dates are
            // written as dd-MM-yyyy.
            System.Data.DataTable dt = gv.dataView.Table;
            System.Data.DataRow dr = null;
            string strColName = string.Empty;
            string strCell = string.Empty;
            string strSep = string.Empty;
            int i = 0;

            if (gv.dataView.Count == 0)
            {
                return strCell;
            }

            foreach (System.Data.DataColumn dc in dt.Columns)
            {
                // The same skip test runs for the header and for every row, so header and cells
                // stay in step.
                if (System.Array.FindIndex<string>(A_HideFields, delegate (string A_ColName) { return A_ColName == dc.ColumnName; }) >= 0
                    || dc.DataType == typeof(System.Guid) || dc.DataType == typeof(byte[])) continue;
                strColName = dc.ColumnName;
                if (gv.TableStyles.Count > 0)
                {
                    for (i = 0; i < gv.TableStyles[0].GridColumnStyles.Count; i++)
                    {
                        if (gv.TableStyles[0].GridColumnStyles[i].MappingName == dc.ColumnName)
                        {
                            strColName = gv.TableStyles[0].GridColumnStyles[i].HeaderText;
                            break;
                        }
                    }
                }
                // strSep is empty only before the first kept column, so no line starts with a tab.
                strCell = strCell + strSep + strColName;
                strSep = "\t";
            }
            strCell = strCell + "\r\n";

            for (i = 0; i < gv.dataView.Count; i++)
            {
                dr = gv.dataView[i].Row;
                strSep = string.Empty;
                foreach (System.Data.DataColumn dc in dt.Columns)
                {
                    if (System.Array.FindIndex<string>(A_HideFields, delegate (string A_ColName) { return A_ColName == dc.ColumnName; }) >= 0
                        || dc.DataType == typeof(System.Guid) || dc.DataType == typeof(byte[])) continue;
                    if (!System.Convert.IsDBNull(dr[dc.ColumnName]))
                    {
                        strColName = dr[dc.ColumnName].ToString();
                        if (dc.DataType == typeof(System.DateTime)) strColName = ((DateTime)dr[dc.ColumnName]).ToString("dd-MM-yyyy");
                        strCell = strCell + strSep + strColName;
                    }
                    else
                    {
                        strCell = strCell + strSep + string.Empty;
                    }
                    strSep = "\t";
                }
                strCell = strCell + "\r\n";
            }
            return strCell;
        }

        private void SetControlPositionAndWidth(object sender, EventArgs e)
        {
            // Style index of the first numeric column: 0 is the arrow column, 1 the symbol, plus
            // one each for name and group when shown. Each visible label then takes the left edge
            // and width of the next column. Example: with name and group shown and widths 20, 100,
            // 100 and 100, "Stan początkowy" is index 4, and its label starts 320 pixels right of
            // the grid's left edge, less the scroll offset.
            int idx = 2;

            if (p.ColNazwaTowaru) { idx++; }
            if (p.ColGrupaTowarow) { idx++; }

            // Visibility follows the parameters, and only visible labels move and advance the
            // index.
            lStanPoczatkowy.Visible = p.ColStanPoczatkowy;
            if (lStanPoczatkowy.Visible)
            {
                lStanPoczatkowy.Left = GetColumnPosition(idx);
                lStanPoczatkowy.Width = GetColumnWidth(idx);
                idx++;
            }
            lWartoscMagPoczatkowa.Visible = p.ColWartoscMagPoczatkowa;
            if (lWartoscMagPoczatkowa.Visible)
            {
                lWartoscMagPoczatkowa.Left = GetColumnPosition(idx);
                lWartoscMagPoczatkowa.Width = GetColumnWidth(idx);
                idx++;
            }
            lIloscPrzyjeta.Visible = p.ColIloscPrzyjeta;
            if (lIloscPrzyjeta.Visible)
            {
                lIloscPrzyjeta.Left = GetColumnPosition(idx);
                lIloscPrzyjeta.Width = GetColumnWidth(idx);
                idx++;
            }
            lIloscPrzyjecWew.Visible = p.ColIloscPrzyjecWew;
            if (lIloscPrzyjecWew.Visible)
            {
                lIloscPrzyjecWew.Left = GetColumnPosition(idx);
                lIloscPrzyjecWew.Width = GetColumnWidth(idx);
                idx++;
            }
            lWartoscPrzyjec.Visible = p.ColWartoscPrzyjec;
            if (lWartoscPrzyjec.Visible)
            {
                lWartoscPrzyjec.Left = GetColumnPosition(idx);
                lWartoscPrzyjec.Width = GetColumnWidth(idx);
                idx++;
            }
            lWartoscMagPrzyjec.Visible = p.ColWartoscMagPrzyjec;
            if (lWartoscMagPrzyjec.Visible)
            {
                lWartoscMagPrzyjec.Left = GetColumnPosition(idx);
                lWartoscMagPrzyjec.Width = GetColumnWidth(idx);
                idx++;
            }
            lIloscKupiona.Visible = p.ColIloscKupiona;
            if (lIloscKupiona.Visible)
            {
                lIloscKupiona.Left = GetColumnPosition(idx);
                lIloscKupiona.Width = GetColumnWidth(idx);
                idx++;
            }
            lWartoscZakupow.Visible = p.ColWartoscZakupow;
            if (lWartoscZakupow.Visible)
            {
                lWartoscZakupow.Left = GetColumnPosition(idx);
                lWartoscZakupow.Width = GetColumnWidth(idx);
                idx++;
            }
            lWartoscMagZakupow.Visible = p.ColWartoscMagZakupow;
            if (lWartoscMagZakupow.Visible)
            {
                lWartoscMagZakupow.Left = GetColumnPosition(idx);
                lWartoscMagZakupow.Width = GetColumnWidth(idx);
                idx++;
            }
            lIloscWydana.Visible = p.ColIloscWydana;
            if (lIloscWydana.Visible)
            {
                lIloscWydana.Left = GetColumnPosition(idx);
                lIloscWydana.Width = GetColumnWidth(idx);
                idx++;
            }
            lIloscWydanWew.Visible = p.ColIloscWydanWew;
            if (lIloscWydanWew.Visible)
            {
                lIloscWydanWew.Left = GetColumnPosition(idx);
                lIloscWydanWew.Width = GetColumnWidth(idx);
                idx++;
            }
            lWartoscWydan.Visible = p.ColWartoscWydan;
            if (lWartoscWydan.Visible)
            {
                lWartoscWydan.Left = GetColumnPosition(idx);
                lWartoscWydan.Width = GetColumnWidth(idx);
                idx++;
            }
            lWartoscMagWydan.Visible = p.ColWartoscMagWydan;
            if (lWartoscMagWydan.Visible)
            {
                lWartoscMagWydan.Left = GetColumnPosition(idx);
                lWartoscMagWydan.Width = GetColumnWidth(idx);
                idx++;
            }
            lIloscSprzedana.Visible = p.ColIloscSprzedana;
            if (lIloscSprzedana.Visible)
            {
                lIloscSprzedana.Left = GetColumnPosition(idx);
                lIloscSprzedana.Width = GetColumnWidth(idx);
                idx++;
            }
            lWartoscSprzedazy.Visible = p.ColWartoscSprzedazy;
            if (lWartoscSprzedazy.Visible)
            {
                lWartoscSprzedazy.Left = GetColumnPosition(idx);
                lWartoscSprzedazy.Width = GetColumnWidth(idx);
                idx++;
            }
            lWartoscMagSprzedazy.Visible = p.ColWartoscMagSprzedazy;
            if (lWartoscMagSprzedazy.Visible)
            {
                lWartoscMagSprzedazy.Left = GetColumnPosition(idx);
                lWartoscMagSprzedazy.Width = GetColumnWidth(idx);
                idx++;
            }
            lStanKoncowy.Visible = p.ColStanKoncowy;
            if (lStanKoncowy.Visible)
            {
                lStanKoncowy.Left = GetColumnPosition(idx);
                lStanKoncowy.Width = GetColumnWidth(idx);
                idx++;
            }
            lWartoscMagKoncowa.Visible = p.ColWartoscMagKoncowa;
            if (lWartoscMagKoncowa.Visible)
            {
                lWartoscMagKoncowa.Left = GetColumnPosition(idx);
                lWartoscMagKoncowa.Width = GetColumnWidth(idx);
                idx++;
            }
        }

        /// <summary>
        /// Left edge of the column at this style index: grid left, minus the horizontal scroll
        /// value, plus the widths of all earlier columns. Indexes past the last column add nothing
        /// more, and with no table style the result is 0.
        /// </summary>
        private int GetColumnPosition(int A_nIndexColumn)
        {
            int retValue = 0;
            int i = 0;
            int hscroll = 0;
            // The scroll value comes from the grid's child HScrollBar. The last one found is used,
            // and 0 if there is none.
            foreach (Control ctrl in myResultGrid.Controls)
            {
                if (ctrl is HScrollBar)
                {
                    hscroll = ((HScrollBar)ctrl).Value;
                }
            }
            if (myResultGrid.TableStyles.Count < 1) { return retValue; }
            for (i = 0; i < A_nIndexColumn; i++)
            {
                if (i < myResultGrid.TableStyles[0].GridColumnStyles.Count)
                {
                    retValue += myResultGrid.TableStyles[0].GridColumnStyles[i].Width;
                }
            }
            retValue = myResultGrid.Left - hscroll + retValue;
            return retValue;
        }

        /// <summary>
        /// Width of the column at this style index, or 0 when there is no table style or the index
        /// is out of range.
        /// </summary>
        private int GetColumnWidth(int A_nIndexColumn)
        {
            int retValue = 0;

            if (myResultGrid.TableStyles.Count < 1) { return retValue; }
            if (A_nIndexColumn >= myResultGrid.TableStyles[0].GridColumnStyles.Count) { return retValue; }
            retValue = myResultGrid.TableStyles[0].GridColumnStyles[A_nIndexColumn].Width;
            return retValue;
        }

        /// <summary>
        /// Sums every numeric column over the rows the filtered view shows, not the whole table.
        /// The totals go into the labels under the grid, quantities with three decimals and values
        /// with two, without group separators. ExportToXLSX reads these texts back with
        /// decimal.TryParse, so the format must stay parseable. Each cell passes through ToString
        /// and TryParse, so a value that doesn't parse adds 0.
        /// </summary>
        private void SetRazem()
        {
            decimal StanPoczatkowy = 0;
            decimal WartoscMagPoczatkowa = 0;
            decimal IloscPrzyjeta = 0;
            decimal WartoscPrzyjec = 0;
            decimal WartoscMagPrzyjec = 0;
            decimal IloscKupiona = 0;
            decimal WartoscZakupow = 0;
            decimal WartoscMagZakupow = 0;
            decimal IloscWydana = 0;
            decimal WartoscWydan = 0;
            decimal WartoscMagWydan = 0;
            decimal IloscSprzedana = 0;
            decimal WartoscSprzedazy = 0;
            decimal WartoscMagSprzedazy = 0;
            decimal StanKoncowy = 0;
            decimal WartoscMagKoncowa = 0;
            decimal IloscPrzyjecWew = 0;
            decimal IloscWydanWew = 0;
            decimal valSum = 0;
            for (int i = 0; i < myResultGrid.dataView.Count; i++)
            {
                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_StanPoczatkowy"].ToString(), out valSum);
                StanPoczatkowy += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_WartoscMagPoczatkowa"].ToString(), out valSum);
                WartoscMagPoczatkowa += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_IloscPrzyjeta"].ToString(), out valSum);
                IloscPrzyjeta += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_WartoscPrzyjec"].ToString(), out valSum);
                WartoscPrzyjec += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_WartoscMagPrzyjec"].ToString(), out valSum);
                WartoscMagPrzyjec += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_IloscKupiona"].ToString(), out valSum);
                IloscKupiona += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_WartoscZakupow"].ToString(), out valSum);
                WartoscZakupow += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_WartoscMagZakupow"].ToString(), out valSum);
                WartoscMagZakupow += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_IloscWydana"].ToString(), out valSum);
                IloscWydana += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_WartoscWydan"].ToString(), out valSum);
                WartoscWydan += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_WartoscMagWydan"].ToString(), out valSum);
                WartoscMagWydan += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_IloscSprzedana"].ToString(), out valSum);
                IloscSprzedana += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_WartoscSprzedazy"].ToString(), out valSum);
                WartoscSprzedazy += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_WartoscMagSprzedazy"].ToString(), out valSum);
                WartoscMagSprzedazy += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_StanKoncowy"].ToString(), out valSum);
                StanKoncowy += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_WartoscMagKoncowa"].ToString(), out valSum);
                WartoscMagKoncowa += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_IloscPrzyjecWew"].ToString(), out valSum);
                IloscPrzyjecWew += valSum;

                valSum = 0;
                decimal.TryParse(myResultGrid.dataView[i]["w_IloscWydanWew"].ToString(), out valSum);
                IloscWydanWew += valSum;
            }
            // Labels are filled even for hidden columns; SetControlPositionAndWidth decides which
            // ones are shown.
            lStanPoczatkowy.Text = StanPoczatkowy.ToString("0.000");
            lWartoscMagPoczatkowa.Text = WartoscMagPoczatkowa.ToString("0.00");
            lIloscPrzyjeta.Text = IloscPrzyjeta.ToString("0.000");
            lWartoscPrzyjec.Text = WartoscPrzyjec.ToString("0.00");
            lWartoscMagPrzyjec.Text = WartoscMagPrzyjec.ToString("0.00");
            lIloscKupiona.Text = IloscKupiona.ToString("0.000");
            lWartoscZakupow.Text = WartoscZakupow.ToString("0.00");
            lWartoscMagZakupow.Text = WartoscMagZakupow.ToString("0.00");
            lIloscWydana.Text = IloscWydana.ToString("0.000");
            lWartoscWydan.Text = WartoscWydan.ToString("0.00");
            lWartoscMagWydan.Text = WartoscMagWydan.ToString("0.00");
            lIloscSprzedana.Text = IloscSprzedana.ToString("0.000");
            lWartoscSprzedazy.Text = WartoscSprzedazy.ToString("0.00");
            lWartoscMagSprzedazy.Text = WartoscMagSprzedazy.ToString("0.00");
            lStanKoncowy.Text = StanKoncowy.ToString("0.000");
            lWartoscMagKoncowa.Text = WartoscMagKoncowa.ToString("0.00");
            lIloscPrzyjecWew.Text = IloscPrzyjecWew.ToString("0.000");
            lIloscWydanWew.Text = IloscWydanWew.ToString("0.000");
        }

        private void ExportToXLSX()
        {
            if (m_bProcessing) { return; }
            // Nothing happens while other work is running or when the grid is empty, and no
            // message is shown.
            if (myResultGrid.Count == 0) { return; }

            string Path = string.Empty;

            // The dialog starts with an empty file name each time.
            this.mySaveFileDialog.FileName = Path;
            if (this.mySaveFileDialog.ShowDialog(this) != DialogResult.OK) { return; }
            Path = this.mySaveFileDialog.FileName;
            if (string.IsNullOrEmpty(Path)) { return; }

            bool ExportPodsumowanie = false;
            // The "summary only" question defaults to No. Yes writes group subtotals only when the
            // group combo is on "(wybrane)"; for any other group choice it writes no data rows,
            // just the totals row.
            if (MessageBox.Show(this, "Czy wyeksportować tylko podsumowanie?", "Export XLSX"
                , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                ExportPodsumowanie = true;
            }

            // The previous cursor is kept so the finally block can restore it.
            System.Windows.Forms.Cursor cursor = this.Cursor;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            m_bProcessing = true;
            lWait.Visible = true;
            this.Refresh();

            // A file that can't be written (open in another program, no rights) shows the error;
            // either way the form leaves its processing state, so the combos work again.
            try
            {
                if (System.IO.File.Exists(Path))
                {
                    // An existing file is deleted so that EPPlus starts a new workbook rather than
                    // opening the old one, where adding a sheet with the same name would fail.
                    System.IO.File.Delete(Path);
                }
                using (ExcelPackage xlPackage = new ExcelPackage(new System.IO.FileInfo(Path)))
                {
                    ExcelWorksheet ws = xlPackage.Workbook.Worksheets.Add("RuchTowaru");
                    ws.PrinterSettings.Orientation = eOrientation.Landscape;
                    // Rows 1 to 4 describe the settings: the period label text, the warehouse
                    // combo text, the group names or combo text, and the kind.
                    ws.Cells[1 /*myRow*/, 1 /*myCol*/].Value = "Okres:";
                    ws.Cells[2 /*myRow*/, 1 /*myCol*/].Value = "Magazyn:";
                    ws.Cells[3 /*myRow*/, 1 /*myCol*/].Value = "Grupa towarowa:";
                    ws.Cells[4 /*myRow*/, 1 /*myCol*/].Value = "Rodzaj:";
                    using (var range = ws.Cells[1/*start row*/, 1/*start col*/, 4/*end row*/, 1/*end col*/])
                    {
                        range.Style.Font.Bold = true;
                    }
                    ws.Cells[1 /*myRow*/, 2 /*myCol*/].Value = lOkres.Text;
                    ws.Cells[2 /*myRow*/, 2 /*myCol*/].Value = tcmbMagazyn.Text;
                    // For "(wybrane)" the cell lists the chosen group names instead of the combo
                    // text.
                    ws.Cells[3 /*myRow*/, 2 /*myCol*/].Value = (((ComboItem)tcmbGrupa.SelectedItem).Value.ToString() == "-2" ? m_strWybraneGrupyNazwy : tcmbGrupa.Text);
                    ws.Cells[4 /*myRow*/, 2 /*myCol*/].Value = tcmbRodzaj.Text;
                    int myRow = 6;
                    // Style 0, the arrow column, is skipped, so grid style i lands in sheet column
                    // i: the symbol in column 1, and so on. Headers go in row 6 and data from row
                    // 7.
                    for (int i = 1; i < myResultGrid.TableStyles[0].GridColumnStyles.Count; i++)
                    {
                        ws.Cells[myRow /*Row*/, i /*Column*/].Value
                            = myResultGrid.TableStyles[0].GridColumnStyles[i].HeaderText;
                    }
                    using (var range = ws.Cells[myRow/*start row*/, 1/*start col*/, myRow/*end row*/, myResultGrid.TableStyles[0].GridColumnStyles.Count + 1/*end col*/])
                    {
                        range.Style.Font.Bold = true;
                    }
                    if (!ExportPodsumowanie)
                    {
                        // Detail rows follow the view's filter and sort, one sheet row per grid
                        // row, with raw values rather than the grid's formatted text.
                        for (int myIndex = 0; myIndex < myResultGrid.Count; myIndex++)
                        {
                            myRow++;
                            for (int i = 1; i < myResultGrid.TableStyles[0].GridColumnStyles.Count; i++)
                            {
                                ws.Cells[myRow /*Row*/, i /*Column*/].Value
                                    = myResultGrid.dataView[myIndex][myResultGrid.TableStyles[0].GridColumnStyles[i].MappingName];
                            }
                        }
                    }
                    else if (((ComboItem)tcmbGrupa.SelectedItem).Value.ToString() == "-2")
                    {
                        // Subtotals work on a copy of the table with the same filter, sorted by
                        // group id; a new subtotal row starts whenever the group name changes.
                        System.Data.DataView sortedView = new System.Data.DataView(myResultGrid.dataView.Table.Copy());
                        sortedView.RowFilter = myResultGrid.dataView.RowFilter;
                        sortedView.Sort = "w_IdGrupy ASC";
                        string myGrupa = string.Empty;
                        System.Collections.Generic.Dictionary<string, DecimalState> dFields
                            = new System.Collections.Generic.Dictionary<string, DecimalState>();
                        int GrupaCol = 0;
                        for (int i = 1; i < myResultGrid.TableStyles[0].GridColumnStyles.Count; i++)
                        {
                            // Numeric columns are found from the type of the first visible row's
                            // value; each becomes a DecimalState accumulator keyed by column name.
                            object value = myResultGrid.dataView[0][myResultGrid.TableStyles[0].GridColumnStyles[i].MappingName];
                            // The group name goes in the "Grupa towarów" column when it is shown.
                            // Otherwise it goes in column 1, the symbol column, once a second
                            // style has been seen.
                            if (GrupaCol == 0 && i > 1) { GrupaCol = 1; }
                            if (myResultGrid.TableStyles[0].GridColumnStyles[i].MappingName == "w_Grupa") { GrupaCol = i; }
                            if (value != null && value.GetType() == typeof(decimal))
                            {
                                dFields.Add(myResultGrid.TableStyles[0].GridColumnStyles[i].MappingName, new DecimalState());
                            }
                        }
                        if (sortedView.Count > 0) { myGrupa = sortedView[0]["w_Grupa"].ToString(); }
                    
                        for (int myIndex = 0; myIndex < sortedView.Count; myIndex++)
                        {
                            // On a name change, the finished group's sums and its name ("bez
                            // grupy" when empty) are written, and the sums are reset before the
                            // current row is added.
                            if (myGrupa != sortedView[myIndex]["w_Grupa"].ToString())
                            {
                                myRow++;
                                for (int i = 1; i < myResultGrid.TableStyles[0].GridColumnStyles.Count; i++)
                                {
                                    if (dFields.ContainsKey(myResultGrid.TableStyles[0].GridColumnStyles[i].MappingName))
                                    {
                                        ws.Cells[myRow, i].Value = dFields[myResultGrid.TableStyles[0].GridColumnStyles[i].MappingName].Value;
                                    }
                                }
                                if (GrupaCol > 0)
                                {
                                    ws.Cells[myRow, GrupaCol].Value = (string.IsNullOrEmpty(myGrupa) ? "bez grupy" : myGrupa);
                                }
                                myGrupa = sortedView[myIndex]["w_Grupa"].ToString();
                                foreach (string key in dFields.Keys) { dFields[key].Value = 0; }
                            }
                            // Every row, including the first of a new group, is added to the
                            // running sums after any write above.
                            foreach (string key in dFields.Keys)
                            {
                                object dataObj = sortedView[myIndex][key];
                                if (dataObj != null && !System.Convert.IsDBNull(dataObj))
                                {
                                    decimal dataValue = 0;
                                    decimal.TryParse(dataObj.ToString(), out dataValue);
                                    dFields[key].Value += dataValue;
                                }
                            }
                        }
                        // The last group is written after the loop, since no name change follows
                        // it.
                        if (sortedView.Count > 0)
                        {
                            myRow++;
                            for (int i = 1; i < myResultGrid.TableStyles[0].GridColumnStyles.Count; i++)
                            {
                                if (dFields.ContainsKey(myResultGrid.TableStyles[0].GridColumnStyles[i].MappingName))
                                {
                                    ws.Cells[myRow, i].Value = dFields[myResultGrid.TableStyles[0].GridColumnStyles[i].MappingName].Value;
                                }
                            }
                            if (GrupaCol > 0)
                            {
                                ws.Cells[myRow, GrupaCol].Value = (string.IsNullOrEmpty(myGrupa) ? "bez grupy" : myGrupa);
                            }
                        }
                    }
                    // One blank row, then the totals row.
                    myRow = myRow + 2;
                    for (int i = 1; i < myResultGrid.TableStyles[0].GridColumnStyles.Count; i++)
                    {
                        object value = myResultGrid.dataView[0][myResultGrid.TableStyles[0].GridColumnStyles[i].MappingName];
                        if (value != null && value.GetType() == typeof(decimal))
                        {
                            if (p.EksportPodsumowanieFormula)
                            {
                                // Formula mode sums from row 2 down to the last written row, and
                                // SUM skips the text cells of the header rows that fall in that
                                // range. Example: data ending in row 20 puts "SUM(E2:E20)" in E22.
                                using (var range = ws.Cells[2/*start row*/, i/*start col*/, myRow - 2/*end row*/, i/*end col*/])
                                {
                                    ws.Cells[myRow /*Row*/, i /*Column*/].Formula = string.Format("SUM({0})", range.Address);
                                }
                                continue;
                            }
                            else
                            {
                                decimal dataValue = 0;
                                // Otherwise the total is read back from the matching label, e.g.
                                // "w_StanKoncowy" becomes "lStanKoncowy". A label that isn't
                                // found, or text that doesn't parse, gives 0.
                                string panelName = myResultGrid.TableStyles[0].GridColumnStyles[i].MappingName.Replace("w_", "l");
                                if (this.panelRazem.Controls.ContainsKey(panelName))
                                {
                                    decimal.TryParse(this.panelRazem.Controls[panelName].Text, out dataValue);
                                }
                                ws.Cells[myRow /*Row*/, i /*Column*/].Value = dataValue;
                            }
                        }
                    }

                    // Columns are auto-fitted over everything written, through one column past the
                    // style count.
                    using (var range = ws.Cells[1/*start row*/, 1/*start col*/, myRow/*end row*/, myResultGrid.TableStyles[0].GridColumnStyles.Count + 1/*end col*/])
                    {
                        range.AutoFitColumns();
                    }
                    myRow = myRow + 2;
                    xlPackage.Save();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Wystąpił błąd.\n" + ex.Message, "Eksport do pliku XLSX"
                    , MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                // Runs after success, after an error and after the early return in the catch, so
                // the combos and export work again in every case.
                m_bProcessing = false;
                lWait.Visible = false;
                this.Cursor = cursor;
                this.Refresh();
            }
            // Reached only when no exception occurred, because the catch returns.
            MessageBox.Show(this, "Eksport został wykonany poprawnie.", "Eksport do pliku XLSX"
                , MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
