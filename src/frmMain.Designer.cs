namespace RuchTowaru
{
    partial class frmMain
    {
    }
}
