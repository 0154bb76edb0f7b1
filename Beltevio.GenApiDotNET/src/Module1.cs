/*
 * Connects native node and string structures to the managed node API, and keeps this module's load
 * and unload bookkeeping. Several helpers use the first eight bytes of a native structure as a
 * slot for a managed value. For gcstring that value is an ANSI text block from Marshal's HGlobal
 * heap; for callbacks and load-error messages it is a GCHandle value. Each slot therefore has an
 * allocate, use and free order that callers must keep. CreateNodeWrapper turns a native node into
 * the matching managed wrapper by testing its kind in a fixed order. Loading goes through
 * LoadModuleSafely, which counts the active domain and sets a stage message before each step, and
 * unloading goes through OnUnloadEvent; both share the static progress, count and flag fields
 * below.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal unsafe partial class Module1
{
    /// <summary>
    /// The first OnUnloadEvent that passes its exchange sets this to 1, so later unload events do
    /// nothing. It is an int rather than a bool so that Interlocked.Exchange can swap it.
    /// </summary>
    [FixedAddressValueType]
    internal static int UnloadStarted;

    /// <summary>
    /// [FixedAddressValueType] keeps this field at one address for the application's lifetime, as
    /// it does for every static here. Only ResetDomainProgress writes it, setting it back to
    /// NotStarted.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress DomainProgress;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress ThreadProgress;

    /// <summary>
    /// This gates OnUnloadEvent: while it is 0 the handler returns without doing anything.
    /// ResetUnloadRegistered writes 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int UnloadRegistered;

    [FixedAddressValueType]
    internal static bool LoaderFlag;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress ProcessProgress;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress ModuleProgress;

    /// <summary>
    /// After _initatexit_app_domain this end pointer equals __onexitbegin_app_domain, which marks
    /// the list as empty. Both hold EncodePointer output, so they must go through DecodePointer
    /// before anyone dereferences them.
    /// </summary>
    [FixedAddressValueType]
    internal static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value read by GetStoredValue. Null means nothing is stored, and StoreValue sets
    /// it to null before assigning.
    /// </summary>
    [FixedAddressValueType]
    internal static void* ValueHolderHandle;

    /// <summary>
    /// Counts TryEnterStartup calls not yet matched by ExitStartup. EnsureStoredValue resets it to
    /// 0 when it has to create a new stored value.
    /// </summary>
    [FixedAddressValueType]
    internal static int StartupRefCount;

    /// <summary>
    /// Capacity of the per-domain exit list in entries. It is set to 32 for a 256-byte block.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    [FixedAddressValueType]
    internal static delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// DecodePointer reverses EncodePointer within the same process. Pointers stored in encoded
    /// form in the exit lists are read back through it.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* DecodePointer(void* _Ptr);

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern void* EncodePointer(void* _Ptr);

    /// <summary>
    /// Declared with MethodImplOptions.Unmanaged and no managed body, so each call runs native
    /// code. The same holds for every extern member below that carries that flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* __RTDynamicCast(void* _P, int _VfDelta, void* _SrcType, void* _TargetType, int _isReference);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __CxxUnregisterExceptionObject(void* _ExceptionPointers, int _RethrowException);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxDetectRethrow(void* _ExceptionPointers);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxRegisterExceptionObject(void* _ExceptionPointers, void* _FrameInfo);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxExceptionFilter(void* _ExceptionPointers, void* _FrameInfo, int _CatchDepth, void* _UnwindState);

    /// <summary>
    /// Frees the text block and writes zero into the slot. A second call then passes IntPtr.Zero to
    /// FreeHGlobal, which does nothing, and GetStringCStr returns EmptyCStr.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static void DisposeGcString(GenICam_3_4_Beltevio.gcstring* this_)
    {
        // A gcstring holds a pointer to its null-terminated text in its first eight bytes.
        Marshal.FreeHGlobal(*(IntPtr*)this_);
        *(IntPtr*)this_ = IntPtr.Zero;
    }

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenApi_3_4_Beltevio.INode* GetNodeFromMap(GenApi_3_4_Beltevio.NodeMapPointer* this_);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void CopyBuffer(void* buffer, ulong size);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DisposeNodeMap(GenApi_3_4_Beltevio.NodeMapPointer* this_);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void @delete(void* ptr, ulong size);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenApi_3_4_Beltevio.NodeMapPointer* AssignNodeMap(GenApi_3_4_Beltevio.NodeMapPointer* this_, GenApi_3_4_Beltevio.IBase* value);

    /// <summary>
    /// ValueIteratorsEqual and ValueIteratorNext complete this item, compare and step set for
    /// value_vector. The string and node vectors below use the same set of calls plus dispose and
    /// copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenApi_3_4_Beltevio.IValue** GetValueIteratorItem(GenApi_3_4_Beltevio.value_vector.iterator* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool ValueIteratorsEqual(GenApi_3_4_Beltevio.value_vector.const_iterator* this_, GenApi_3_4_Beltevio.value_vector.const_iterator* i);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenApi_3_4_Beltevio.value_vector.iterator* ValueIteratorNext(GenApi_3_4_Beltevio.value_vector.iterator* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DisposeValueVector(GenApi_3_4_Beltevio.value_vector* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenApi_3_4_Beltevio.value_vector* CopyValueVector(GenApi_3_4_Beltevio.value_vector* this_);

    /// <summary>
    /// Replaces the gcstring's text with a copy of the null-terminated bytes at pS and returns
    /// this_, so assignments can chain. The bytes pass through a managed string and then
    /// Marshal.StringToHGlobalAnsi, so the gcstring owns a newly allocated block.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static GenICam_3_4_Beltevio.gcstring* AssignGcStringFromSBytes(GenICam_3_4_Beltevio.gcstring* this_, sbyte* pS)
    {
        // The old text is freed after the copy, so pS may point into it.
        IntPtr old = *(IntPtr*)this_;
        *(IntPtr*)this_ = Marshal.StringToHGlobalAnsi(new string(pS));
        // FreeHGlobal ignores IntPtr.Zero, so a gcstring that had no text yet can be assigned as
        // well.
        Marshal.FreeHGlobal(old);
        return this_;
    }

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.gcstring* AssignGcStringFromChars(GenICam_3_4_Beltevio.gcstring* this_, char* pWS);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.gcstring* GetStringIteratorItem(GenICam_3_4_Beltevio.gcstring_vector.iterator* this_);

    [SuppressUnmanagedCodeSecurity]
    internal static sbyte* GetStringCStr(GenICam_3_4_Beltevio.gcstring* this_)
    {
        // A null text pointer, such as the one DisposeGcString leaves, reads as EmptyCStr. Callers
        // get that instead of a null pointer.
        return *(sbyte**)this_ != null ? *(sbyte**)this_ : (sbyte*)EmptyCStr;
    }

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool StringIteratorsEqual(GenICam_3_4_Beltevio.gcstring_vector.const_iterator* this_, GenICam_3_4_Beltevio.gcstring_vector.const_iterator* i);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.gcstring_vector.iterator* StringIteratorNext(GenICam_3_4_Beltevio.gcstring_vector.iterator* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DisposeStringVector(GenICam_3_4_Beltevio.gcstring_vector* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.gcstring_vector* CopyStringVector(GenICam_3_4_Beltevio.gcstring_vector* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenApi_3_4_Beltevio.INode** GetNodeIteratorItem(GenApi_3_4_Beltevio.node_vector.iterator* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool NodeIteratorsEqual(GenApi_3_4_Beltevio.node_vector.const_iterator* this_, GenApi_3_4_Beltevio.node_vector.const_iterator* i);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenApi_3_4_Beltevio.node_vector.iterator* NodeIteratorNext(GenApi_3_4_Beltevio.node_vector.iterator* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DisposeNodeVector(GenApi_3_4_Beltevio.node_vector* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenApi_3_4_Beltevio.node_vector* CopyNodeVector(GenApi_3_4_Beltevio.node_vector* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double* ResizeDoubleAutoVector(GenApi_3_4_Beltevio.double_autovector_t* this_, ulong cell);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ulong GetDoubleAutoVectorSize(GenApi_3_4_Beltevio.double_autovector_t* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DisposeDoubleAutoVector(GenApi_3_4_Beltevio.double_autovector_t* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern long* ResizeInt64AutoVector(GenApi_3_4_Beltevio.int64_autovector_t* this_, ulong cell);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern ulong GetInt64AutoVectorSize(GenApi_3_4_Beltevio.int64_autovector_t* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DisposeInt64AutoVector(GenApi_3_4_Beltevio.int64_autovector_t* this_);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool IsNodePointerValid(GenApi_3_4_Beltevio.NodePointer* this_);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ReleaseNodePointer(GenApi_3_4_Beltevio.NodePointer* this_);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenApi_3_4_Beltevio.NodePointer* AssignNodePointer(GenApi_3_4_Beltevio.NodePointer* this_, GenApi_3_4_Beltevio.IBase* value);

    /// <summary>
    /// Writes a new ANSI copy of the managed node's DisplayName into result and returns result.
    /// Whatever result held before is overwritten without being freed, so result should be fresh
    /// storage. The caller owns the new block and releases it with DisposeGcString.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static GenICam_3_4_Beltevio.gcstring* GetNodeDisplayName(GenICam_3_4_Beltevio.gcstring* result, GenApi_3_4_Beltevio.IBase* pNode)
    {
        *(IntPtr*)result = Marshal.StringToHGlobalAnsi(NativeNode<GenApi.Node>(pNode).DisplayName);
        return result;
    }

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool CompareVisibility(GenApi_3_4_Beltevio._EVisibility _left, GenApi_3_4_Beltevio._EVisibility _right);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool IsImplemented(GenApi_3_4_Beltevio.IBase* pInode);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool IsNodeWritable(GenApi_3_4_Beltevio.IBase* pInode);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool IsNodeAvailable(GenApi_3_4_Beltevio.IBase* pInode);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool IsNodeReadOnly(GenApi_3_4_Beltevio.IBase* pInode);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.gcstring* CloneGcString(GenICam_3_4_Beltevio.gcstring* this_);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern bool IsNodeMapValid(GenApi_3_4_Beltevio.NodeMapPointer* this_);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* AllocateMemory(ulong _Count);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.gcstring* GetStringConstIteratorItem(GenICam_3_4_Beltevio.gcstring_vector.const_iterator* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.gcstring_vector.const_iterator* StringConstIteratorNext(GenICam_3_4_Beltevio.gcstring_vector.const_iterator* this_);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.ByteArray* AssignByteArray(GenICam_3_4_Beltevio.ByteArray* this_, sbyte* additionalSpace, int unused, sbyte* suffix);

    [SuppressUnmanagedCodeSecurity]
    internal static GenApi_3_4_Beltevio.CNodeCallback* RegisterNodeCallback(GenApi_3_4_Beltevio.CNodeCallback* this_, GenApi_3_4_Beltevio.INode* pNode, GenApi_3_4_Beltevio._ECallbackType callbackType)
    {
        // this_ starts a NodeUpdatedHelper, whose GCHandle names the CNodeCallback to raise. The
        // callback keeps the GCHandle of what takes the handler off the node again: it holds the
        // node itself, since the host's node map may free the node's block before a callback is
        // unregistered (at the latest by the finalizer when the program ends).
        nint helper = (nint)this_;
        // On each change the lambda looks up the callback through the helper's GCHandle, so it
        // raises whatever CNodeCallback that handle names at that moment. The changed node passed
        // to the lambda is not used.
        Action<GenApi.Node> raise = changed => GetCallbackFromHandle(&((Beltevio.GenApiDotNET.Native.NodeUpdatedHelper*)helper)->Target).Raise();
        GenApi.Node node = NativeNode<GenApi.Node>(pNode);
        node.Changed += raise;
        // Removal needs this exact raise instance, so the closure keeps it instead of building a
        // new delegate.
        Action unregister = () => node.Changed -= raise;
        ((IntPtr*)this_)[0] = GCHandle.ToIntPtr(GCHandle.Alloc(unregister));
        return this_;
    }

    /// <summary>
    /// Runs the stored unregister action, then frees its handle. The slot is not cleared
    /// afterwards, so call this once per RegisterNodeCallback.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static void UnregisterNodeCallback(GenApi_3_4_Beltevio.CNodeCallback* this_)
    {
        GCHandle unregister = GCHandle.FromIntPtr(((IntPtr*)this_)[0]);
        ((Action)unregister.Target)();
        unregister.Free();
    }

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void SetLastErrorCode(long errorCode);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.GenericException* ConstructGenericException(GenICam_3_4_Beltevio.GenericException* this_, sbyte* msg, sbyte* path, uint line);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.DynamicCastException* ConstructDynamicCastException(GenICam_3_4_Beltevio.DynamicCastException* this_, sbyte* msg, sbyte* path, int line);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.TimeoutException* ConstructTimeoutException(GenICam_3_4_Beltevio.TimeoutException* this_, sbyte* msg, sbyte* path, int line);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.LogicalErrorException* ConstructLogicalErrorException(GenICam_3_4_Beltevio.LogicalErrorException* this_, sbyte* msg, sbyte* path, int line);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.RuntimeException* ConstructRuntimeException(GenICam_3_4_Beltevio.RuntimeException* this_, sbyte* msg, sbyte* path, int line);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.PropertyException* ConstructPropertyException(GenICam_3_4_Beltevio.PropertyException* this_, sbyte* msg, sbyte* path, int line);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.OutOfRangeException* ConstructOutOfRangeException(GenICam_3_4_Beltevio.OutOfRangeException* this_, sbyte* msg, sbyte* path, int line);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.InvalidArgumentException* ConstructInvalidArgumentException(GenICam_3_4_Beltevio.InvalidArgumentException* this_, sbyte* msg, sbyte* path, int line);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _CxxThrowException(void* pExceptionObject, _s__ThrowInfo* pThrowInfo);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern GenICam_3_4_Beltevio.gcstring* AppendGcString(GenICam_3_4_Beltevio.gcstring* this_, GenICam_3_4_Beltevio.gcstring* s);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern char* GetWideCharPointer(GenICam_3_4_Beltevio.gcstring.WideCharValue* this_);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void DisposeWideChars(GenICam_3_4_Beltevio.gcstring.WideCharValue* this_);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void* _getFiberPtrId();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint millisec);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void abort();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* param0);

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void** __current_exception_context();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void** __current_exception();

    /// <summary>
    /// Reads bytes up to the first zero byte into a managed string.
    /// </summary>
    internal static unsafe string SByteToString(sbyte* str)
    {
        return new string(str);
    }

    /// <summary>
    /// No check is made; IntPtr.Zero simply becomes a null node map pointer.
    /// </summary>
    internal static unsafe GenApi_3_4_Beltevio.INodeMap* ToNodeMapPointer(IntPtr type)
    {
        return (GenApi_3_4_Beltevio.INodeMap*)type.ToPointer();
    }

    /// <summary>
    /// Tests the node's kind in a fixed order and builds the first wrapper that matches. Combined
    /// register checks come before the plain kind. For example, a node that is both an integer and
    /// a register becomes an IntRegNode, while a node that is only an integer becomes an
    /// IntegerNode; string and float work the same way. The plain register test comes last, so a
    /// node reporting both register and enumeration becomes an EnumNode.
    /// </summary>
    internal static unsafe Beltevio.GenApiDotNET.INode CreateNodeWrapper(nint nodeMap, nint node)
    {
        System.IntPtr nodeMapHandle = nodeMap;
        // Only the node map handle is checked: a zero map throws InvalidCastException, while node
        // is passed on unchecked.
        if (nodeMapHandle.ToPointer() == null)
        {
            throw new InvalidCastException("The given handle is not a valid INodeMap object");
        }

        if (Module1.IsSubClassInt(node) && Module1.IsSubClassRegister(node))
        {
            return new Beltevio.GenApiDotNET.IntRegNode(nodeMap, node);
        }

        if (Module1.IsSubClassInt(node))
        {
            return new Beltevio.GenApiDotNET.IntegerNode(nodeMap, node);
        }

        if (Module1.IsSubClassString(node) && Module1.IsSubClassRegister(node))
        {
            return new Beltevio.GenApiDotNET.StringRegNode(nodeMap, node);
        }

        if (Module1.IsSubClassString(node))
        {
            return new Beltevio.GenApiDotNET.StringNode(nodeMap, node);
        }

        if (Module1.IsSubClassFloat(node) && Module1.IsSubClassRegister(node))
        {
            return new Beltevio.GenApiDotNET.FloatRegNode(nodeMap, node);
        }

        if (Module1.IsSubClassFloat(node))
        {
            return new Beltevio.GenApiDotNET.FloatNode(nodeMap, node);
        }

        if (Module1.IsSubClassEnumeration(node))
        {
            return new Beltevio.GenApiDotNET.EnumNode(nodeMap, node);
        }

        if (Module1.IsSubClassEnumEntry(node))
        {
            return new Beltevio.GenApiDotNET.EnumEntryNode(nodeMap, node);
        }

        if (Module1.IsSubClassBoolean(node))
        {
            return new Beltevio.GenApiDotNET.BoolNode(nodeMap, node);
        }

        if (Module1.IsSubClassCategory(node))
        {
            return new Beltevio.GenApiDotNET.CategoryNode(nodeMap, node);
        }

        if (Module1.IsSubClassCommand(node))
        {
            return new Beltevio.GenApiDotNET.CommandNode(nodeMap, node);
        }

        if (Module1.IsSubClassPort(node))
        {
            return new Beltevio.GenApiDotNET.PortNode(nodeMap, node);
        }

        if (Module1.IsSubClassRegister(node))
        {
            return new Beltevio.GenApiDotNET.RegisterNode(nodeMap, node);
        }

        // A node of any other kind gives null, not an exception.
        return null;
    }

    /// <summary>
    /// Frees the GCHandle whose value sits in the first eight bytes of callbackHandle, then zeroes
    /// that slot.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(CallbackHandle* callbackHandle)
    {
        nint handleValue = new System.IntPtr(*(long*)callbackHandle);
        System.Runtime.InteropServices.GCHandle gcHandle = (GCHandle)handleValue;
        gcHandle.Free();
        *(long*)callbackHandle = 0L;
    }

    /// <summary>
    /// Returns the handle's target as a CNodeCallback. The cast throws InvalidCastException if the
    /// target has another type, and a null target gives null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Beltevio.GenApiDotNET.CNodeCallback GetCallbackFromHandle(CallbackHandle* callbackHandle)
    {
        nint handleValue = new System.IntPtr(*(long*)callbackHandle);
        System.Runtime.InteropServices.GCHandle gcHandle = (GCHandle)handleValue;
        return (Beltevio.GenApiDotNET.CNodeCallback)gcHandle.Target;
    }

    /// <summary>
    /// Allocates a second handle to the same target and stores its value in copy. Source and copy
    /// then each own a handle, and each must be freed with FreeGcHandle.
    /// </summary>
    [SpecialName]
    internal static unsafe CallbackHandle* CloneGcHandle(CallbackHandle* copy, CallbackHandle* source)
    {
        nint handleValue = new System.IntPtr(*(long*)source);
        System.IntPtr copyValue;
        System.Runtime.InteropServices.GCHandle gcHandle = (GCHandle)handleValue;
        copyValue = (nint)GCHandle.Alloc(gcHandle.Target);
        *(long*)copy = copyValue.ToInt64();
        return copy;
    }

    /// <summary>
    /// This placement form has an empty body, so the memory stays with whoever owns it.
    /// </summary>
    internal static unsafe void @delete(void* memory, void* placement, CppImplementationDetails.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// ReleaseOnFailure calls this when cleanup after a failed load throws. The new exception
    /// carries both the original failure and the cleanup failure.
    /// </summary>
    internal static void ThrowNestedLoadError(Exception innerException, Exception nestedException)
    {
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadError(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadErrorWithInner(string errorMessage, Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// RegisterUnloadEvents uses this to add OnUnloadEvent to the uninitializer's handler list.
    /// </summary>
    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Returns false while the recorded native DllMain reason is 0 or 1, and true for any other
    /// value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint dllMainReason = __scrt_native_dllmain_reason;
        switch (dllMainReason)
        {
            case 0:
            case 1:
                return false;
        }

        return true;
    }

    [SecuritySafeCritical]
    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        GC.KeepAlive((object)int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, this is true in two cases. One: per-process
    /// initializers exist but have not run. Two: native initializers exist, have not run, and
    /// native startup is still __uninitialized. Example: if HasPerProcessInitializers is true and
    /// PerProcessInitialized is false, the result is true whatever the native flags are.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool CanRunShutdown()
    {
        int canRun;
        if (Module1.HasPerProcessInitializers() && !Module1.PerProcessInitialized || Module1.HasNativeInitializers() && !Module1.NativeInitialized && __scrt_current_native_startup_state == __scrt_native_startup_state.__uninitialized)
        {
            canRun = 1;
        }
        else
        {
            canRun = 0;
        }

        // The int is narrowed to a byte before the test; since canRun is only ever 0 or 1, the result
        // is unchanged.
        return (byte)canRun != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStartupComplete()
    {
        // Nothing else is checked here; the result is exactly DefaultDomainEntered.
        return Module1.DefaultDomainEntered;
    }

    /// <summary>
    /// Each reset method below writes one static back to its start value (0, false or NotStarted),
    /// with no locking.
    /// </summary>
    internal static void ResetUnloadRegistered()
    {
        Module1.UnloadRegistered = 0;
    }

    internal static void ResetUnloadStarted()
    {
        Module1.UnloadStarted = 0;
    }

    internal static void ResetLoaderFlag()
    {
        Module1.LoaderFlag = false;
    }

    internal static void ResetProcessProgress()
    {
        Module1.ProcessProgress = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void ResetDomainProgress()
    {
        Module1.DomainProgress = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void ResetModuleProgress()
    {
        Module1.ModuleProgress = CrtImplementationDetails.Progress.NotStarted;
    }

    internal static void ResetThreadProgress()
    {
        Module1.ThreadProgress = CrtImplementationDetails.Progress.NotStarted;
    }

    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* LanguageSupport)
    {
        // The message is stored before the step runs. If the step fails, any caller that reads the
        // message handle, as LoadModuleSafely does, reports this stage's text.
        Module1.SetHandleMessage((MessageHandle*)LanguageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        Module1.InitializeDefaultDomain();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* LanguageSupport)
    {
        // Same pattern: the stage message goes in first, then OnUnloadEvent is added as an
        // uninitialize handler.
        Module1.SetHandleMessage((MessageHandle*)LanguageSupport, "The C++ module failed to load during registration for the unload events.\n");
        Module1.RegisterModuleUninitializer(new EventHandler(Module1.OnUnloadEvent));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks and clears PerProcessInitialized. _cexit runs only when
    /// NativeStartedFromConstructor is set, and in that case the startup state goes back to
    /// __uninitialized and the flag is cleared. NativeInitialized is cleared either way, and the
    /// method returns 0.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int ExitCallbackHandler(void* cookie)
    {
        _exit_callback();
        Module1.PerProcessInitialized = false;
        if (Module1.NativeStartedFromConstructor)
        {
            Module1._cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.__uninitialized;
            Module1.NativeStartedFromConstructor = false;
        }

        Module1.NativeInitialized = false;
        return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [PrePrepareMethod]
    internal static void OnUnloadEvent(object sender, EventArgs e)
    {
        // The exchange lets only the first event through. Later events, and any event while
        // UnloadRegistered is 0, do nothing.
        if (Module1.UnloadRegistered != 0 && Interlocked.Exchange(ref Module1.UnloadStarted, 1) == 0)
        {
            int lastDomain;
            // Example: with two active domains the count drops from 2 to 1, so the app exit
            // callbacks run but the default domain is left alone. Only the call that brings the
            // count to 0 also uninitializes the default domain.
            if (Interlocked.Decrement(ref Module1.ActiveDomainCount) == 0)
            {
                lastDomain = 1;
            }
            else
            {
                lastDomain = 0;
            }

            Module1.RunAppExitCallback();
            if ((byte)lastDomain != 0)
            {
                Module1.UninitializeDefaultDomain();
            }
        }
    }

    /// <summary>
    /// Gives back the domain count that LoadModuleSafely took after a load fails. It runs the same
    /// exit steps as OnUnloadEvent, but without the UnloadRegistered and UnloadStarted checks.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static unsafe void ReleaseOnFailure(CrtImplementationDetails.LanguageSupport* LanguageSupport, Exception innerException)
    {
        try
        {
            int lastDomain;
            if (Interlocked.Decrement(ref Module1.ActiveDomainCount) == 0)
            {
                lastDomain = 1;
            }
            else
            {
                lastDomain = 0;
            }

            bool isLastDomain = lastDomain != 0;
            Module1.RunAppExitCallback();
            if (isLastDomain)
            {
                Module1.UninitializeDefaultDomain();
            }
        }
        catch (Exception cleanupError)
        {
            // Any exception thrown during cleanup comes back as a nested load error carrying both
            // failures. The next catch handles thrown objects that are not Exceptions, so it
            // passes null.
            Module1.ThrowNestedLoadError(innerException, cleanupError);
        }
        catch
        {
            Module1.ThrowNestedLoadError(innerException, null);
        }
    }

    /// <summary>
    /// Allocates the message handle in LanguageSupport's first eight bytes and returns the same
    /// pointer. FreeSupportHandle releases it.
    /// </summary>
    [SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* CreateSupportHandle(CrtImplementationDetails.LanguageSupport* LanguageSupport)
    {
        Module1.AllocMessageHandle((MessageHandle*)LanguageSupport);
        return LanguageSupport;
    }

    [SecurityCritical]
    internal static unsafe void FreeSupportHandle(CrtImplementationDetails.LanguageSupport* LanguageSupport)
    {
        Module1.FreeMessageHandle((MessageHandle*)LanguageSupport);
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void LoadModuleSafely(CrtImplementationDetails.LanguageSupport* LanguageSupport)
    {
        // Records whether ActiveDomainCount was raised, so the catch blocks call ReleaseOnFailure
        // only when there is a count to give back.
        bool incremented = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // Later stages, such as InitializeDefaultAppDomain and RegisterUnloadEvents, overwrite
            // this text. The message read on failure therefore names the last stage that set it.
            Module1.SetHandleMessage((MessageHandle*)LanguageSupport, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The increment sits in the empty try's finally inside a constrained region. A thread
            // abort then cannot land between the increment and setting the flag, so the count and
            // the flag stay in step.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref Module1.ActiveDomainCount);
                incremented = true;
            }

            Module1.InitializeLanguageSupport(LanguageSupport);
        }
        catch (Exception loadError)
        {
            if (incremented)
            {
                Module1.ReleaseOnFailure(LanguageSupport, loadError);
            }

            // The thrown error always uses the current stage message, with the caught exception as
            // its inner exception.
            Module1.ThrowModuleLoadErrorWithInner(Module1.GetHandleMessage((MessageHandle*)LanguageSupport), loadError);
        }
        catch
        {
            if (incremented)
            {
                Module1.ReleaseOnFailure(LanguageSupport, null);
            }

            // Thrown objects that are not Exceptions land here, so no inner exception can be
            // attached.
            Module1.ThrowModuleLoadErrorWithInner(Module1.GetHandleMessage((MessageHandle*)LanguageSupport), (Exception)null);
        }
    }

    /// <summary>
    /// Reads the handle value from the first eight bytes and returns its target as a string. The
    /// cast throws InvalidCastException if the target is of another type.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetHandleMessage(MessageHandle* messageHandle)
    {
        nint handleValue = new System.IntPtr(*(long*)messageHandle);
        System.Runtime.InteropServices.GCHandle gcHandle = (GCHandle)handleValue;
        return (string)gcHandle.Target;
    }

    /// <summary>
    /// Replaces the handle's target in place. The handle value itself does not change, so the slot
    /// needs no rewrite.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe MessageHandle* SetHandleMessage(MessageHandle* messageHandle, string messageText)
    {
        nint handleValue = new System.IntPtr(*(long*)messageHandle);
        System.Runtime.InteropServices.GCHandle gcHandle = (GCHandle)handleValue;
        gcHandle.Target = messageText;
        return messageHandle;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. AllocMessageHandle must have filled the slot first.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeMessageHandle(MessageHandle* messageHandle)
    {
        nint handleValue = new System.IntPtr(*(long*)messageHandle);
        System.Runtime.InteropServices.GCHandle gcHandle = (GCHandle)handleValue;
        gcHandle.Free();
        *(long*)messageHandle = 0L;
    }

    /// <summary>
    /// Creates a normal handle with a null target and stores its value in the slot. Call it once
    /// per slot, before SetHandleMessage or GetHandleMessage.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe MessageHandle* AllocMessageHandle(MessageHandle* messageHandle)
    {
        System.IntPtr handleValue = (nint)GCHandle.Alloc((object)null);
        *(long*)messageHandle = handleValue.ToInt64();
        return messageHandle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe System.ValueType GetStoredValue()
    {
        // A null ValueHolderHandle means nothing is stored, so the method returns null.
        if (Module1.ValueHolderHandle != null)
        {
            nint handleValue = new System.IntPtr(Module1.ValueHolderHandle);
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(handleValue);
        }

        return null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void StoreValue(object value)
    {
        // The holder is emptied first, so AssignStoredValue always starts from no stored value.
        Module1.ValueHolderHandle = null;
        Module1.AssignStoredValue(value);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasStoredValue()
    {
        int hasValue;
        // This test goes through ReadStoredValue, not GetStoredValue.
        if (Module1.ReadStoredValue() != null)
        {
            hasValue = 1;
        }
        else
        {
            hasValue = 0;
        }

        return (byte)hasValue != 0;
    }

    /// <summary>
    /// Example: on the first call nothing is stored, so a new object is stored and the count goes
    /// from 0 to 1. A second call keeps that object and raises the count to 2.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnsureStoredValue()
    {
        if (!Module1.HasStoredValue())
        {
            Module1.StoreValue(new object());
            Module1.StartupRefCount = 0;
        }

        Module1.StartupRefCount = Module1.StartupRefCount + 1;
    }

    /// <summary>
    /// Each ExitStartup undoes one increment. When the count falls from 1 to 0 the stored value is
    /// cleared, so the next TryEnterStartup creates a new one.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void DecrementStartupCount()
    {
        Module1.StartupRefCount = Module1.StartupRefCount - 1;
        if (Module1.StartupRefCount == 0)
        {
            Module1.ClearStoredValue();
        }
    }

    /// <summary>
    /// Increments the startup count through EnsureStoredValue, then reports whether a stored value
    /// now exists.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterStartup()
    {
        Module1.EnsureStoredValue();
        return Module1.HasStoredValue();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitStartup()
    {
        Module1.DecrementStartupCount();
    }

    /// <summary>
    /// Builds an empty exit list of 32 entries: 256 bytes at 8 bytes per function pointer. Begin
    /// and end are equal, which marks the list empty, and both are stored in EncodePointer form.
    /// Returns 1 when the list was created and 0 when TryEnterStartup gives false.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int created = 0;
        if (Module1.TryEnterStartup())
        {
            System.IntPtr listBlock = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            Module1.ExitListBegin = (delegate*<void>*)Module1.EncodePointer(listBlock.ToPointer());
            Module1.ExitListEnd = Module1.ExitListBegin;
            Module1.ExitListSize = 32ul;
            created = 1;
        }

        return created;
    }

    /// <summary>
    /// Same setup for the per-domain list, except that it returns 1 even when TryEnterStartup gives
    /// false and no list is built.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        if (Module1.TryEnterStartup())
        {
            System.IntPtr listBlock = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            Module1.__onexitbegin_app_domain = (delegate*<void>*)Module1.EncodePointer(listBlock.ToPointer());
            Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
            Module1.__exit_list_size_app_domain = 32ul;
        }

        return 1;
    }

    /// <summary>
    /// Returns the handle of the module that declares ThisModule; ResolveMethodPointer resolves its
    /// tokens there.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a metadata method token. The value is cast to int, resolved in
    /// this module to a RuntimeMethodHandle, and that handle's native entry point is returned. A
    /// value that is not a method token of this module makes ResolveMethodHandle throw.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        System.IntPtr entryPoint;
        RuntimeMethodHandle methodHandle;
        ModuleHandle moduleHandle = GetThisModuleHandle();
        methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        entryPoint = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)entryPoint.ToPointer();
    }
}
