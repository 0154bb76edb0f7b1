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
