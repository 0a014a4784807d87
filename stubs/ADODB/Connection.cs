// Stand-in for the host program's ADODB.Connection (ActiveX Data Objects, a COM library that can't
// be had here). The host hands frmMain its open connection; the report reads only its
// ConnectionString and opens its own connection with it.
namespace ADODB {
    public class Connection {
        public string ConnectionString { get; set; }
    }
}
