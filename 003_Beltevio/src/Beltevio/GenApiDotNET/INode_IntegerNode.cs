namespace Beltevio.GenApiDotNET
{
    public partial class IntegerNode : Node, IInteger
    {
        private bool asBoolean = false;
        unsafe private GenApi_3_4_Beltevio.IInteger* integerNodeHandle;

        /// <summary>
        /// Reading through the conversion queries the device each time.
        /// </summary>
        public static implicit operator long(IntegerNode obj)
        {
            return obj.Value;
        }

        public IntegerNode op_Assign(long value)
        {
            this.Value = value;
            return this;
        }
    }

    public partial class IntRegNode : RegisterNode, IInteger
    {
        private bool asBoolean = false;
        unsafe private GenApi_3_4_Beltevio.IInteger* integerNodeHandle;


        /// <summary>
        /// Same integer interface as IntegerNode, but backed by a register.
        /// </summary>
        public static implicit operator long(IntRegNode obj)
        {
            return obj.Value;
        }

        public IntRegNode op_Assign(long value)
        {
            this.Value = value;
            return this;
        }
    }
}
