/*
 * Holds the native integer-interface pointer for IntegerNode and a false-initialized flag for
 * IntRegNode.
 */
namespace Beltevio.GenApiDotNET
{
    public partial class IntegerNode : Node, IInteger
    {
        unsafe private GenApi_3_4_Beltevio.IInteger* integerNodeHandle;
    }

    public partial class IntRegNode : RegisterNode, IInteger
    {
        private bool asBoolean = false;
    }
}
