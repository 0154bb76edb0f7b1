using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

internal static partial class Module1
{
    /// <summary>
    /// Rebuilds the GCHandle whose integer value sits in the first eight bytes of a native block;
    /// the pointer must be non-null and point at such a slot.
    /// </summary>
    private static unsafe GCHandle HandleAt(void* t)
    {
        // The slot is read as a full 64-bit value on every platform; a handle stored as a 32-bit
        // value would leave the upper half undefined.
        IntPtr handleValue = new IntPtr(*(long*)t);
        // Converts the stored integer back into a GCHandle; a zero or already freed value makes
        // the handle invalid, and reading Target then throws.
        return (GCHandle)handleValue;
    }

    /// <summary>
    /// Frees the handle and zeroes its slot so later reads see zero rather than a stale handle;
    /// calling it twice on the same slot therefore fails on the zero value.
    /// </summary>
    private static unsafe void FreeHandleAt(void* t)
    {
        // Free must run before the slot is cleared, since the handle is rebuilt from the slot's
        // contents.
        GCHandle handle = HandleAt(t);
        handle.Free();
        *(long*)t = 0L;
    }

    internal static unsafe string FromSbytePointer(sbyte* str)
    {
        // Reads bytes up to the first zero byte; the pointer must be non-null and the text must
        // end with a zero byte.
        return new string(str);
    }

    /// <summary>
    /// Reinterprets the address without checking it; a zero IntPtr yields a null interface pointer.
    /// </summary>
    internal static unsafe StApi.IStImage* ToImagePointer(IntPtr type)
    {
        return (StApi.IStImage*)type.ToPointer();
    }

    internal static unsafe StApi.IStImageBufferReleasable* ToImageBufferReleasablePointer(IntPtr type)
    {
        return (StApi.IStImageBufferReleasable*)type.ToPointer();
    }

    internal static unsafe void DisposeNativeObject(std.aa* t)
    {
        DestroyDefectivePixelList(t);
    }

    internal static unsafe std._Iterator_base_aux* IncrementIterator(std._Iterator_base_aux* t)
    {
        // Advances in place and returns the same pointer, so calls can be chained like a native
        // pre-increment.
        AdvanceIterator((std._Iterator_base_aux*)t);
        return t;
    }

    /// <summary>
    /// Moves a vector iterator to the next element.
    /// </summary>
    internal static unsafe void AdvanceIterator(std._Iterator_base_aux* t)
    {
        // The iterators walked here are those of the defective pixel list (std.aa): each holds
        // the address of its element.
        *(StApi._SStDefectivePixelInformation_t**)t += 1;
    }

    internal static unsafe byte[] GetByteArrayTarget(ah* t)
    {
        // The cast throws InvalidCastException if the handle holds anything other than a byte
        // array; the same holds for each typed getter below.
        return (byte[])HandleAt(t).Target;
    }

    internal static unsafe StApi.IStSystem* ToSystemPointer(IntPtr type)
    {
        return (StApi.IStSystem*)type.ToPointer();
    }

