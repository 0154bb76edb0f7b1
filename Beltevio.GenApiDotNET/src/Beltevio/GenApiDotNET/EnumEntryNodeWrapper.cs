using System;
using System.Diagnostics.CodeAnalysis;
using GenApi_3_4_Beltevio;
using GenICam_3_4_Beltevio;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Node wrapper class for an GenICam IEnumEntry interface.
    /// </summary>
    public partial class EnumEntryNode : Node, IEnumEntry
    {
        /// <summary>
        /// Wraps a node of the node map; the node map's indexer creates it.
        /// </summary>
        /// <param name="nodeMap">Handle to the parent NodeMap object of this node.</param>
        /// <param name="node">Handle to this node.</param>
        public unsafe EnumEntryNode(IntPtr nodeMap, IntPtr node) : base(nodeMap, node)
        {
            enumEntryHandle = (GenApi_3_4_Beltevio.IEnumEntry*)node.ToPointer();
        }

        /// <summary>
        /// Symbolic name of the entry.
        /// </summary>
        public unsafe String Symbolic
        {
            get
            {
                CheckStatus();
                String retVal = Module1.GetEntrySymbolic(enumEntryHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        /// <summary>
        /// Numeric value of the entry.
        /// </summary>
        public unsafe Int64 Value
        {
            get
            {
                CheckStatus();
                Int64 retVal = Module1.GetEntryValue(enumEntryHandle);
                GC.KeepAlive(this);
                return retVal;
            }
        }

        /// <summary>
        /// Implicit conversion operator to string.
        /// </summary>
        /// <param name="obj">EnumEntryNode object.</param>
        /// <returns><see cref="IEnumEntry.Symbolic">Symbolic</see> of the EnumEntryNode element.</returns>
        public static implicit operator String(EnumEntryNode obj)
        {
            // A null obj throws NullReferenceException before Symbolic is read.
            return obj.Symbolic;
        }

        /// <summary>
        /// Implicit conversion operator to long.
        /// </summary>
        /// <param name="obj">EnumEntryNode object.</param>
        /// <returns><see cref="IEnumEntry.Value">Value</see> of the EnumEntryNode element.</returns>
        public static implicit operator Int64(EnumEntryNode obj)
        {
            // Gives the entry's numeric value. This can differ from the position of the entry in
            // the enumeration.
            return obj.Value;
        }


        private unsafe GenApi_3_4_Beltevio.IEnumEntry *enumEntryHandle;
    }
}
