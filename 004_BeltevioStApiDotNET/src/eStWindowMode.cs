namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Window modes. Child needs a parent handle through IStWnd.Show(IntPtr, eStWindowMode), and
    /// ModalessOnNewThread runs the window on its own thread.
    /// </summary>
    public enum eStWindowMode : int
    {
        /// <summary>Modal window</summary>
        Modal = 0,
        /// <summary>Modaless window</summary>
        Modaless = 1,
        /// <summary>Modaless window running in new thread.</summary>
        ModalessOnNewThread = 2,
        /// <summary>Child window</summary>
        Child = 3,
        /// <summary>Count mark</summary>
        Count = 4
    }
}
