/*
 * Dialog for choosing the report columns to show and how summaries are exported to XLSX. On Load a
 * Parameters object is read and each flag is copied into its checkbox. OK builds a new Parameters
 * from the checkboxes and calls Write. Symbol has no flag; its checkbox stays checked and
 * disabled.
 */
using System;
using System.Windows.Forms;

namespace RuchTowaru {
    public partial class frmParameters : Form {
        public frmParameters() {
            InitializeComponent();
        }
        void FrmParametersLoad(object sender, EventArgs e) {
            // Read must come before the copying below, or the checkboxes would show whatever an
            // unread Parameters holds.
            Parameters P = new Parameters();
            P.Read();
            chNazwa.Checked = P.ColNazwaTowaru;
            chGrupa.Checked = P.ColGrupaTowarow;
            chStanPoczatkowy.Checked =P.ColStanPoczatkowy;
            chWartoscMagPoczatkowa.Checked = P.ColWartoscMagPoczatkowa;
            chIloscPrzyjeta.Checked = P.ColIloscPrzyjeta;
            chWartoscPrzyjec.Checked = P.ColWartoscPrzyjec;
            chWartoscMagPrzyjec.Checked = P.ColWartoscMagPrzyjec;
            chIloscKupiona.Checked = P.ColIloscKupiona;
            chWartoscZakupow.Checked = P.ColWartoscZakupow;
            chWartoscMagZakupow.Checked = P.ColWartoscMagZakupow;
            chIloscWydana.Checked = P.ColIloscWydana;
            chWartoscWydan.Checked = P.ColWartoscWydan;
            chWartoscMagWydan.Checked = P.ColWartoscMagWydan;
            chIloscSprzedana.Checked = P.ColIloscSprzedana;
            chWartoscSprzedazy.Checked = P.ColWartoscSprzedazy;
            chWartoscMagSprzedazy.Checked = P.ColWartoscMagSprzedazy;
            chStanKoncowy.Checked = P.ColStanKoncowy;
            chWartoscMagKoncowa.Checked = P.ColWartoscMagKoncowa;
            chIloscPrzyjecWew.Checked = P.ColIloscPrzyjecWew;
            chIloscWydanWew.Checked = P.ColIloscWydanWew;
            // Exactly one radio button ends up checked. A false EksportPodsumowanieWartosc selects
            // Formula no matter what the Formula flag holds.
            if ( P.EksportPodsumowanieWartosc ) {
                rbWartosc.Checked = true;
            }
            else rbFormula.Checked = true;
        }
        void CmdOKClick(object sender, EventArgs e) {
            // A fresh, unread instance is filled here, so Write receives only what the dialog sets
            // below.
            Parameters P = new Parameters();
            P.ColNazwaTowaru = chNazwa.Checked;
            P.ColGrupaTowarow = chGrupa.Checked;
            P.ColStanPoczatkowy =chStanPoczatkowy.Checked;
            P.ColWartoscMagPoczatkowa = chWartoscMagPoczatkowa.Checked;
            P.ColIloscPrzyjeta = chIloscPrzyjeta.Checked;
            P.ColWartoscPrzyjec = chWartoscPrzyjec.Checked;
            P.ColWartoscMagPrzyjec = chWartoscMagPrzyjec.Checked;
            P.ColIloscKupiona = chIloscKupiona.Checked;
            P.ColWartoscZakupow = chWartoscZakupow.Checked;
            P.ColWartoscMagZakupow = chWartoscMagZakupow.Checked;
            P.ColIloscWydana = chIloscWydana.Checked;
            P.ColWartoscWydan = chWartoscWydan.Checked;
            P.ColWartoscMagWydan = chWartoscMagWydan.Checked;
            P.ColIloscSprzedana = chIloscSprzedana.Checked;
            P.ColWartoscSprzedazy = chWartoscSprzedazy.Checked;
            P.ColWartoscMagSprzedazy = chWartoscMagSprzedazy.Checked;
            P.ColStanKoncowy = chStanKoncowy.Checked;
            P.ColWartoscMagKoncowa = chWartoscMagKoncowa.Checked;
            P.ColIloscPrzyjecWew = chIloscPrzyjecWew.Checked;
            P.ColIloscWydanWew = chIloscWydanWew.Checked;
            // The two export flags are always written as opposites, matching the single choice the
            // radio buttons allow.
            if ( rbWartosc.Checked ) {
                P.EksportPodsumowanieWartosc = true;
                P.EksportPodsumowanieFormula = false;
            }
            else {
                P.EksportPodsumowanieWartosc = false;
                P.EksportPodsumowanieFormula = true;
            }
            // cmdOK has DialogResult.OK, so the form closes after this handler returns, with Write
            // already done. Cancel never reaches this code.
            P.Write();
        }
    }
}