    internal static unsafe GenApi_3_4_Beltevio.INodeMap* ToNodeMapPointer(IntPtr type)
    {
        return (GenApi_3_4_Beltevio.INodeMap*)type.ToPointer();
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeSbyteArrayHandle(bi* t)
    {
        FreeHandleAt(t);
    }

    internal static unsafe sbyte[] GetSbyteArrayTarget(bi* t)
    {
        return (sbyte[])HandleAt(t).Target;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeUshortArrayHandle(bh* t)
    {
        FreeHandleAt(t);
    }

    internal static unsafe ushort[] GetUshortArrayTarget(bh* t)
    {
        return (ushort[])HandleAt(t).Target;
    }

    internal static unsafe short[] GetShortArrayTarget(bg* t)
    {
        return (short[])HandleAt(t).Target;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeUintArrayHandle(bf* t)
    {
        FreeHandleAt(t);
    }

    internal static unsafe uint[] GetUintArrayTarget(bf* t)
    {
        return (uint[])HandleAt(t).Target;
    }

    internal static unsafe int[] GetIntArrayTarget(be* t)
    {
        return (int[])HandleAt(t).Target;
    }

    internal static unsafe float[] GetFloatArrayTarget(bd* t)
    {
        return (float[])HandleAt(t).Target;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeUlongArrayHandle(bc* t)
    {
        FreeHandleAt(t);
    }

    internal static unsafe ulong[] GetUlongArrayTarget(bc* t)
    {
        return (ulong[])HandleAt(t).Target;
    }

    internal static unsafe long[] GetLongArrayTarget(bb* t)
    {
        return (long[])HandleAt(t).Target;
    }

    internal static unsafe double[] GetDoubleArrayTarget(ba* t)
    {
        return (double[])HandleAt(t).Target;
    }

    internal static unsafe StApi.IStGraphDataBufferList* ToGraphDataBufferListPointer(IntPtr type)
    {
        return (StApi.IStGraphDataBufferList*)type.ToPointer();
    }

    internal static unsafe void ReleaseNativeBuffer(std.bm* t)
    {
        DestroyLevelAdjustPointList(t);
    }

    internal static unsafe std._Iterator_base_aux* AdvanceIteratorView(std._Iterator_base_aux* t)
    {
        AdvanceIterator((std._Iterator_base_aux*)t);
        return t;
    }

    internal static unsafe Beltevio.StApiDotNET.CCallback GetCallbackTarget(br* t)
    {
        return (Beltevio.StApiDotNET.CCallback)HandleAt(t).Target;
    }

    /// <summary>
    /// The native side of a CCallback: its first 8 bytes hold the GCHandle that RaiseCallback
    /// reads back.
    /// </summary>
    internal static unsafe Beltevio.StApiDotNET.Native.CallbackHelper* CreateCallbackHelper(Beltevio.StApiDotNET.CCallback callback)
    {
        return NewHandleBlock<Beltevio.StApiDotNET.Native.CallbackHelper>(callback);
    }

    internal static unsafe void DestroyCallbackHelper(Beltevio.StApiDotNET.Native.CallbackHelper* p)
    {
        FreeCallbackHandle((br*)p);
        delete(p, (ulong)sizeof(Beltevio.StApiDotNET.Native.CallbackHelper));
    }

    /// <summary>
    /// The function the SDK calls for each event with the callback helper as its context: raises
    /// the CCallback with the event's parameter object.
    /// </summary>
    internal static unsafe void RaiseCallback(StApi.IStCallbackParamBase* param, void* context)
    {
        GetCallbackTarget((br*)context).Raise(Beltevio.StApiDotNET.CStCallbackParamBase.Create((IntPtr)param));
    }

    internal static unsafe GenApi_3_4_Beltevio.INode* ToNodePointer(IntPtr type)
    {
        return (GenApi_3_4_Beltevio.INode*)type.ToPointer();
    }

    /// <summary>
    /// A native allocator for the SDK: its first 8 bytes hold the GCHandle of the managed allocator
    /// that GetAllocator reads back.
    /// </summary>
    internal static unsafe Beltevio.StApiDotNET.CStAllocatorNative* CreateAllocatorNative(Beltevio.StApiDotNET.IStAllocatorManaged allocator)
    {
        return NewHandleBlock<Beltevio.StApiDotNET.CStAllocatorNative>(allocator);
    }

    /// <summary>
    /// A native block of type T whose first 8 bytes hold a GCHandle of the target.
    /// </summary>
    private static unsafe T* NewHandleBlock<T>(object target) where T : unmanaged
    {
        T* p = (T*)@new((ulong)sizeof(T));
        *(long*)p = (long)GCHandle.ToIntPtr(GCHandle.Alloc(target));
        return p;
    }

    internal static unsafe void DestroyAllocatorNative(Beltevio.StApiDotNET.CStAllocatorNative* p)
    {
        FreeAllocatorHandle((aj*)p);
        delete(p, (ulong)sizeof(Beltevio.StApiDotNET.CStAllocatorNative));
    }

    /// <summary>
    /// A native specific-type allocator for the SDK: its first 8 bytes hold the GCHandle of the
    /// managed allocator that GetSpecificTypeAllocator reads back.
    /// </summary>
    internal static unsafe Beltevio.StApiDotNET.CStAllocatorSpecificTypeNative* CreateSpecificTypeAllocatorNative(Beltevio.StApiDotNET.IStSpecificTypeAllocatorManaged allocator)
    {
        return NewHandleBlock<Beltevio.StApiDotNET.CStAllocatorSpecificTypeNative>(allocator);
    }

    internal static unsafe void DestroySpecificTypeAllocatorNative(Beltevio.StApiDotNET.CStAllocatorSpecificTypeNative* p)
    {
        FreeSpecificTypeAllocatorHandle((bj*)p);
        delete(p, (ulong)sizeof(Beltevio.StApiDotNET.CStAllocatorSpecificTypeNative));
    }

    /// <summary>
    /// The SDK's member of a pixel format, through StApiAdapterApp.Module1.rm; a format that rm
    /// marks -1 has no native member and throws.
    /// </summary>
    internal static StApi.EStPixelFormatNamingConvention_t MapPixelFormat(Beltevio.StApiDotNET.eStPixelFormatNamingConvention pixelFormat)
    {
        StApi.EStPixelFormatNamingConvention_t format = StApiAdapterApp.Module1.rm(pixelFormat);
        if ((int)format == -1)
        {
            throw new Beltevio.GenApiDotNET.InvalidArgumentException("The pixel format " + pixelFormat + " has no native member.");
        }
        return format;
    }
}
