/// <summary>
/// The loading viewer as the master-data committers reach it: the one gv holds. It stands beside
/// gv (gv requires it).
/// </summary>
public class ViewerManager : UniqueComponent<ViewerManager>
{
    public Utils.IViewer LoadingViewer
    {
        get { return UniqueComponent<gv>.Instance.LoadingViewer; }
    }
}
