namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi window mode
    /// </summary>
    public enum eStWindowMode : int
    {
        /// <summary>
        /// A modal window blocks the calling thread until it is closed.
        /// </summary>
        Modal = 0,	// Shows a modal dialog box. The StApi window is created in the thread where ShowWindow is called.
        /// <summary>
        /// Runs on the caller's thread, so that thread must keep pumping messages while the window
        /// is open.
        /// </summary>
        Modaless = 1,	// Shows a modaless dialog box. The StApi window is created in the thread where ShowWindow is called.
        ModalessOnNewThread = 2,	// Shows a modaless dialog box. The StApi window is created in a new thread.
        /// <summary>
        /// Fails unless OwnerHandle refers to an existing window, since a child window needs a
        /// parent. Count is the number of modes, not a mode.
        /// </summary>
        Child = 3,	// Shows a child window. OwnerHandle must be valid.

        Count = 4
    }
}
