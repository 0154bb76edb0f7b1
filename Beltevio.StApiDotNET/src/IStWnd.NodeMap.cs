using System;
using System.Runtime.InteropServices;
using Beltevio.GenApiDotNET;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// A GUI window, such as device selection, image display, node map or graph.
    /// </summary>
    public partial interface IStWnd : IStRegisterCallback
    {
        /// <summary>
        /// Gets an INodeMap object.
        /// </summary>
        /// <returns>an INodeMap object.</returns>
        INodeMap GetINodeMap();
        /// <summary>
        /// This overload takes no parent window.
        /// </summary>
        void Show(eStWindowMode windowMode);
    }
}
