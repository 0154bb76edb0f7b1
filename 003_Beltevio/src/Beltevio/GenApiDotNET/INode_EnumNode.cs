namespace Beltevio.GenApiDotNET
{
    public partial class EnumNode : Node, IEnum
    {
        unsafe private GenApi_3_4_Beltevio.IEnumeration* enumHandle;

        /// <summary>
        /// Converts to the symbolic entry name; the long conversion below gives the numeric value.
        /// </summary>
        public static implicit operator string(EnumNode obj)
        {
            return obj.StringValue;
        }

        public static implicit operator long(EnumNode obj)
        {
            return obj.IntValue;
        }

        /// <summary>
        /// Setting by integer or by symbol both go through the node's validated setters.
        /// </summary>
        public EnumNode op_Assign(long value)
        {
            this.IntValue = value;
            return this;
        }

        public EnumNode op_Assign(string value)
        {
            this.StringValue = value;
            return this;
        }
    }

    public partial class EnumEntryNode : Node, IEnumEntry
    {
        unsafe private GenApi_3_4_Beltevio.IEnumEntry* enumEntryHandle;

        public static implicit operator string(EnumEntryNode obj)
        {
            return obj.Symbolic;
        }

        public static implicit operator long(EnumEntryNode obj)
        {
            return obj.Value;
        }
    }
}
