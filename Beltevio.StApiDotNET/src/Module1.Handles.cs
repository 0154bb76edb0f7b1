using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

internal static partial class Module1
{
    /// <summary>
    /// Rebuilds the GCHandle whose integer value sits in the first eight bytes of a native block;
    /// the pointer must be non-null and point at such a slot.
    /// </summary>
    private static unsafe GCHandle HandleAt(void* nativeBlock)
    {
        // The slot is read as a full 64-bit value on every platform; a handle stored as a 32-bit
        // value would leave the upper half undefined.
        IntPtr handleValue = new IntPtr(*(long*)nativeBlock);
        // Converts the stored integer back into a GCHandle; a zero or already freed value makes
        // the handle invalid, and reading Target then throws.
        return (GCHandle)handleValue;
    }

    /// <summary>
    /// Frees the handle and zeroes its slot so later reads see zero rather than a stale handle;
    /// calling it twice on the same slot therefore fails on the zero value.
    /// </summary>
    private static unsafe void FreeHandleAt(void* nativeBlock)
    {
        // Free must run before the slot is cleared, since the handle is rebuilt from the slot's
        // contents.
        GCHandle handle = HandleAt(nativeBlock);
        handle.Free();
        *(long*)nativeBlock = 0L;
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

    internal static unsafe void DisposeNativeObject(std.DefectivePixelVector* list)
    {
        DestroyDefectivePixelList(list);
    }

    internal static unsafe std._Iterator_base_aux* IncrementIterator(std._Iterator_base_aux* iterator)
    {
        // Advances in place and returns the same pointer, so calls can be chained like a native
        // pre-increment.
        AdvanceIterator((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    /// <summary>
    /// Moves a vector iterator to the next element.
    /// </summary>
    internal static unsafe void AdvanceIterator(std._Iterator_base_aux* iterator)
    {
        // The iterators walked here are those of the defective pixel list
        // (std.DefectivePixelVector): each holds the address of its element.
        *(StApi._SStDefectivePixelInformation_t**)iterator += 1;
    }

    internal static unsafe byte[] GetByteArrayTarget(ByteArrayHolder* nativeBlock)
    {
        // The cast throws InvalidCastException if the handle holds anything other than a byte
        // array; the same holds for each typed getter below.
        return (byte[])HandleAt(nativeBlock).Target;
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
    internal static unsafe void FreeSbyteArrayHandle(SByteArrayHolder* nativeBlock)
    {
        FreeHandleAt(nativeBlock);
    }

    internal static unsafe sbyte[] GetSbyteArrayTarget(SByteArrayHolder* nativeBlock)
    {
        return (sbyte[])HandleAt(nativeBlock).Target;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeUshortArrayHandle(UShortArrayHolder* nativeBlock)
    {
        FreeHandleAt(nativeBlock);
    }

    internal static unsafe ushort[] GetUshortArrayTarget(UShortArrayHolder* nativeBlock)
    {
        return (ushort[])HandleAt(nativeBlock).Target;
    }

    internal static unsafe short[] GetShortArrayTarget(ShortArrayHolder* nativeBlock)
    {
        return (short[])HandleAt(nativeBlock).Target;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeUintArrayHandle(UIntArrayHolder* nativeBlock)
    {
        FreeHandleAt(nativeBlock);
    }

    internal static unsafe uint[] GetUintArrayTarget(UIntArrayHolder* nativeBlock)
    {
        return (uint[])HandleAt(nativeBlock).Target;
    }

    internal static unsafe int[] GetIntArrayTarget(IntArrayHolder* nativeBlock)
    {
        return (int[])HandleAt(nativeBlock).Target;
    }

    internal static unsafe float[] GetFloatArrayTarget(FloatArrayHolder* nativeBlock)
    {
        return (float[])HandleAt(nativeBlock).Target;
    }

    [DebuggerStepThrough]
    internal static unsafe void FreeUlongArrayHandle(ULongArrayHolder* nativeBlock)
    {
        FreeHandleAt(nativeBlock);
    }

    internal static unsafe ulong[] GetUlongArrayTarget(ULongArrayHolder* nativeBlock)
    {
        return (ulong[])HandleAt(nativeBlock).Target;
    }

    internal static unsafe long[] GetLongArrayTarget(LongArrayHolder* nativeBlock)
    {
        return (long[])HandleAt(nativeBlock).Target;
    }

    internal static unsafe double[] GetDoubleArrayTarget(DoubleArrayHolder* nativeBlock)
    {
        return (double[])HandleAt(nativeBlock).Target;
    }

    internal static unsafe StApi.IStGraphDataBufferList* ToGraphDataBufferListPointer(IntPtr type)
    {
        return (StApi.IStGraphDataBufferList*)type.ToPointer();
    }

    internal static unsafe void ReleaseNativeBuffer(std.LevelAdjustPointVector* list)
    {
        DestroyLevelAdjustPointList(list);
    }

    internal static unsafe std._Iterator_base_aux* AdvanceIteratorView(std._Iterator_base_aux* iterator)
    {
        AdvanceIterator((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    internal static unsafe Beltevio.StApiDotNET.CCallback GetCallbackTarget(CallbackHolder* nativeBlock)
    {
        return (Beltevio.StApiDotNET.CCallback)HandleAt(nativeBlock).Target;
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
        FreeCallbackHandle((CallbackHolder*)p);
        delete(p, (ulong)sizeof(Beltevio.StApiDotNET.Native.CallbackHelper));
    }

    /// <summary>
    /// The function the SDK calls for each event with the callback helper as its context: raises
    /// the CCallback with the event's parameter object.
    /// </summary>
    internal static unsafe void RaiseCallback(StApi.IStCallbackParamBase* param, void* context)
    {
        GetCallbackTarget((CallbackHolder*)context).Raise(Beltevio.StApiDotNET.CStCallbackParamBase.Create((IntPtr)param));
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
        FreeAllocatorHandle((AllocatorHolder*)p);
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
        FreeSpecificTypeAllocatorHandle((SpecificTypeAllocatorHolder*)p);
        delete(p, (ulong)sizeof(Beltevio.StApiDotNET.CStAllocatorSpecificTypeNative));
    }

    /// <summary>
    /// The SDK's member of a pixel format, through StApiAdapterApp.Module1.ToNativePixelFormat; a
    /// format that it marks -1 has no native member and throws.
    /// </summary>
    internal static StApi.EStPixelFormatNamingConvention_t MapPixelFormat(Beltevio.StApiDotNET.eStPixelFormatNamingConvention pixelFormat)
    {
        StApi.EStPixelFormatNamingConvention_t format = StApiAdapterApp.Module1.ToNativePixelFormat(pixelFormat);
        if ((int)format == -1)
        {
            throw new Beltevio.GenApiDotNET.InvalidArgumentException("The pixel format " + pixelFormat + " has no native member.");
        }
        return format;
    }
}
