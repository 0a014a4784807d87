// Stand-in for the host ERP program, its part and no more: the host opens the report from its menu
// with its own database connection and its current warehouse. Here both come from the command
// line: args[0] is the connection string, args[1] the warehouse id (mag_Id).
using System;
using System.Windows.Forms;

namespace Host {
    static class Program {
        [STAThread]
        static void Main(string[] args) {
            ADODB.Connection con = new ADODB.Connection();
            con.ConnectionString = args[0];
            Application.Run(new RuchTowaru.frmMain(con, int.Parse(args[1])));
        }
    }
}
