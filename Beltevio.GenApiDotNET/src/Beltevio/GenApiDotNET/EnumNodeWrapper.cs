using System;
using System.Diagnostics.CodeAnalysis;
using GenApi_3_4_Beltevio;
using GenICam_3_4_Beltevio;


namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Node wrapper class for an GenICam IEnumeration interface.
    /// </summary>
    public partial class EnumNode : Node, IEnum
    {
        /// <summary>
        /// Wraps a node of the node map; the node map's indexer creates it.
        /// </summary>
        /// <param name="nodeMap">Handle to the parent NodeMap object of this node.</param>
        /// <param name="node">Handle to this node.</param>
        public unsafe EnumNode(IntPtr nodeMap, IntPtr node) : base(nodeMap, node)
        {
            enumHandle = (GenApi_3_4_Beltevio.IEnumeration*)node.ToPointer();
        }

        /// <summary>
        /// Numeric value of the current entry.
        /// </summary>
        public unsafe Int64 IntValue
        {
            get
            {
                CheckStatus();
                Int64 retVal = Module1.GetEnumIntValue(enumHandle);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                CheckStatus();
                Module1.SetEnumIntValue(enumHandle, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Symbolic name of the current entry.
        /// </summary>
        public unsafe String StringValue
        {
            get
            {
                CheckStatus();
                String retVal = Module1.GetEnumStringValue(enumHandle);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                CheckStatus();
                Module1.SetEnumStringValue(enumHandle, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Implicit conversion operator to string.
        /// </summary>
        /// <param name="obj">EnumNode object.</param>
        /// <returns><see cref="IEnum.StringValue">StringValue</see> of the EnumNode element.</returns>
        public static implicit operator String(EnumNode obj)
        {
            // Converting to string gives the entry's symbolic name. Converting to long gives its
            // numeric value.
            return obj.StringValue;
        }


        /// <summary>
        /// Implicit assignment operator.
        /// </summary>
        /// <param name="value">Value to assign to the <see cref="IEnum.IntValue">IntValue property</see>.</param>
        /// <returns>The EnumNode object itself.</returns>
        [System.Runtime.CompilerServices.SpecialName]
        public EnumNode op_Assign(Int64 value)
        {
            // Selects the entry by its numeric value.
            this.IntValue = value;

            return this;
        }


        /// <summary>
        /// Implicit assignment operator.
        /// </summary>
        /// <param name="value">Value to assign to the <see cref="IEnum.StringValue">StringValue property</see>.</param>
        /// <returns>The EnumNode object itself.</returns>
        [System.Runtime.CompilerServices.SpecialName]
        public EnumNode op_Assign(String value)
        {
            // Selects the entry by its symbolic name. This is the overload picked for string
            // literals.
            this.StringValue = value;

            return this;
        }


        private unsafe GenApi_3_4_Beltevio.IEnumeration *enumHandle;
    }
}
