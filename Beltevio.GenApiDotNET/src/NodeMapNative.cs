/*
 * Maps native node and node-map pointers back to the managed GenApi objects behind them and runs
 * feature reads and writes on those objects. NativeNode reads the GCHandle kept in the first 8
 * bytes of a block and returns its target as the type asked for, or null. The IsSubClass checks
 * test a node's kind through that null. The typed getters and setters resolve their node the same
 * way and run inside Call, so a GenApi.GenICamException surfaces as the Beltevio exception of the
 * same ErrorKind.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native GenApi calls the node wrappers make: a node or map pointer leads, through the
/// GCHandle in its first eight bytes, to the node-map object behind it.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// One unmanaged byte that the static constructor sets to zero, so it reads as a zero-length C
    /// string.
    /// </summary>
    private static readonly IntPtr EmptyCStr = Marshal.AllocHGlobal(1);

    /// <summary>
    /// A static constructor runs before any static member of Module1 is first used, so the byte is
    /// already zero when EmptyCStr is first read.
    /// </summary>
    static Module1()
    {
        *(byte*)EmptyCStr = 0;
    }

    internal static T NativeNode<T>(void* block) where T : class
    {
        // A null block returns null without touching memory, so GetNodeByName and the IsSubClass
        // checks can pass null through.
        if (block == null)
        {
            return null;
        }

        // The first 8 bytes hold the GCHandle.ToIntPtr value that NativeBlock.Alloc writes there,
        // so the block must be at least 8 bytes long.
        nint handleValue = new System.IntPtr(*(long*)block);
        System.Runtime.InteropServices.GCHandle gcHandle = (GCHandle)handleValue;
        // With `as`, a target of another type gives null rather than an exception. For example, a
        // FloatNode block asked for as IntegerNode gives null.
        return gcHandle.Target as T;
    }

    /// <summary>
    /// Runs a node-map call; its failure reaches the caller as the GenericException of its kind.
    /// </summary>
    internal static T Call<T>(Func<T> call)
    {
        // Only GenICamException is translated; any other exception passes through unchanged.
        try
        {
            return call();
        }
        catch (GenApi.GenICamException e)
        {
            // The message, source file and line are carried over. For example, setting Width to
            // 5000 against a Max of 4096 raises OutOfRange and becomes OutOfRangeException;
            // Runtime and any unlisted kind fall to RuntimeException.
            switch (e.Kind)
            {
                case GenApi.ErrorKind.InvalidArgument:
                    throw new Beltevio.GenApiDotNET.InvalidArgumentException(e.Message, e.SourceFileName, e.SourceLine);
                case GenApi.ErrorKind.OutOfRange:
                    throw new Beltevio.GenApiDotNET.OutOfRangeException(e.Message, e.SourceFileName, e.SourceLine);
                case GenApi.ErrorKind.Access:
                    throw new Beltevio.GenApiDotNET.AccessException(e.Message, e.SourceFileName, e.SourceLine);
                case GenApi.ErrorKind.Logical:
                    throw new Beltevio.GenApiDotNET.LogicalErrorException(e.Message, e.SourceFileName, e.SourceLine);
                default:
                    throw new Beltevio.GenApiDotNET.RuntimeException(e.Message, e.SourceFileName, e.SourceLine);
            }
        }
    }

    internal static void Call(Action call)
    {
        // Wraps the action as a function returning a discarded 0, so void calls share the same
        // exception translation.
        Call(() => { call(); return 0; });
    }

    /// <summary>
    /// The node of that name, or null.
    /// </summary>
    internal static GenApi_3_4_Beltevio.INode* GetNodeByName(GenApi_3_4_Beltevio.INodeMap* pNodeMap, string name)
    {
        // GetNode gives null for an unknown name. The node's Handle allocates its native block on
        // first request and then returns that same block on each later call.
        GenApi.Node node = NativeNode<GenApi.NodeMap>(pNodeMap).GetNode(name);
        return node == null ? null : (GenApi_3_4_Beltevio.INode*)node.Handle;
    }

    internal static bool IsSubClassInt(nint node) => NativeNode<GenApi.IntegerNode>((void*)node) != null;
    /// <summary>
    /// This tests the IRegister interface, so an IntRegNode passes both this check and
    /// IsSubClassInt, because it also derives from IntegerNode.
    /// </summary>
    internal static bool IsSubClassRegister(nint node) => NativeNode<GenApi.IRegister>((void*)node) != null;
    internal static bool IsSubClassString(nint node) => NativeNode<GenApi.StringNode>((void*)node) != null;
    internal static bool IsSubClassFloat(nint node) => NativeNode<GenApi.FloatNode>((void*)node) != null;
    internal static bool IsSubClassEnumeration(nint node) => NativeNode<GenApi.EnumerationNode>((void*)node) != null;
    internal static bool IsSubClassEnumEntry(nint node) => NativeNode<GenApi.EnumEntryNode>((void*)node) != null;
    internal static bool IsSubClassBoolean(nint node) => NativeNode<GenApi.BooleanNode>((void*)node) != null;
    internal static bool IsSubClassCategory(nint node) => NativeNode<GenApi.CategoryNode>((void*)node) != null;
    internal static bool IsSubClassCommand(nint node) => NativeNode<GenApi.CommandNode>((void*)node) != null;
    internal static bool IsSubClassPort(nint node) => NativeNode<GenApi.PortNode>((void*)node) != null;

    internal static long GetIntValue(GenApi_3_4_Beltevio.IInteger* p) => Call(() => NativeNode<GenApi.IntegerNode>(p).Value);
    /// <summary>
    /// The setter checks the range first, then writability in Write, then raises Changed. For Width
    /// with Min 16 and Inc 16, 1280 passes because (1280 - 16) % 16 == 0.
    /// </summary>
    internal static void SetIntValue(GenApi_3_4_Beltevio.IInteger* p, long value) => Call(() => NativeNode<GenApi.IntegerNode>(p).Value = value);
    internal static double GetFloatValue(GenApi_3_4_Beltevio.IFloat* p) => Call(() => NativeNode<GenApi.FloatNode>(p).Value);
    internal static void SetFloatValue(GenApi_3_4_Beltevio.IFloat* p, double value) => Call(() => NativeNode<GenApi.FloatNode>(p).Value = value);
    internal static string GetStringValue(GenApi_3_4_Beltevio.IString* p) => Call(() => NativeNode<GenApi.StringNode>(p).Value);
    internal static void SetStringValue(GenApi_3_4_Beltevio.IString* p, string value) => Call(() => NativeNode<GenApi.StringNode>(p).Value = value);
    internal static bool GetBoolValue(GenApi_3_4_Beltevio.IBoolean* p) => Call(() => NativeNode<GenApi.BooleanNode>(p).Value);
    internal static void SetBoolValue(GenApi_3_4_Beltevio.IBoolean* p, bool value) => Call(() => NativeNode<GenApi.BooleanNode>(p).Value = value);
    internal static long GetEnumIntValue(GenApi_3_4_Beltevio.IEnumeration* p) => Call(() => NativeNode<GenApi.EnumerationNode>(p).IntValue);
    /// <summary>
    /// A value that matches no entry raises InvalidArgument, which arrives as
    /// InvalidArgumentException.
    /// </summary>
    internal static void SetEnumIntValue(GenApi_3_4_Beltevio.IEnumeration* p, long value) => Call(() => NativeNode<GenApi.EnumerationNode>(p).IntValue = value);
    internal static string GetEnumStringValue(GenApi_3_4_Beltevio.IEnumeration* p) => Call(() => NativeNode<GenApi.EnumerationNode>(p).StringValue);
    internal static void SetEnumStringValue(GenApi_3_4_Beltevio.IEnumeration* p, string value) => Call(() => NativeNode<GenApi.EnumerationNode>(p).StringValue = value);
    /// <summary>
    /// These read get-only properties with no access check, so they run without Call.
    /// </summary>
    internal static string GetEntrySymbolic(GenApi_3_4_Beltevio.IEnumEntry* p) => NativeNode<GenApi.EnumEntryNode>(p).Symbolic;
    internal static long GetEntryValue(GenApi_3_4_Beltevio.IEnumEntry* p) => NativeNode<GenApi.EnumEntryNode>(p).Value;
}
