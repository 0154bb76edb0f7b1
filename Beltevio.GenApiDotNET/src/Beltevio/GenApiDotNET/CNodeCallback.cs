using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using GenApi_3_4_Beltevio;
using GenICam_3_4_Beltevio;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Used to create a callback in the background which can be registered to specified nodes and 
    /// which forwards a node callback event to a corresponding event handler. An instance of this type should be
    /// embedded into a node wrapper object and must remain alive as long as it is used by the node.
    /// </summary>
    partial class CNodeCallback : System.IDisposable
    {
        /// <summary>
        /// The NodeCallback can be created for any registered GenApi node.
        /// </summary>
        /// <param name="node">Node; use <c>((INodeMap) NodeMap()).GetNode(name)</c> to get the corresponding node.</param>
        public unsafe CNodeCallback(Node node)
        {
            // The fields are cleared before the handle check. A null node throws
            // NullReferenceException when node.Handle is read, not the InvalidCastException below.
            // A disposed node throws InvalidOperationException from Node.Handle.
            updatedEvent = null;
            m_Param = null;
            callbackHelper = null;
            m_Node = node;

            System.IntPtr handle = node.Handle;
            if (handle.ToPointer() == (void*) 0)
            {
                throw new System.InvalidCastException("The given handle is not a valid INode object");
            }

            GC.KeepAlive(this);
        }


        /// <summary>
        /// Destructor
        /// </summary>
        ~CNodeCallback()
        {
            // This is the finalizer path. It still ends in Free, the same as an explicit Dispose,
            // but other managed objects may already have been finalized at this point.
            this.Dispose(false);
        }


        private void InternalDispose()
        {
            this.Free();
        }


        /// <summary>
        /// Direct call of the callback; only for debug purposes.
        /// </summary>
        public void Raise()
        {
            // Calls the handlers directly with the stored node and parameters. It does not go
            // through a native notification.
            this.raise_Updated(m_Node, m_Param);
        }


        /// <summary>
        /// Returns the handle of the node the callback is attached to as a <c>(void*)</c>.
        /// </summary>
        public System.IntPtr Handle
        {
            get
            {
                // Throws InvalidOperationException once the node has been disposed.
                System.IntPtr retVal = m_Node.Handle;

                GC.KeepAlive(this);

                return retVal;
            }
        }


        /// <summary>
        /// Invoked when the registered callback is called.
        /// </summary>
        private event NodeEventHandler Updated
        {
            add
            {
                // Delegate.Combine returns value itself when no handler is set yet. Removing the
                // last handler leaves null again, which raise_Updated checks.
                updatedEvent = (NodeEventHandler)System.Delegate.Combine(updatedEvent, value);

                GC.KeepAlive(this);
            }
            remove
            {
                updatedEvent = (NodeEventHandler)System.Delegate.Remove(updatedEvent, value);

                GC.KeepAlive(this);
            }
        }



        [System.Runtime.CompilerServices.SpecialName]
        // Raises the updated-event
        private void raise_Updated(INode node, object[] param)
        {
            // When no handler is attached, raising the event does nothing.
            if (updatedEvent != null)
            {
                updatedEvent(node, param);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Registers the handler with its parameters on the node.
        /// </summary>
        /// <returns>The native callback, which identifies this registration.</returns>
        internal unsafe IntPtr RegisterMethod(NodeEventHandler handler, object[] param, eCallbackType callbackType)
        {
            Updated += handler;
            m_Param = param;

            callbackHelper = (Native.NodeUpdatedHelper*)Marshal.AllocHGlobal(sizeof(Native.NodeUpdatedHelper));
            *(long*)&callbackHelper->Target = GCHandle.ToIntPtr(GCHandle.Alloc(this)).ToInt64();
            Module1.RegisterNodeCallback(&callbackHelper->NodeCallback, (GenApi_3_4_Beltevio.INode*)m_Node.Handle, (GenApi_3_4_Beltevio._ECallbackType)callbackType);

            GC.KeepAlive(this);

            return (IntPtr)callbackHelper;
        }


        /// <summary>
        /// Takes the callback off the node and frees its native side.
        /// </summary>
        private unsafe void Free()
        {
            if (callbackHelper != null)
            {
                Module1.UnregisterNodeCallback(&callbackHelper->NodeCallback);
                Module1.FreeGcHandle(&callbackHelper->Target);
                Marshal.FreeHGlobal((IntPtr)callbackHelper);
                callbackHelper = null;
            }
        }


        /// <summary>
        /// Release the resources held by this object
        /// </summary>
        public void Dispose()
        {   
            this.Dispose(true);
            // Finalization is suppressed after an explicit dispose so that the finalizer does not
            // run Free a second time.
            GC.SuppressFinalize(this);

            GC.KeepAlive(this);
        }


        // Handler to the callback method called when the callback is executed.
        private NodeEventHandler       updatedEvent;
        // User parameters containing event specific information
        private object[]               m_Param;
        // Internal callback helper class to facilitate callback mechanism
        private unsafe Native.NodeUpdatedHelper* callbackHelper;
        // handle of the node callback should be registered to; use (pNode) node.Handle to set
        private Node                   m_Node;
    }
}
