namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Identifies what kind of window an IStWnd is.
    /// </summary>
    public interface IStWndInfo
    {
        eStWindowType WndType { get; }
        string WndName { get; }
    }
}
