// The native types that Module1 and the wrappers name by pointer, and the C++/CLI start-up names
// that Module1's start-up code uses, declared in their plainest form. Size attributes mirror the
// native object sizes; only pointers to these are used, never their fields. The start-up code never
// runs: the library has no module initializer. The names GenApiDotNET already declares (namespace CrtImplementationDetails,
// CppImplementationDetails.__clr_placement_new_t, __scrt_native_startup_state, _s__ThrowInfo, _EXCEPTION_POINTERS,
// gcstring_vector, the GenICam exceptions, INode, INodeMap) are used from there.
using System;
using System.Runtime.InteropServices;

namespace GenICam_3_4_Beltevio
{
    /// <summary>
    /// A source location (file, line, function) as the GenICam exceptions record it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct SourceLocation
    {
        private long data;
    }
}

namespace std
{
    /// <summary>
    /// std::vector of _SStDefectivePixelInformation_t (begin, end, capacity).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct DefectivePixelVector
    {
        private long data;
    }

    /// <summary>
    /// std::vector of _SStLevelAdjustPointInfo (begin, end, capacity).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct LevelAdjustPointVector
    {
        private long data;
    }

    /// <summary>
    /// An iterator over one of the vectors above.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _Iterator_base_aux
    {
        private long data;
    }
}

namespace StGenTL_1_5
{
    /// <summary>
    /// GenTL error codes (GC_ERR_*), as StApi.GenTLException.Error holds them.
    /// </summary>
    internal enum GC_ERROR_LIST
    {
    }
}

namespace Beltevio.StApiDotNET.Native
{
    /// <summary>
    /// The native list of data streams behind CStDataStreamArray: a std::vector of
    /// IStDataStreamReleasable* (begin, end, capacity).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct DataStreamArrayHelper
    {
        private long data;
    }

    /// <summary>
    /// The native side of a CCallback: its first 8 bytes hold the GCHandle of the CCallback.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CallbackHelper
    {
        private long data;
    }
}

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Native allocator that hands the SDK's allocation requests to an IStAllocatorManaged; its
    /// first 8 bytes hold the GCHandle of that allocator.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CStAllocatorNative
    {
        private long data;
    }

    /// <summary>
    /// Native allocator that hands the SDK's allocation requests to an
    /// IStSpecificTypeAllocatorManaged; its first 8 bytes hold the GCHandle of that allocator.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CStAllocatorSpecificTypeNative
    {
        private long data;
    }
}

namespace Microsoft.VisualC
{
    /// <summary>
    /// C++/CLI metadata attribute; it has no effect here.
    /// </summary>
    internal sealed class DebugInfoInPDBAttribute : Attribute
    {
    }

    /// <summary>
    /// C++/CLI metadata attribute; it has no effect here.
    /// </summary>
    internal sealed class MiscellaneousBitsAttribute : Attribute
    {
        public MiscellaneousBitsAttribute(int bits)
        {
        }
    }
}

// GCHandle holders: the first 8 bytes of each hold a GCHandle to a managed object of the kind named.

/// <summary>byte[]</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ByteArrayHolder
{
    private long data;
}

/// <summary>object</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ObjectHolder
{
    private long data;
}

/// <summary>IStAllocatorManaged</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AllocatorHolder
{
    private long data;
}

/// <summary>double[]</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DoubleArrayHolder
{
    private long data;
}

/// <summary>long[]</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LongArrayHolder
{
    private long data;
}

/// <summary>ulong[]</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ULongArrayHolder
{
    private long data;
}

/// <summary>float[]</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FloatArrayHolder
{
    private long data;
}

/// <summary>int[]</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IntArrayHolder
{
    private long data;
}

/// <summary>uint[]</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct UIntArrayHolder
{
    private long data;
}

/// <summary>short[]</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ShortArrayHolder
{
    private long data;
}

/// <summary>ushort[]</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct UShortArrayHolder
{
    private long data;
}

/// <summary>sbyte[]</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SByteArrayHolder
{
    private long data;
}

/// <summary>IStSpecificTypeAllocatorManaged</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SpecificTypeAllocatorHolder
{
    private long data;
}

/// <summary>CCallback</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CallbackHolder
{
    private long data;
}

/// <summary>The error message (string) of CrtImplementationDetails.LanguageSupport.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ErrorMessageHolder
{
    private long data;
}

/// <summary>
/// The CRT start-up state and calls that Module1's start-up code names.
/// </summary>
internal static unsafe partial class Module1
{
    internal static uint __scrt_native_dllmain_reason;
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    internal static bool initialized;
    internal static bool perProcessInitialized;
    internal static int activeDomainCount;
    internal static bool nativeCrtStarted;
    internal static bool nativeInitialized;
    internal static delegate*<void>* exitListBegin;
    internal static ulong exitListSize;
    internal static delegate*<void>* exitListEnd;

    internal static bool HasPerProcessInitializers() => false;
    internal static bool HasNativeInitializers() => false;
    internal static void InitializeDefaultDomain() { }
    internal static void InitializeStages(CrtImplementationDetails.LanguageSupport* languageSupport) { }
    internal static void UninitializeDefaultDomain() { }
    internal static void StoreAppDomainValue(object value) { }
    internal static object GetAppDomainValue() => null;
    internal static void ClearAppDomainValue() { }
    internal static void _app_exit_callback() { }
    internal static void _exit_callback() { }
}
