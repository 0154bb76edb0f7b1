using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using GenApi_3_4_Beltevio;
using GenICam_3_4_Beltevio;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Base Node.
    /// </summary>
    public partial class Node : INode
    {
        /// <summary>
        /// Sets up the Node object; it should be called before interacting with the object.
        /// </summary>
        /// <param name="nodeMap">Handle to the parent NodeMap object of this node.</param>
        /// <param name="handle">Handle to this node.</param>
        public unsafe Node(IntPtr nodeMap, IntPtr handle)
        {
            // The node handle is checked before the map handle. If both are null, the INode
            // message is reported.
            this.m_pNodeHandle = (GenApi_3_4_Beltevio.INode*)handle.ToPointer();
            if (this.m_pNodeHandle == null)
            {
                throw new InvalidCastException("The given handle is not a valid INode object");
            }

            this.m_pNodeMap = (GenApi_3_4_Beltevio.INodeMap*)nodeMap.ToPointer();
            if (this.m_pNodeMap == null)
            {
                throw new InvalidCastException("The given handle is not a valid INodeMap object");
            }

            // Maps the pointer returned by each registration to its CNodeCallback. Holding the
            // callback here keeps it reachable as long as this node, as CNodeCallback requires.
            this.m_Dict = new Dictionary<IntPtr, CNodeCallback>();
        }


        /// <summary>
        /// Fetches the NodeMap object the node belongs to.
        /// </summary>
        public unsafe NodeMap NodeMap
        {
            get
            {
                // A null m_pNodeHandle is how every member of this class detects disposal.
                if (m_pNodeHandle == null)
                {
                    throw new InvalidOperationException("Node has been disposed");
                }

                IntPtr handle = new IntPtr(m_pNodeMap);
                // Each read creates a new NodeMap wrapper. Two reads give distinct objects over
                // the same native map pointer.
                NodeMap retVal = new NodeMap(handle);

                GC.KeepAlive(this);

                return retVal;
            }
        }


        /// <summary>
        /// Registers a callback for an event to a node with the eCallbackType as specified. The callback handler then 
        /// runs in the same/different thread as the node the callback is associated with. If multiple callbacks of the 
        /// same type are registered to the same node, then their execution order is not deterministic.
        /// @note
        /// Avoid cascading or iterative registration of callbacks, especially within callback functions
        /// - Deadlock risk if callbacks register or deregister callbacks being called at that point
        /// - Caution: Callbacks continue to be active after function exit until deregistration, so
        /// callback pointers may become dangling.
        /// The callbackHandlerMethodBody can be defined within a class and may be a static method of that class. The
        /// registration creates its own unsafe context where native execution may continue. There may be an elevation
        /// of security warning for the user that may be dismissed but will not show again unless the class changes.
        /// The 'paramter' parameter that can be passed to the handler, must be defined in the callbackHandlerMethodBody
        /// to extract the user information.
        /// </summary>
        /// <param name="handler">[in] Reference to the handler (i.e class::method) that gets called when node is updated.</param>
        /// <param name="param">[in] User parameters if any to the callbackHandlerMethodBody are present else null.</param>
        /// <param name="callbackType">[in] The type of callback to be registered as an enumerator, for specifics please see the Search tutorial.</param>
        /// <returns>The callback object which was created will be returned as an IntPtr, this can be used to deregister.</returns>
        public unsafe IntPtr RegisterCallbackMethod(NodeEventHandler handler, object[] param, eCallbackType callbackType)
        {
            if (m_pNodeHandle == null)
            {
                throw new InvalidOperationException("Node has been disposed");
            }

            IntPtr retVal;

            // The constructor throws if this node's handle is null. The disposal check above
            // reports that case first.
            CNodeCallback cb = new CNodeCallback(this);
            retVal = cb.RegisterMethod(handler, param, callbackType);
            // Dictionary.Add throws ArgumentException if the pointer is already a key, so each
            // registration must return a distinct pointer. If registration throws, nothing is
            // stored.
            m_Dict.Add(retVal, cb);

            GC.KeepAlive(this);

            return retVal;
        }

        /// <summary>
        /// This is an overloaded method of RegisterCallbackMethod(NodeEventHandler handler, object[] param, enum callbackType).
        /// Registers a callback for an event to a node with the type set to eCallbackType.PostInsideLock. See respective 
        /// function for further details.
        /// </summary>
        /// <param name="handler">[in] Reference to the handler (i.e class::method) that gets called when node is updated.</param>
        /// <param name="param">[in] User defined parameters or NULL if the registered callback expects none.</param>
        /// <returns>The callback object which was created will be returned as an IntPtr, this can be used to deregister.</returns>
        public IntPtr RegisterCallbackMethod(NodeEventHandler handler, object[] param)
        {
            // Uses PostInsideLock as the default callback type. The two overloads below use the
            // same default.
            return RegisterCallbackMethod(handler, param, eCallbackType.PostInsideLock);
        }

        /// <summary>
        /// This is an overloaded method of RegisterCallbackMethod(NodeEventHandler handler, object[] param, enum callbackType).
        /// Registers a callback for an event without user defined parameters. See respective function for further details.
        /// </summary>
        /// <param name="handler">[in] Reference to the handler (i.e class::method) that gets called when node is updated.</param>
        /// <param name="callbackType">[in] The type of callback to be registered as an enumerator, for specifics please see the Search tutorial.</param>
        /// <returns>The callback object which was created will be returned as an IntPtr, this can be used to deregister.</returns>
        public IntPtr RegisterCallbackMethod(NodeEventHandler handler, eCallbackType callbackType)
        {
            // A null param means the handler receives null as its user parameters.
            return RegisterCallbackMethod(handler, null, callbackType);
        }


        /// <summary>
        /// Fetches the display name of the node.
        /// </summary>
        public unsafe string DisplayName
        {
            get
            {
                CheckStatus();

                GenICam_3_4_Beltevio.gcstring name;
                Module1.GetNodeDisplayName(&name, (GenApi_3_4_Beltevio.IBase*)m_pNodeHandle);
                string retVal = Module1.SByteToString(Module1.GetStringCStr(&name));
                GenICam_3_4_Beltevio.gcstring.Destroy(&name);

                GC.KeepAlive(this);

                return retVal;
            }
        }


        /// <summary>
        /// Releases the registered callbacks; the node counts as disposed afterwards.
        /// </summary>
        private unsafe void InternalDispose()
        {
            foreach (CNodeCallback cb in m_Dict.Values)
            {
                cb.Dispose();
            }
            m_Dict.Clear();
            m_pNodeHandle = null;
        }


        /// <summary>
        /// Checks whether node has been disposed, if yes, then an exception is thrown.
        /// </summary>
        protected unsafe void CheckStatus()
        {
            if (m_pNodeHandle == null)
            {
                throw new InvalidOperationException("Node has been disposed");
            }
        }


        /// <summary>
        /// Destructor
        /// </summary>
        ~Node()
        {
            // On the finalizer path, Dispose(false) does no work in this class.
            this.Dispose(false);
        }
        

        /// <summary>
        /// Called by Dispose(). Free managed resources here.
        /// </summary>
        /// <param name="disposing">
        /// If this is true, free managed resources.
        /// </param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
        {
            // disposing is true if Dispose is used by user
            if (disposing)
            {
                // InternalDispose runs only on an explicit Dispose call.
                this.InternalDispose();
            }
        }
        private unsafe GenApi_3_4_Beltevio.INodeMap *m_pNodeMap;
        // Holds the registered callbacks
        private Dictionary<IntPtr, CNodeCallback> m_Dict;
    }
}
