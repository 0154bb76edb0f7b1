using System;
using GenApi_3_4_Beltevio;
using GenICam_3_4_Beltevio;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// NodeMap wrapper class for an GenICam INodeMap interface and IDeviceInfo interface.
    /// </summary> 
    public partial class NodeMap : INodeMap, IDeviceInfo
    {
        /// <summary>
        /// Wraps the native node map behind the handle.
        /// </summary>
        /// <param name="handle">Handle to an INodeMap object.</param>
        public unsafe NodeMap(IntPtr handle)
        {
            m_pNodeMap = Module1.ToNodeMapPointer(handle);
            if (m_pNodeMap == null)
            {
                throw new InvalidCastException("The given handle is not a valid INodeMap object");
            }
        }

        /// <summary>
        /// Queries the node with the 'name' and wraps it by its kind.
        /// </summary>
        /// <param name="name">Name of node to fetch.</param>
        /// <returns>Node object with the specified name.</returns>
        public unsafe INode this[string name]
        {
            get
            {
                GenApi_3_4_Beltevio.INode* node = Module1.GetNodeByName(m_pNodeMap, name);
                if (node == null)
                {
                    throw new InvalidArgumentException("Node '" + name + "' does not exist in the node map");
                }

                INode retVal = Module1.CreateNodeWrapper((nint)m_pNodeMap, (nint)node);

                GC.KeepAlive(this);

                return retVal;
            }
        }

        /// <summary>
        /// Template method that is used to get a node with a shielded cast so that the automatic compiler
        /// upcast checks for correctness. Queries the node with the 'name'.
        /// </summary>
        /// <typeparam name="TNode">Type of node to fetch.</typeparam>
        /// <param name="name">Name of node to fetch.</param>
        /// <returns>Node object with the specified name.</returns>
        public TNode GetNode<TNode>(string name) where TNode : INode
        {
            return (TNode)(object)this[name];
        }

        /// <summary>
        /// Fetches the handle to the node map object.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                unsafe
                {
                    IntPtr ptr = new IntPtr(m_pNodeMap);
                    IntPtr retVal = ptr;

                    GC.KeepAlive(this);

                    return retVal;   
                }
            }
        }
        private unsafe GenApi_3_4_Beltevio.IDeviceInfo *m_pDeviceInfo;
    }
}
