namespace Beltevio.GenApiDotNET
{
    public partial class EnumNode : Node, IEnum
    {

        /// <summary>
        /// Implicit conversion operator to long.
        /// </summary>
        /// <param name="obj">EnumNode object.</param>
        /// <returns><see cref="IEnum.IntValue">IntValue</see> of the EnumNode element.</returns>
        public static implicit operator long(EnumNode obj)
        {
            return obj.IntValue;
        }
    }
}
