namespace Handlers
{
    public delegate void TableSizeEventHandler(object sender, CCWin.SkinControl.TableSizeEventArgs e);
}
