/*
 * Read-only pair describing a window: its type and its name.
 */
namespace Beltevio.StApiDotNET
{
    public interface IStWndInfo
    {
        eStWindowType WndType { get; }

        string WndName { get; }
    }
}
