using System;
using System.Runtime.InteropServices;
using Beltevio.GenApiDotNET;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// A GUI window, such as device selection, image display, node map or graph.
    /// </summary>
    public interface IStWnd : IStRegisterCallback
    {
        IStWndInfo GetIStWndInfo();
        INodeMap GetINodeMap();
        IntPtr GetWindowHandle();
        String Title { get; set; }
        /// <summary>
        /// Position and size are returned together through out parameters.
        /// </summary>
        void GetPosition(out int x, out int y, out int width, out int height);
        void SetPosition(int x, int y, int width, int height);
        bool IsVisible { [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] get; }
        /// <summary>
        /// VisibleMenu and VisibleStatusBar use single-byte bool marshalling for both get and set.
        /// </summary>
        bool VisibleMenu { [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]get; [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]set; }
        bool VisibleStatusBar { [return: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]get; [param: System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)]set; }
        void SetUserStatusBarText(String value);
        /// <summary>
        /// Pass a parent window handle when using Child mode; see eStWindowMode.
        /// </summary>
        void Show(IntPtr hParentWnd, eStWindowMode windowMode);
        /// <summary>
        /// This overload takes no parent window.
        /// </summary>
        void Show(eStWindowMode windowMode);
        void Close();
    }
}
