using System.Windows.Forms;
using Xunit;

namespace RuchTowaru.Tests {
    public class StartTests {
        /// <summary>
        /// The host's start: frmMain opens on the host's connection, reads the company's tax number
        /// and, as that number is not on its list, says so and closes.
        /// </summary>
        [Fact]
        public void Start_PodmiotSpozaListy_KomunikatIZamkniecie() {
            Baza.Wzorcowe();
            ADODB.Connection con = new ADODB.Connection();
            con.ConnectionString = Baza.Polaczenie;
            frmMain f = new frmMain(con, 1);
            using (Dialogi d = new Dialogi(Dialogi.Zamknij(DialogResult.OK))) {
                f.Show();
                Assert.Equal(new[] { "Zestawienie nie jest przeznaczone do pracy z podmiotem o numerze NIP 123-456-78-90." }, d.Komunikaty);
            }
            Assert.True(f.IsDisposed);
        }
    }
}
