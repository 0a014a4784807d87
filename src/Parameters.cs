using System;
using System.Reflection;
using Microsoft.Win32;

namespace RuchTowaru {
    /// <summary>
    /// The report's parameters: which columns are shown and how the XLSX export writes the totals.
    /// They are kept under ControlTools.AppRegistryPath, one value per property, like every other
    /// setting of the program. Until something is stored every column is shown and the totals are
    /// exported as values.
    /// </summary>
    public class Parameters {
        public bool ColNazwaTowaru { get; set; } = true;
        public bool ColGrupaTowarow { get; set; } = true;
        public bool ColStanPoczatkowy { get; set; } = true;
        public bool ColWartoscMagPoczatkowa { get; set; } = true;
        public bool ColIloscPrzyjeta { get; set; } = true;
        public bool ColWartoscPrzyjec { get; set; } = true;
        public bool ColWartoscMagPrzyjec { get; set; } = true;
        public bool ColIloscKupiona { get; set; } = true;
        public bool ColWartoscZakupow { get; set; } = true;
        public bool ColWartoscMagZakupow { get; set; } = true;
        public bool ColIloscWydana { get; set; } = true;
        public bool ColWartoscWydan { get; set; } = true;
        public bool ColWartoscMagWydan { get; set; } = true;
        public bool ColIloscSprzedana { get; set; } = true;
        public bool ColWartoscSprzedazy { get; set; } = true;
        public bool ColWartoscMagSprzedazy { get; set; } = true;
        public bool ColStanKoncowy { get; set; } = true;
        public bool ColWartoscMagKoncowa { get; set; } = true;
        public bool ColIloscPrzyjecWew { get; set; } = true;
        public bool ColIloscWydanWew { get; set; } = true;
        public bool EksportPodsumowanieWartosc { get; set; } = true;
        public bool EksportPodsumowanieFormula { get; set; } = false;

        /// <summary>
        /// Loads every property that is stored. One that is not keeps its value.
        /// </summary>
        public void Read() {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(ControlTools.AppRegistryPath)) {
                foreach (PropertyInfo pi in GetType().GetProperties()) {
                    pi.SetValue(this, Convert.ToInt32(rk.GetValue(pi.Name, (bool)pi.GetValue(this) ? 1 : 0)) != 0);
                }
            }
        }

        /// <summary>
        /// Stores every property, as 1 or 0.
        /// </summary>
        public void Write() {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(ControlTools.AppRegistryPath)) {
                foreach (PropertyInfo pi in GetType().GetProperties()) {
                    rk.SetValue(pi.Name, (bool)pi.GetValue(this) ? 1 : 0);
                }
            }
        }
    }
}
