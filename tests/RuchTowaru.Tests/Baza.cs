using System;
using System.Data;
using Npgsql;

namespace RuchTowaru.Tests {
    /// <summary>
    /// Rows of the host's tables (stubs/database.sql), written with Npgsql.
    /// </summary>
    static class Baza {
        public const string Polaczenie = "Provider=SQLOLEDB;Data Source=localhost;Initial Catalog=ruchtowaru;User ID=ruchtowaru;Password=ruchtowaru";
        const string PolaczenieNpgsql = "Host=localhost;Database=ruchtowaru;Username=ruchtowaru;Password=ruchtowaru";

        public static void Wyczysc() {
            Wykonaj("TRUNCATE adr__Ewid, sl_Magazyn, sl_GrupaTw, tw__Towar, dok__Dokument, dok_Pozycja, dok_MagRuch, dok_MagWart, nz__Finanse");
        }

        public static void Wstaw(string A_strTabela, params object[] A_Wartosci) {
            string[] nazwy = new string[A_Wartosci.Length];
            for (int i = 0; i < nazwy.Length; i++) nazwy[i] = "@p" + i;
            Wykonaj("INSERT INTO " + A_strTabela + " VALUES (" + string.Join(", ", nazwy) + ")", A_Wartosci);
        }

        /// <summary>
        /// Warehouses HUR (3), MAG (1) and SKL (2); five groups; goods A1 (Napoje), B1 (Słodycze) and
        /// D1 (no group) and the set C1 (no group); stock and documents inside, before and after
        /// November 2026. The figures they give are worked out in ObliczanieTests.
        /// </summary>
        public static void Wzorcowe() {
            Wyczysc();
            Wstaw("adr__Ewid", "123-456-78-90", 8, 1);
            Wstaw("sl_Magazyn", 1, "MAG", "Magazyn główny");
            Wstaw("sl_Magazyn", 2, "SKL", "Sklep");
            Wstaw("sl_Magazyn", 3, "HUR", "Hurtownia");
            Wstaw("sl_GrupaTw", 1, "Napoje");
            Wstaw("sl_GrupaTw", 2, "Słodycze");
            Wstaw("sl_GrupaTw", 3, "Chemia");
            Wstaw("sl_GrupaTw", 4, "Owoce");
            Wstaw("sl_GrupaTw", 5, "Warzywa");
            Wstaw("tw__Towar", 1, "A1", "Woda", 1, 1);
            Wstaw("tw__Towar", 2, "B1", "Baton", 2, 1);
            Wstaw("tw__Towar", 3, "C1", "Zestaw", DBNull.Value, 8);
            Wstaw("tw__Towar", 4, "D1", "Sok", DBNull.Value, 1);
            Wstaw("dok_MagWart", 1, 2m);
            Wstaw("dok_MagWart", 2, 3m);
            Wstaw("dok_MagWart", 3, 10m);
            Wstaw("dok_MagWart", 4, 1.5m);
            // mr_Id, mr_DoId, mr_TowId, mr_Ilosc, mr_SeriaId, mr_Data, mr_MagId
            Wstaw("dok_MagRuch", 1, DBNull.Value, 1, 100m, 1, Dzien(10, 15), 1);
            Wstaw("dok_MagRuch", 2, DBNull.Value, 1, 50m, 2, Dzien(11, 10), 1);
            Wstaw("dok_MagRuch", 3, 1, 1, 30m, 1, Dzien(10, 20), DBNull.Value);
            Wstaw("dok_MagRuch", 4, 1, 1, 20m, 1, Dzien(11, 15), DBNull.Value);
            Wstaw("dok_MagRuch", 5, DBNull.Value, 1, 10m, 1, Dzien(10, 1), 2);
            Wstaw("dok_MagRuch", 6, DBNull.Value, 2, 40m, 4, Dzien(10, 5), 2);
            Wstaw("dok_MagRuch", 7, 6, 2, 5m, 4, Dzien(12, 5), DBNull.Value);
            Wstaw("dok_MagRuch", 8, DBNull.Value, 1, 7m, 1, Dzien(12, 3), 1);
            Wstaw("dok_MagRuch", 9, DBNull.Value, 4, 5m, 3, Dzien(9, 1), 3);
            Wstaw("dok_MagRuch", 10, DBNull.Value, 3, 2m, 3, Dzien(10, 1), 1);
            // Sales through their warehouse documents: in the period, a correction, before the
            // period, and in SKL.
            Dokument(100, 2, Dzien(11, 12), 1, 101, 1, 1, 20m, 60m, 40m);
            Dokument(102, 6, Dzien(11, 20), 1, 103, 1, -1, 2m, 6m, 4m);
            Dokument(104, 2, Dzien(10, 25), 1, 105, 1, 1, 5m, 15m, 10m);
            Dokument(106, 2, Dzien(11, 5), 2, 107, 2, 1, 3m, 12m, 4.5m);
            Dokument(108, 2, Dzien(11, 6), 1, 109, 3, 1, 1m, 25m, 10m);
            // A purchase through its receipt.
            Dokument(110, 1, Dzien(11, 10), 1, 111, 1, 1, 50m, 145m, 150m);
            // Receipts and issues without a parent: 12 and 13 are the internal ones.
            Dokument(120, 10, Dzien(11, 11), 1, 0, 1, 1, 8m, 16m, 16m);
            Dokument(121, 12, Dzien(11, 13), 1, 0, 1, 1, 4m, 8m, 8m);
            Dokument(122, 35, Dzien(10, 1), 1, 0, 1, 1, 9m, 18m, 18m);
            Dokument(130, 11, Dzien(11, 14), 1, 0, 1, 1, 6m, 18m, 12m);
            Dokument(131, 13, Dzien(11, 16), 1, 0, 1, 1, 3m, 0m, 6m);
            Dokument(132, 36, Dzien(11, 17), 1, 0, 4, 1, 1m, 5m, 2m);
            // A receipt without a parent in SKL, outside a report of MAG.
            Dokument(133, 10, Dzien(11, 18), 2, 0, 2, 1, 7m, 14m, 10.5m);
            Wstaw("nz__Finanse", Dzien(11, 30));
        }

