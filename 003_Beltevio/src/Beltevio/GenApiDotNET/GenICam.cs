using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Beltevio.GenApiDotNET
{
    internal partial class CNodeCallback : IDisposable
    {
        /// <summary>
        /// Node.Handle already throws once the node is disposed, so this check only catches a null
        /// pointer that slipped through.
        /// </summary>
        unsafe public CNodeCallback(Node node)
        {
            m_Node = node;

            if (node.Handle.ToPointer() == null)
            {
                throw new InvalidCastException("The given handle is not a valid INode object");
            }
        }

        /// <summary>
        /// Raise the Updated event
        /// </summary>
        public void Raise()
        {
            // Copies to locals so the handler receives the values as they were at the time of
            // raising.
            INode node = m_Node;
            object[] param = m_Param;

            // Raising is a no-op when no handler is attached.
            if (Updated != null)
            {
                Updated(node, param);
            }
        }

        /// <summary>
        /// Get the encapsulaed handle
        /// </summary>
        /// <returns>The handle to the object</returns>
        public IntPtr Handle
        {
            get { return m_Node.Handle; }
        }

        private event NodeEventHandler Updated;
        private object[] m_Param;

        unsafe private Beltevio.GenApiDotNET.Native.NodeUpdatedHelper* callbackHelper;

        private Node m_Node;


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
                this.DisposeManagedResources();
            }
            else
            {
                // Free native resources
                this.DisposeNativeResources();
            }
        }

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


    public partial class Node : INode
    {
        /// <summary>
        /// Both pointers must be non-null; a null handle or node map fails construction with
        /// InvalidCastException.
        /// </summary>
        unsafe public Node(IntPtr nodeMap, IntPtr handle)
        {
            m_pNodeHandle = (GenApi_3_4_Beltevio.INode*)handle.ToPointer();

            if (m_pNodeHandle == null)
            {
                throw new InvalidCastException("The given handle is not a valid INode object");
            }

            m_pNodeMap = (GenApi_3_4_Beltevio.INodeMap*)nodeMap.ToPointer();

            if (m_pNodeMap == null)
            {
                throw new InvalidCastException("The given handle is not a valid INodeMap object");
            }

            // Maps each registration cookie to its callback so the callback object stays
            // referenced while registered.
            m_Dict = new Dictionary<IntPtr, CNodeCallback>();
        }

        /// <summary>
        /// Each call wraps the same native map in a new NodeMap object, so two results are not
        /// reference-equal.
        /// </summary>
        unsafe public NodeMap NodeMap
        {
            get
            {
                // A null node pointer marks the node as disposed; every accessor checks it first.
                if (m_pNodeHandle == null)
                {
                    throw new InvalidOperationException("Node has been disposed");
                }

                IntPtr handle = new IntPtr(m_pNodeMap);

                return new NodeMap(handle);
            }
        }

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
        /// Registration goes through a fresh CNodeCallback per handler.
        /// </summary>
        unsafe public IntPtr RegisterCallbackMethod(NodeEventHandler handler, object[] param, eCallbackType callbackType)
        {
            if (m_pNodeHandle == null)
            {
                throw new InvalidOperationException("Node has been disposed");
            }

            IntPtr cookie;

            CNodeCallback callback = new CNodeCallback(this);

            cookie = callback.RegisterMethod(handler, param, callbackType);

            // Dictionary.Add throws on a duplicate cookie, so each returned cookie must be
            // distinct.
            m_Dict.Add(cookie, callback);

            return cookie;
        }

        /// <summary>
        /// Overloads without a callback type default to PostInsideLock; without param they pass
        /// null.
        /// </summary>
        unsafe public IntPtr RegisterCallbackMethod(NodeEventHandler handler, object[] param)
        {
            return RegisterCallbackMethod(handler, param, eCallbackType.PostInsideLock);
        }

        unsafe public IntPtr RegisterCallbackMethod(NodeEventHandler handler, eCallbackType callbackType)
        {
            return RegisterCallbackMethod(handler, null, callbackType);
        }

        unsafe public IntPtr RegisterCallbackMethod(NodeEventHandler handler)
        {
            return RegisterCallbackMethod(handler, null, eCallbackType.PostInsideLock);
        }


        /// <summary>
        /// Shared guard for derived node types before they touch the native pointer.
        /// </summary>
        unsafe protected void CheckStatus()
        {
            if (m_pNodeHandle == null)
            {
                throw new InvalidOperationException("Node has been disposed");
            }
        }

        private unsafe GenApi_3_4_Beltevio.INode* m_pNodeHandle;

        private unsafe GenApi_3_4_Beltevio.INodeMap* m_pNodeMap;

        private Dictionary<IntPtr, CNodeCallback> m_Dict;


        #region IDisposable----------------------------------------------------------------------------

        /// <summary>
        /// Called by Dispose(). Free managed resources here.
        /// </summary>
        /// <param name="disposing">
        /// If this is true, free managed resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the managed path exists; finalization does nothing here.
            if (disposing)
            {
                // Free managed resources
                this.DisposeManagedResources();
            }
        }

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

        /// <summary>
        /// The conversion reads the device every time it is used; a null node throws
        /// NullReferenceException.
        /// </summary>
        public static implicit operator bool(BoolNode obj)
        {
            return obj.Value;
        }

        /// <summary>
        /// Returns this so assignments can chain, mirroring the native assignment operator.
        /// </summary>
        public BoolNode op_Assign([MarshalAs(UnmanagedType.U1)] bool value)
        {
            this.Value = value;
            return this;
        }
    }


    public partial class NodeMap : INodeMap, IDeviceInfo
    {
        unsafe private GenApi_3_4_Beltevio.INodeMap* m_pNodeMap;

        /// <summary>
        /// Get the encapsulated handle
        /// </summary>
        /// <returns>The handle to the object</returns>
        unsafe public IntPtr Handle
        {
            get
            {
                IntPtr handle = new IntPtr(m_pNodeMap);

                return handle;
            }
        }

        unsafe private GenApi_3_4_Beltevio.IDeviceInfo* m_pDeviceInfo;

        /// <summary>
        /// An explicit cast, so a node of another kind throws InvalidCastException instead of
        /// returning null.
        /// </summary>
        public TNode GetNode<TNode>(string name) where TNode : INode
        {
            return (TNode)(this[name]);
        }
    }
}
