using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Display window that can be shown standalone or inside a parent window and positioned in
    /// pixels.
    /// </summary>
    public partial interface IStWnd : IStRegisterCallback
    {
        /// <summary>
        /// Gets an IStWndInfo object.
        /// </summary>
        /// <returns>an IStWndInfo object.</returns>
        IStWndInfo GetIStWndInfo();

        /// <returns>a window handle.</returns>
        IntPtr GetWindowHandle();

        /// <summary>
        /// Gets and sets a window title.
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Gets a window position.
        /// </summary>
        /// <param name="x">A position of X-axis.</param>
        /// <param name="y">A position of Y-axis.</param>
        /// <param name="width">A width of IStWnd object.</param>
        /// <param name="height">A height of IStWnd object.</param>
        void GetPosition(out int x, out int y, out int width, out int height);

        /// <summary>
        /// Sets a window position.
        /// </summary>
        /// <param name="x">A position of X-axis.</param>
        /// <param name="y">A position of Y-axis.</param>
        /// <param name="width">A width of IStWnd object.</param>
        /// <param name="height">A height of IStWnd object.</param>
        void SetPosition(int x, int y, int width, int height);

        /// <summary>
        /// Gets a visible status of IStWnd object window.
        /// </summary>
        bool IsVisible { get; }

        /// <summary>
        /// Gets and sets a visible status of menu in IStWnd object window.
        /// </summary>
        bool VisibleMenu { get; set; }

        /// <summary>
        /// Gets and sets a visible status of status bar in IStWnd object window.
        /// </summary>
        bool VisibleStatusBar { get; set; }

        /// <summary>
        /// Sets a user text in status bar.
        /// </summary>
        /// <param name="value">A user text in status bar.</param>
        void SetUserStatusBarText(string value);

        /// <summary>
        /// Displays IStWnd window.
        /// </summary>
        /// <param name="hParentWnd">A handle of parent window.</param>
        /// <param name="windowMode">Selects a window mode.</param>
        void Show(IntPtr hParentWnd, eStWindowMode windowMode);

        /// <summary>
        /// Close IStWnd object window.
        /// </summary>
        void Close();
    }
}
