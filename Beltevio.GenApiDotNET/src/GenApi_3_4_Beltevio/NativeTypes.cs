/*
 * Declares fixed-size struct types with no usable content that mirror native GenApi and GenICam
 * objects. Managed code uses them to hold typed pointers, such as the INode*, IFloat* and IString*
 * handles that the node classes store and pass to Module1. Each struct's size comes from its
 * StructLayout Size, and its one private long fills only the first eight bytes. Two enums carry
 * the numeric values for visibility levels and callback timing.
 */
using System.Runtime.InteropServices;

namespace GenApi_3_4_Beltevio
{
    /// <summary>
    /// Twenty-four bytes: the long covers eight, and the layout pads the other sixteen, so pointer
    /// arithmetic and arrays step by twenty-four.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct CNodeCallback
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord16A
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord16B
    {
        private long data;
    }

    /// <summary>
    /// Eight bytes, the width of one pointer in a 64-bit process. Most node interfaces below share
    /// this size, and casting a pointer between them, as FloatRegNode does with node.ToPointer(),
    /// only reinterprets the same address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IBase
    {
        private long data;
    }

    /// <summary>
    /// IBoolean, ICategory and ICommand are forty bytes wide, so dereferencing one of these
    /// pointers by value copies all forty bytes, not just the first eight.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct IBoolean
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct ICategory
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct ICommand
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IDeviceInfo
    {
        private long data;
    }

    /// <summary>
    /// Node interfaces and holders. Every native object starts with the GCHandle of the node-map
    /// object behind it, so a pointer may be cast between a node interface and its base.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct INode
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct INodeMap
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IValue
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IInteger
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IFloat
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IString
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IEnumeration
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IEnumEntry
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IRegister
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IPort
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NodeMapPointer
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NodePointer
    {
        private long data;
    }

    /// <summary>
    /// The autovector types are sixteen bytes (two longs), and the vector types below are
    /// twenty-four (three longs).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct double_autovector_t
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct int64_autovector_t
    {
        private long data;
    }

    /// <summary>
    /// The nested iterator types are distinct from those of node_vector and gcstring_vector, so an
    /// iterator of one vector cannot be passed where another's is expected.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct value_vector
    {
        private long data;

        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct iterator
        {
            private long data;
        }

        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct const_iterator
        {
            private long data;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct node_vector
    {
        private long data;

        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct iterator
        {
            private long data;
        }

        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct const_iterator
        {
            private long data;
        }
    }

    /// <summary>
    /// Values rise from Beginner at 0 to Invisible at 3, so a comparison such as level &lt;= Expert
    /// selects only Beginner and Expert.
    /// </summary>
    internal enum _EVisibility
    {
        Beginner = 0,
        Expert = 1,
        Guru = 2,
        Invisible = 3
    }

    /// <summary>
    /// Numbering starts at 1, so default(_ECallbackType), which is 0, names neither member.
    /// </summary>
    internal enum _ECallbackType
    {
        cbPostInsideLock = 1,
        cbPostOutsideLock = 2
    }
}

namespace GenICam_3_4_Beltevio
{
    /// <summary>
    /// Same twenty-four-byte shape as the GenApi vectors, with its own eight-byte iterator types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct gcstring_vector
    {
        private long data;

        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct iterator
        {
            private long data;
        }

        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct const_iterator
        {
            private long data;
        }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ByteArray
    {
        private long data;
    }

    /// <summary>
    /// Each native exception type is declared at eight bytes, so dereferencing one by value copies
    /// only eight bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct GenericException
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct DynamicCastException
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TimeoutException
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LogicalErrorException
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RuntimeException
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct PropertyException
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct OutOfRangeException
    {
        private long data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct InvalidArgumentException
    {
        private long data;
    }
}