        /// <summary>
        /// A document with one line. With A_IdMagazynowy 0 the document is itself the warehouse
        /// document; otherwise the line sits on a warehouse document of that id whose parent it is.
        /// </summary>
        static void Dokument(int A_Id, int A_Typ, DateTime A_Data, int A_IdMag, int A_IdMagazynowy, int A_IdTowaru, int A_Znak, decimal A_Ilosc, decimal A_Netto, decimal A_WartoscMag) {
            Wstaw("dok__Dokument", A_Id, A_Typ, A_Data, DBNull.Value, A_IdMag);
            if (A_IdMagazynowy != 0) {
                Wstaw("dok__Dokument", A_IdMagazynowy, A_Typ == 1 ? 10 : 11, A_Data, A_Id, A_IdMag);
            }
            Wstaw("dok_Pozycja", A_IdTowaru, A_IdMagazynowy != 0 ? A_IdMagazynowy : A_Id, A_Znak, A_Ilosc, A_Netto, A_WartoscMag);
        }

        public static DateTime Dzien(int A_Miesiac, int A_Dzien) {
            return new DateTime(2026, A_Miesiac, A_Dzien);
        }

        /// <summary>
        /// The rows a query gives.
        /// </summary>
        public static DataRowCollection Wiersze(string A_strSql) {
            DataTable tabela = new DataTable();
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(A_strSql, PolaczenieNpgsql)) {
                adapter.Fill(tabela);
            }
            return tabela.Rows;
        }

        static void Wykonaj(string A_strSql, params object[] A_Wartosci) {
            using (NpgsqlConnection con = new NpgsqlConnection(PolaczenieNpgsql)) {
                con.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(A_strSql, con)) {
                    for (int i = 0; i < A_Wartosci.Length; i++) cmd.Parameters.AddWithValue("p" + i, A_Wartosci[i]);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
