using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Beltevio.GenApiDotNET
{
    internal partial class CNodeCallback : IDisposable
    {


        #region IDisposable----------------------------------------------------------------------------

        /// <summary>
        /// Called by Dispose() and the class's destructor. Free managed or unmanaged resources here.
        /// </summary>
        /// <param name="disposing">
        /// If this is true, free managed resources. If it's false, free native resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Managed and native cleanup are exclusive here: an explicit Dispose frees only
            // managed resources, finalization only native ones.
            if (disposing)
            {
                // Free managed resources
                this.InternalDispose();
            }
            else
            {
                // Free native resources
                this.Free();
            }
        }

        #endregion
    }


    public partial class Node : INode
    {

        /// <summary>
        /// Get the encapsulated handle
        /// </summary>
        /// <returns>The handle to the object</returns>
        unsafe public IntPtr Handle
        {
            get
            {
                GenApi_3_4_Beltevio.INode* node = m_pNodeHandle;

                if (node == null)
                {
                    throw new InvalidOperationException("Node has been disposed");
                }

                IntPtr handle = new IntPtr(node);

                return handle;
            }
        }

        /// <summary>
        /// This is an overloaded method of RegisterCallbackMethod(NodeEventHandler handler, object[] param, enum callbackType).
        /// Registers a callback for an event without user defined parameters and with callback type set as
        /// eCallbackType.PostInsideLock. See respective function for further details.
        /// </summary>
        /// <param name="handler">[in] Reference to the handler (i.e class::method) that gets called when node is updated.</param>
        /// <returns>The callback object which was created will be returned as an IntPtr, this can be used to deregister.</returns>
        unsafe public IntPtr RegisterCallbackMethod(NodeEventHandler handler)
        {
            return RegisterCallbackMethod(handler, null, eCallbackType.PostInsideLock);
        }

        private unsafe GenApi_3_4_Beltevio.INode* m_pNodeHandle;
        #region IDisposable----------------------------------------------------------------------------

        /// <summary>
        /// Release the resources held by this object
        /// </summary>
        public void Dispose()
        {
            // Free managed objects
            Dispose(true);

            // Tell the GC not to call the destructor
            GC.SuppressFinalize(this);
        }
        #endregion
    }


    public partial class BoolNode : Node, IBool
    {
        unsafe private GenApi_3_4_Beltevio.IBoolean* booleanHandle;
    }


    public partial class NodeMap : INodeMap, IDeviceInfo
    {
        unsafe private GenApi_3_4_Beltevio.INodeMap* m_pNodeMap;
    }
}
