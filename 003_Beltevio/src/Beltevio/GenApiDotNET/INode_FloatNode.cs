namespace Beltevio.GenApiDotNET
{
    public partial class FloatNode : Node, IFloat
    {
        unsafe private GenApi_3_4_Beltevio.IFloat* floatHandle;

        /// <summary>
        /// Each conversion performs a live read of the node value.
        /// </summary>
        public static implicit operator double(FloatNode obj)
        {
            return obj.Value;
        }

        public FloatNode op_Assign(double value)
        {
            this.Value = value;
            return this;
        }
    }

    public partial class FloatRegNode : RegisterNode, IFloat
    {
        /// <summary>
        /// A float view over a register, which also keeps the register behaviour it inherits.
        /// </summary>
        unsafe private GenApi_3_4_Beltevio.IFloat* floatHandle;

        public static implicit operator double(FloatRegNode obj)
        {
            return obj.Value;
        }

        public FloatRegNode op_Assign(double value)
        {
            this.Value = value;
            return this;
        }
    }
}
