/*
 * Connects the managed wrapper to the native camera SDK and carries the C++ runtime support the
 * module needs to load and unload. Factory calls forward unchanged to StApi.Functions. A small
 * std::vector emulation (VectorConstruct, VectorResize, VectorAt, VectorCount, VectorDestroy)
 * backs the data-stream, defective-pixel and level-adjust lists, using memory from @new and
 * delete. Managed objects reach native holder blocks through GCHandles kept in each holder's first
 * eight bytes, with matching Get, Set, Copy and Free methods per type. The remaining members track
 * module load and unload state through activeDomainCount, the progress fields and an atexit
 * reference count that decides when the app-domain value is cleared.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using PixelFormat = Beltevio.StApiDotNET.eStPixelFormatNamingConvention;
using NativePixelFormat = StApi.EStPixelFormatNamingConvention_t;
using PixelComponent = Beltevio.StApiDotNET.eStPixelComponent;
using NativePixelComponent = StApi.EStPixelComponent_t;

internal partial class Module1
{
	// Fields
	[FixedAddressValueType()]
	internal static int domainUninitialized = 0;
	/// <summary>
	/// Progress fields start at 0, and the matching Reset method puts each one back to 0 without
	/// touching the other fields.
	/// </summary>
	[FixedAddressValueType()]
	internal static CrtImplementationDetails.Progress vtablesProgress = 0;
	[FixedAddressValueType()]
	internal static CrtImplementationDetails.Progress nativeProgress = 0;
	/// <summary>
	/// DomainUnload acts only while this is nonzero, and ResetDomainInitialized sets it back to 0.
	/// </summary>
	[FixedAddressValueType()]
	internal static int domainInitialized = 0;
	/// <summary>
	/// ResetDefaultDomainFlag sets this back to false.
	/// </summary>
	[FixedAddressValueType()]
	internal static bool isDefaultDomain = false;
	/// <summary>
	/// ResetPerProcessProgress puts this back to 0.
	/// </summary>
	[FixedAddressValueType()]
	internal static CrtImplementationDetails.Progress perProcessProgress = 0;
	/// <summary>
	/// ResetPerAppDomainProgress puts this back to 0.
	/// </summary>
	[FixedAddressValueType()]
	internal static CrtImplementationDetails.Progress perAppDomainProgress = 0;
	/// <summary>
	/// _initatexit_app_domain sets this equal to the begin pointer, and equal begin and end mark an
	/// exit list with no entries.
	/// </summary>
	[FixedAddressValueType()]
	internal static unsafe delegate*<void>* __onexitend_app_domain;
	/// <summary>
	/// GetAppDomainHandle turns a non-null value into a GCHandle. SetAppDomainHandle nulls this
	/// field before storing a new value.
	/// </summary>
	[FixedAddressValueType()]
	internal static unsafe void* appDomainHandle;
	/// <summary>
	/// AddAtexitReference raises this count and RemoveAtexitReference lowers it;
	/// ClearAppDomainValue runs when it drops back to 0.
	/// </summary>
	[FixedAddressValueType()]
	internal static int atexitReferenceCount = 0;
	/// <summary>
	/// Counts entries, not bytes: 32 entries of eight-byte pointers fill the 256 bytes that
	/// _initatexit_app_domain allocates.
	/// </summary>
	[FixedAddressValueType()]
	internal static ulong __exit_list_size_app_domain = 0uL;
	/// <summary>
	/// Holds the list start in EncodePointer form, so it must pass through DecodePointer before it
	/// is dereferenced.
	/// </summary>
	[FixedAddressValueType()]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	// Methods
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SecurityCritical]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public static extern unsafe void* DecodePointer(void* _Ptr);
	/// <summary>
	/// EncodePointer and DecodePointer are the Windows kernel32 pair. Both exit-list start pointers
	/// are stored encoded.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	public static extern unsafe void* EncodePointer(void* _Ptr);
	/// <summary>
	/// Releases the text block in the gcstring's first eight bytes with FreeHGlobal and then nulls
	/// the pointer. A repeated call therefore passes IntPtr.Zero, which FreeHGlobal ignores.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe void DestroyGcString(GenICam_3_4_Beltevio.gcstring* gcString)
	{
		// A gcstring holds a pointer to its null-terminated text in its first eight bytes.
		Marshal.FreeHGlobal(*(IntPtr*)gcString);
		*(IntPtr*)gcString = IntPtr.Zero;
	}
	/// <summary>
	/// These extern members have no managed body and bind to unmanaged C++ runtime routines for
	/// registering, filtering and rethrowing exception objects.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
	/// <summary>
	/// Passes filterType straight to the SDK factory with no check of its own and returns whatever
	/// the factory returns.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStFilterReleasable* CreateFilter(StApi.EStFilterType_t filterType)
	{
		return StApi.Functions.CreateIStFilter(filterType);
	}
	/// <summary>
	/// Binds to the unmanaged runtime routine for dynamic casts and has no managed body.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);
	/// <summary>
	/// The gcstring constructor overloads are unmanaged: one takes wide text, one takes narrow
	/// text, and one takes no text. The copy overload further down is managed.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe GenICam_3_4_Beltevio.gcstring* ConstructGcString(GenICam_3_4_Beltevio.gcstring* p0, char* p1);
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe GenICam_3_4_Beltevio.gcstring* ConstructGcString(GenICam_3_4_Beltevio.gcstring* p0, sbyte* p1);
	/// <summary>
	/// Sets the helper's three vector slots to null. This must run on fresh memory before
	/// AddDataStream, GetDataStream or RetrieveStreamBuffer, because those read the begin and end
	/// slots directly.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe Beltevio.StApiDotNET.Native.DataStreamArrayHelper* ConstructDataStreamArrayHelper(Beltevio.StApiDotNET.Native.DataStreamArrayHelper* helper)
	{
		return (Beltevio.StApiDotNET.Native.DataStreamArrayHelper*)VectorConstruct(helper);
	}
	/// <summary>
	/// Each add reallocates. With two streams already stored, the resize to 3 copies both pointers
	/// into new storage and frees the old block. The new stream then goes into index 2, and the
	/// method returns 3.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe ulong AddDataStream(Beltevio.StApiDotNET.Native.DataStreamArrayHelper* helper, StApi.IStDataStreamReleasable* dataStream)
	{
		// push_back on the std::vector of stream pointers; returns the new count.
		ulong count = VectorCount<IntPtr>(helper);
		// The resize moves every element to new storage, so any pointer taken earlier with
		// VectorAt is stale after this line.
		VectorResize<IntPtr>(helper, count + 1);
		*VectorAt<IntPtr>(helper, count) = (IntPtr)dataStream;
		return count + 1;
	}
	/// <summary>
	/// Reads the stored stream pointer with no bounds check, so index must be below the current
	/// count.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStDataStreamReleasable* GetDataStream(Beltevio.StApiDotNET.Native.DataStreamArrayHelper* helper, ulong index)
	{
		return (StApi.IStDataStreamReleasable*)*VectorAt<IntPtr>(helper, index);
	}
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStStreamBufferReleasable* RetrieveStreamBuffer(Beltevio.StApiDotNET.Native.DataStreamArrayHelper* helper, uint timeoutTime, StApi.EStTimeoutHandling_t timeoutHandling)
	{
		// Asks the streams in turn for a delivered buffer until one has one or the timeout passes.
		ulong count = VectorCount<IntPtr>(helper);
		// A single stopwatch times the whole wait across all polling passes, not each stream
		// separately.
		Stopwatch waited = Stopwatch.StartNew();
		do
		{
			// Each stream is polled with a zero timeout and Return handling, so an empty stream
			// cannot block the others. Streams are checked in list order, so when several hold
			// buffers the lowest index is served first.
			for (ulong i = 0; i < count; i++)
			{
				StApi.IStStreamBufferReleasable* buffer = ((StApi.IStDataStream*)GetDataStream(helper, i))->RetrieveBuffer(0, (StApi.EStTimeoutHandling_t)Beltevio.StApiDotNET.eStTimeoutHandling.Return);
				if (buffer != null)
				{
					return buffer;
				}
			}
			// The 1 ms sleep between passes keeps the loop from spinning. With timeoutTime 0 the
			// do-while still makes exactly one pass. With no streams, the loop just sleeps until
			// the timeout passes.
			Thread.Sleep(1);
		}
		while (waited.ElapsedMilliseconds < timeoutTime);
		// Only Return handling gives null after the timeout; any other handling value leads to the
		// throw below.
		if (timeoutHandling == (StApi.EStTimeoutHandling_t)Beltevio.StApiDotNET.eStTimeoutHandling.Return)
		{
			return null;
		}
		// For a timeoutTime of 100 the message reads "No buffer was delivered within 100 ms.".
		throw new Beltevio.GenApiDotNET.TimeoutException("No buffer was delivered within " + timeoutTime + " ms.");
	}
	/// <summary>
	/// Memory comes from AllocHGlobal, so it has to be released through delete, which calls
	/// FreeHGlobal.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe void* @new(ulong size)
	{
		return (void*)Marshal.AllocHGlobal((IntPtr)(long)size);
	}
	/// <summary>
	/// The size argument is ignored, because FreeHGlobal needs only the pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe void delete(void* pointer, ulong size)
	{
		Marshal.FreeHGlobal((IntPtr)pointer);
	}
	/// <summary>
	/// Returns a pointer straight into the list storage with no bounds check. The pointer becomes
	/// invalid after the next resize or destroy.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi._SStDefectivePixelInformation_t* DefectivePixelListAt(std.DefectivePixelVector* list, ulong index)
	{
		return VectorAt<StApi._SStDefectivePixelInformation_t>(list, index);
	}
	/// <summary>
	/// Keeps the first min(old, new) entries and zero-fills any entries beyond the old count.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe void DefectivePixelListResize(std.DefectivePixelVector* list, ulong count)
	{
		VectorResize<StApi._SStDefectivePixelInformation_t>(list, count);
	}
	/// <summary>
	/// Frees the storage and leaves the list empty, so a later destroy or resize on the same list
	/// starts from null slots.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe void DestroyDefectivePixelList(std.DefectivePixelVector* list)
	{
		VectorDestroy(list);
	}
	/// <summary>
	/// Must run on fresh memory before any other list call, because VectorDestroy frees whatever
	/// address the begin slot holds.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe std.DefectivePixelVector* ConstructDefectivePixelList(std.DefectivePixelVector* list)
	{
		return (std.DefectivePixelVector*)VectorConstruct(list);
	}
	/// <summary>
	/// Forwards windowType to the SDK factory unchanged.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStWndReleasable* CreateWnd(StApi._EStWindowType_t windowType)
	{
		return StApi.Functions.CreateIStWnd(windowType);
	}
	/// <summary>
	/// The gcstring-vector members are unmanaged: construction, destruction, and iterator
	/// dereference, comparison and increment for walking the strings.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe GenICam_3_4_Beltevio.gcstring* ConstructGcString(GenICam_3_4_Beltevio.gcstring* p0);
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe GenICam_3_4_Beltevio.gcstring* DereferenceGcStringIterator(GenICam_3_4_Beltevio.gcstring_vector.iterator* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern unsafe bool GcStringIteratorsDiffer(GenICam_3_4_Beltevio.gcstring_vector.const_iterator* p0, GenICam_3_4_Beltevio.gcstring_vector.const_iterator* p1);
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe GenICam_3_4_Beltevio.gcstring_vector.iterator* IncrementGcStringIterator(GenICam_3_4_Beltevio.gcstring_vector.iterator* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyGcStringVector(GenICam_3_4_Beltevio.gcstring_vector* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe GenICam_3_4_Beltevio.gcstring_vector* ConstructGcStringVector(GenICam_3_4_Beltevio.gcstring_vector* p0);
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStFilterReleasable* CreateFilterWithAllocator(StApi.IStSpecificTypeAllocator* allocator)
	{
		// Only the graph data filter takes a specific-type allocator.
		return StApi.Functions.CreateIStFilter((StApi.EStFilterType_t)Beltevio.StApiDotNET.eStFilterType.GraphData, allocator);
	}
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStWndReleasable* CreateWndWithSpecificAllocator(StApi.IStSpecificTypeAllocator* allocator)
	{
		// Only the graph display window takes a specific-type allocator.
		return StApi.Functions.CreateIStWnd((StApi._EStWindowType_t)Beltevio.StApiDotNET.eStWindowType.GraphDisplay, allocator);
	}
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStWndReleasable* CreateWndWithAllocator(StApi.IStAllocator* allocator)
	{
		// Only the image display window takes an image allocator.
		return StApi.Functions.CreateIStWnd((StApi._EStWindowType_t)Beltevio.StApiDotNET.eStWindowType.ImageDisplay, allocator);
	}
	/// <summary>
	/// Level-adjust lists use the same vector helpers as the defective-pixel lists, with elements
	/// the size of _SStLevelAdjustPointInfo. The same rules apply: construct first, and pointers
	/// are invalid after a resize.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi._SStLevelAdjustPointInfo* LevelAdjustPointListAt(std.LevelAdjustPointVector* list, ulong index)
	{
		return VectorAt<StApi._SStLevelAdjustPointInfo>(list, index);
	}
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe void LevelAdjustPointListResize(std.LevelAdjustPointVector* list, ulong count)
	{
		VectorResize<StApi._SStLevelAdjustPointInfo>(list, count);
	}
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe void DestroyLevelAdjustPointList(std.LevelAdjustPointVector* list)
	{
		VectorDestroy(list);
	}
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe std.LevelAdjustPointVector* ConstructLevelAdjustPointList(std.LevelAdjustPointVector* list)
	{
		return (std.LevelAdjustPointVector*)VectorConstruct(list);
	}
	/// <summary>
	/// The element index of a std::vector of T (begin, end and capacity pointers) such as the point
	/// and defective pixel lists.
	/// </summary>
	private static unsafe T* VectorAt<T>(void* vector, ulong index) where T : unmanaged
	{
		// Slot 0 is the begin pointer, and adding index to a T* advances index * sizeof(T) bytes.
		// For example, begin at address B with a 16-byte T and index 3 gives B + 48.
		return (T*)((ulong*)vector)[0] + index;
	}
	/// <summary>
	/// The count is computed from the begin and end slots only.
	/// </summary>
	private static unsafe ulong VectorCount<T>(void* vector) where T : unmanaged
	{
		// Divides the byte distance from begin to end by the element size. For example, 48 bytes
		// of 16-byte elements gives 3. An empty vector gives 0 - 0 = 0.
		return (((ulong*)vector)[1] - ((ulong*)vector)[0]) / (ulong)sizeof(T);
	}
	private static unsafe void VectorResize<T>(void* vector, ulong newCount) where T : unmanaged
	{
		// resize on the std::vector: new storage of exactly newCount elements, the old ones copied and
		// the rest zero.
		ulong* slots = (ulong*)vector;
		// The old count is read before VectorDestroy clears the slots, since the copy loop below
		// depends on it.
		ulong size = (ulong)sizeof(T), count = VectorCount<T>(vector);
		// A newCount of 0 skips allocation, and the slots end up all null, the same state
		// VectorConstruct produces.
		void* storage = newCount == 0uL ? null : @new(newCount * size);
		for (ulong i = 0; i < newCount; i++)
		{
			((T*)storage)[i] = i < count ? *VectorAt<T>(vector, i) : default;
		}
		// The old storage is freed only after the copy, because the loop reads each old element
		// through VectorAt.
		VectorDestroy(vector);
		slots[0] = (ulong)storage;
		// End and capacity are set equal, so the next growth always reallocates. For example,
		// newCount 3 with 8-byte elements at storage S gives end = capacity = S + 24.
		slots[1] = slots[2] = slots[0] + newCount * size;
	}
	/// <summary>
	/// Frees the block only when begin is non-null, then nulls all three slots so the vector can be
	/// reused or destroyed again. Capacity minus begin is passed as the byte size, but delete
	/// ignores it.
	/// </summary>
	internal static unsafe void VectorDestroy(void* vector)
	{
		ulong* slots = (ulong*)vector;
		if (slots[0] != 0uL)
		{
			delete((void*)slots[0], slots[2] - slots[0]);
		}
		VectorConstruct(vector);
	}
	private static unsafe void* VectorConstruct(void* vector)
	{
		// An empty std::vector: begin, end and capacity all null.
		((ulong*)vector)[0] = ((ulong*)vector)[1] = ((ulong*)vector)[2] = 0uL;
		// Returns the same pointer so callers such as ConstructDataStreamArrayHelper can hand it
		// back as their result.
		return vector;
	}
	/// <summary>
	/// The unmanaged constructors below build native exception and source-location objects in
	/// storage supplied by the caller through the first parameter.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe GenICam_3_4_Beltevio.SourceLocation* ConstructSourceLocation(GenICam_3_4_Beltevio.SourceLocation* p0, sbyte* p1, int p2, sbyte* p3);
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe GenICam_3_4_Beltevio.GenericException* ConstructGenericException(GenICam_3_4_Beltevio.GenericException* p0, sbyte* p1, sbyte* p2, uint p3);
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe GenICam_3_4_Beltevio.DynamicCastException* ConstructDynamicCastException(GenICam_3_4_Beltevio.DynamicCastException* p0, sbyte* p1, sbyte* p2, int p3);
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe GenICam_3_4_Beltevio.TimeoutException* ConstructTimeoutException(GenICam_3_4_Beltevio.TimeoutException* p0, sbyte* p1, sbyte* p2, int p3);
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe GenICam_3_4_Beltevio.LogicalErrorException* ConstructLogicalErrorException(GenICam_3_4_Beltevio.LogicalErrorException* p0, sbyte* p1, sbyte* p2, int p3);
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe GenICam_3_4_Beltevio.RuntimeException* ConstructRuntimeException(GenICam_3_4_Beltevio.RuntimeException* p0, sbyte* p1, sbyte* p2, int p3);
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe GenICam_3_4_Beltevio.PropertyException* ConstructPropertyException(GenICam_3_4_Beltevio.PropertyException* p0, sbyte* p1, sbyte* p2, int p3);
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe GenICam_3_4_Beltevio.OutOfRangeException* ConstructOutOfRangeException(GenICam_3_4_Beltevio.OutOfRangeException* p0, sbyte* p1, sbyte* p2, int p3);
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe GenICam_3_4_Beltevio.InvalidArgumentException* ConstructInvalidArgumentException(GenICam_3_4_Beltevio.InvalidArgumentException* p0, sbyte* p1, sbyte* p2, int p3);
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe StApi.CStWin32ErrorException* ConstructWin32ErrorException(StApi.CStWin32ErrorException* p0, int p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5, sbyte* p6);
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StApi.CStGenTLErrorException* ConstructGenTLErrorException(StApi.CStGenTLErrorException* p0, StGenTL_1_5.GC_ERROR_LIST p1, sbyte* p2, sbyte* p3, sbyte* p4, int p5, sbyte* p6);
	/// <summary>
	/// Binds to the unmanaged C++ throw routine, which takes the exception object and its throw
	/// information.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
	/// <summary>
	/// These unmanaged helpers cover sized deletion and reading or destroying a gcstring's
	/// wide-character form.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteSized(void* p0, ulong p1);
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe char* GetWideString(GenICam_3_4_Beltevio.gcstring.gcwchar* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyWideString(GenICam_3_4_Beltevio.gcstring.gcwchar* p0);
	/// <summary>
	/// Forwards converterType to the SDK factory unchanged.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStConverterReleasable* CreateConverter(StApi.EStConverterType_t converterType)
	{
		return StApi.Functions.CreateIStConverter(converterType);
	}
	/// <summary>
	/// Passes the specific-type allocator to the SDK, which creates the resizable graph data buffer
	/// list.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStGraphDataBufferListResizableReleasable* CreateGraphDataBufferList(StApi.IStSpecificTypeAllocator* allocator)
	{
		return StApi.Functions.CreateIStGraphDataBufferList(allocator);
	}
	/// <summary>
	/// Unmanaged lookups and release follow: image release, and filter, pixel component and pixel
	/// format information.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void ReleaseImage(StApi.IStImage* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StApi.IStFilterInfo* GetFilterInfo(StApi.EStFilterType_t p0);
	/// <summary>
	/// Forwards the native component value to the SDK lookup. Callers convert from the managed enum
	/// with ToNativePixelComponent.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStPixelComponentInfo* GetPixelComponentInfo(StApi.EStPixelComponent_t pixelComponent)
	{
		return StApi.Functions.GetIStPixelComponentInfo(pixelComponent);
	}
	/// <summary>
	/// This overload looks a format up by its narrow-text name; the next one looks it up by enum
	/// value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe StApi.IStPixelFormatInfo* GetPixelFormatInfo(sbyte* p0);
	/// <summary>
	/// Callers convert from the managed enum with ToNativePixelFormat. An unlisted format reaches
	/// the SDK as -1.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStPixelFormatInfo* GetPixelFormatInfo(StApi.EStPixelFormatNamingConvention_t pixelFormat)
	{
		return StApi.Functions.GetIStPixelFormatInfo(pixelFormat);
	}
	/// <summary>
	/// Creates a feature bag through the SDK with no arguments.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStFeatureBagReleasable* CreateFeatureBag()
	{
		return StApi.Functions.CreateIStFeatureBag();
	}
	/// <summary>
	/// Passes the image allocator to the SDK, which creates the image buffer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStImageBufferReleasable* CreateImageBuffer(StApi.IStAllocator* allocator)
	{
		return StApi.Functions.CreateIStImageBuffer(allocator);
	}
	/// <summary>
	/// Unmanaged; fills the gcstring supplied by the caller and returns it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe GenICam_3_4_Beltevio.gcstring* GetVersionText(GenICam_3_4_Beltevio.gcstring* p0);
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetNativeCode();
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void InvokeNativeRoutine();
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void SetNativeCode(uint p0);
	/// <summary>
	/// Unmanaged destruction and copy construction of the native generic exception object.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyGenericException(GenICam_3_4_Beltevio.GenericException* p0);
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe GenICam_3_4_Beltevio.GenericException* ConstructGenericException(GenICam_3_4_Beltevio.GenericException* p0, GenICam_3_4_Beltevio.GenericException* p1);
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe GenICam_3_4_Beltevio.gcstring* ConstructGcString(GenICam_3_4_Beltevio.gcstring* destination, GenICam_3_4_Beltevio.gcstring* source)
	{
		// Copy construction: destination gets its own copy of source's text.
		sbyte* text = *(sbyte**)source;
		*(IntPtr*)destination = Marshal.StringToHGlobalAnsi(text == null ? "" : new string(text));
		return destination;
	}
	/// <summary>
	/// Forwards filerType to the SDK factory unchanged.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStFilerReleasable* CreateFiler(StApi.EStFilerType_t filerType)
	{
		return StApi.Functions.CreateIStFiler(filerType);
	}
	/// <summary>
	/// Forwards the vendor and interface type to the SDK system factory unchanged.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	internal static unsafe StApi.IStSystemReleasable* CreateSystem(StApi._EStSystemVendor_t vendor, StApi._EStInterfaceType_t interfaceType)
	{
		return StApi.Functions.CreateIStSystem(vendor, interfaceType);
	}
	/// <summary>
	/// Unmanaged C runtime routines for fiber identity, shutdown, sleeping, aborting, security
	/// cookie setup and exception-frame handling.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();
	/// <summary>
	/// NativeExitCallback calls _cexit, but only while nativeCrtStarted is set.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void Sleep(uint p0);
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void abort();
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	internal static extern void __security_init_cookie();
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void** __current_exception_context();
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern unsafe void** __current_exception();

	/// <summary>
	/// Reads bytes up to the first zero byte and builds a managed string from them.
	/// </summary>
	internal static unsafe string ToManagedString(sbyte* str)
	{
		return new string(str);
	}

	/// <summary>
	/// Turns a failure of the SDK into the library's own exception, keeping its GenTL error code,
	/// function, message and source location; a timeout becomes the GenApi TimeoutException.
	/// </summary>
	internal static Exception ToManagedException(StApi.GenTLException e)
	{
		// Only GC_ERR_TIMEOUT takes this path, and the TimeoutException it returns keeps the
		// message and source location but not the error code or function name.
		if (e.Error == StApi.GenTLException.GC_ERR_TIMEOUT)
		{
			return new Beltevio.GenApiDotNET.TimeoutException(e.Message, e.SourceFileName, e.SourceLine);
		}
		// Every other GenTL error keeps all five values in CStGenTLErrorException.
		return new Beltevio.GenApiDotNET.CStGenTLErrorException(e.Error, e.FunctionName, e.Message, e.SourceFileName, e.SourceLine);
	}

	/// <summary>
	/// Reinterprets the IntPtr as an image pointer without checking what it points to.
	/// </summary>
	internal static unsafe StApi.IStImage* ToNativeImage(System.IntPtr type)
	{
		return (StApi.IStImage*)(void*)(nint)type;
	}

	/// <summary>
	/// Reinterprets the IntPtr as a releasable image buffer without any check.
	/// </summary>
	internal static unsafe StApi.IStImageBufferReleasable* ToNativeImageBuffer(System.IntPtr type)
	{
		return (StApi.IStImageBufferReleasable*)(void*)(nint)type;
	}

	/// <summary>
	/// Holders keep a GCHandle's IntPtr in their first eight bytes. Converting a zero value to
	/// GCHandle throws InvalidOperationException, so this fails after the handle is freed. A target
	/// of another type makes the final cast throw InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Beltevio.StApiDotNET.IStAllocatorManaged GetAllocator(AllocatorHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (Beltevio.StApiDotNET.IStAllocatorManaged)handle.Target;
	}

	/// <summary>
	/// Freeing the handle lets the allocator object be collected. Zeroing the slot means a later
	/// Get or Free on this holder fails at the GCHandle conversion.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCritical]
	internal static unsafe void FreeAllocatorHandle(AllocatorHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	/// <summary>
	/// Returns the handle's target as a plain object with no type cast.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe object GetObjectTarget(ObjectHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return handle.Target;
	}

	[DebuggerStepThrough()]
	[SecurityCritical]
	internal static unsafe void FreeObjectHandle(ObjectHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	/// <summary>
	/// Allocates a second handle to the same target, so both holders keep the object alive and each
	/// needs its own Free. Any handle already in destination is overwritten without being freed, so
	/// destination should be fresh.
	/// </summary>
	[SpecialName()]
	internal static unsafe ObjectHolder* CopyObjectHandle(ObjectHolder* destination, ObjectHolder* source)
	{
		System.IntPtr handleValue = (nint)(*(long*)source);
		GCHandle handle = (GCHandle)handleValue;
		System.IntPtr copyValue = (nint)GCHandle.Alloc(handle.Target);
		*(long*)destination = (long)copyValue.ToPointer();
		return destination;
	}

	/// <summary>
	/// Reads the array through the holder's handle. The Const variant further down does exactly the
	/// same.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe byte[] GetByteArray(ByteArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (byte[])handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe byte[] GetByteArrayConst(ByteArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (byte[])handle.Target;
	}

	/// <summary>
	/// Retargets the existing handle in place. The holder keeps the same handle value, but holders
	/// copied earlier got their own handles and still refer to the old array.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe ByteArrayHolder* SetByteArray(ByteArrayHolder* nativeBlock, byte[] newTarget)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Target = newTarget;
		return nativeBlock;
	}

	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe void FreeByteArrayHandle(ByteArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	/// <summary>
	/// Same copy pattern as CopyObjectHandle: a new handle to the same byte array, which must be
	/// freed separately.
	/// </summary>
	[SpecialName()]
	internal static unsafe ByteArrayHolder* CopyByteArrayHandle(ByteArrayHolder* destination, ByteArrayHolder* source)
	{
		System.IntPtr handleValue = (nint)(*(long*)source);
		GCHandle handle = (GCHandle)handleValue;
		System.IntPtr copyValue = (nint)GCHandle.Alloc(handle.Target);
		*(long*)destination = (long)copyValue.ToPointer();
		return destination;
	}

	/// <summary>
	/// Reinterprets the IntPtr as a system pointer without any check.
	/// </summary>
	internal static unsafe StApi.IStSystem* ToNativeSystem(System.IntPtr type)
	{
		return (StApi.IStSystem*)(void*)(nint)type;
	}

	/// <summary>
	/// Reinterprets the IntPtr as a node map pointer without any check.
	/// </summary>
	internal static unsafe GenApi_3_4_Beltevio.INodeMap* ToNativeNodeMap(System.IntPtr type)
	{
		return (GenApi_3_4_Beltevio.INodeMap*)(void*)(nint)type;
	}

	/// <summary>
	/// Each typed array holder (double, long, ulong, float, int, uint, short, ushort, sbyte)
	/// repeats the byte-array pattern. A target of the wrong type makes the cast throw.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe double[] GetDoubleArray(DoubleArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (double[])handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe void FreeDoubleArrayHandle(DoubleArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe long[] GetLongArray(LongArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (long[])handle.Target;
	}

	[DebuggerStepThrough()]
	[SecurityCritical]
	internal static unsafe void FreeLongArrayHandle(LongArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe ulong[] GetULongArray(ULongArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (ulong[])handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe void FreeULongArrayHandle(ULongArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe float[] GetFloatArray(FloatArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (float[])handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe void FreeFloatArrayHandle(FloatArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe int[] GetIntArray(IntArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (int[])handle.Target;
	}

	[DebuggerStepThrough()]
	[SecurityCritical]
	internal static unsafe void FreeIntArrayHandle(IntArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe uint[] GetUIntArray(UIntArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (uint[])handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe void FreeUIntArrayHandle(UIntArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe short[] GetShortArray(ShortArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (short[])handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe void FreeShortArrayHandle(ShortArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe ushort[] GetUShortArray(UShortArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (ushort[])handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe void FreeUShortArrayHandle(UShortArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	[SecuritySafeCritical]
	internal static unsafe sbyte[] GetSByteArray(SByteArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (sbyte[])handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe void FreeSByteArrayHandle(SByteArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	/// <summary>
	/// Each typed Copy method allocates a new handle to the shared array. The array is shared, not
	/// cloned, so writes through either holder are visible through both.
	/// </summary>
	[SpecialName()]
	internal static unsafe DoubleArrayHolder* CopyDoubleArrayHandle(DoubleArrayHolder* destination, DoubleArrayHolder* source)
	{
		System.IntPtr handleValue = (nint)(*(long*)source);
		GCHandle handle = (GCHandle)handleValue;
		System.IntPtr copyValue = (nint)GCHandle.Alloc(handle.Target);
		*(long*)destination = (long)copyValue.ToPointer();
		return destination;
	}

	[SpecialName()]
	internal static unsafe LongArrayHolder* CopyLongArrayHandle(LongArrayHolder* destination, LongArrayHolder* source)
	{
		System.IntPtr handleValue = (nint)(*(long*)source);
		GCHandle handle = (GCHandle)handleValue;
		System.IntPtr copyValue = (nint)GCHandle.Alloc(handle.Target);
		*(long*)destination = (long)copyValue.ToPointer();
		return destination;
	}

	[SpecialName()]
	internal static unsafe ULongArrayHolder* CopyULongArrayHandle(ULongArrayHolder* destination, ULongArrayHolder* source)
	{
		System.IntPtr handleValue = (nint)(*(long*)source);
		GCHandle handle = (GCHandle)handleValue;
		System.IntPtr copyValue = (nint)GCHandle.Alloc(handle.Target);
		*(long*)destination = (long)copyValue.ToPointer();
		return destination;
	}

	[SpecialName()]
	internal static unsafe FloatArrayHolder* CopyFloatArrayHandle(FloatArrayHolder* destination, FloatArrayHolder* source)
	{
		System.IntPtr handleValue = (nint)(*(long*)source);
		GCHandle handle = (GCHandle)handleValue;
		System.IntPtr copyValue = (nint)GCHandle.Alloc(handle.Target);
		*(long*)destination = (long)copyValue.ToPointer();
		return destination;
	}

	[SpecialName()]
	internal static unsafe IntArrayHolder* CopyIntArrayHandle(IntArrayHolder* destination, IntArrayHolder* source)
	{
		System.IntPtr handleValue = (nint)(*(long*)source);
		GCHandle handle = (GCHandle)handleValue;
		System.IntPtr copyValue = (nint)GCHandle.Alloc(handle.Target);
		*(long*)destination = (long)copyValue.ToPointer();
		return destination;
	}

	[SpecialName()]
	internal static unsafe UIntArrayHolder* CopyUIntArrayHandle(UIntArrayHolder* destination, UIntArrayHolder* source)
	{
		System.IntPtr handleValue = (nint)(*(long*)source);
		GCHandle handle = (GCHandle)handleValue;
		System.IntPtr copyValue = (nint)GCHandle.Alloc(handle.Target);
		*(long*)destination = (long)copyValue.ToPointer();
		return destination;
	}

	[SpecialName()]
	internal static unsafe ShortArrayHolder* CopyShortArrayHandle(ShortArrayHolder* destination, ShortArrayHolder* source)
	{
		System.IntPtr handleValue = (nint)(*(long*)source);
		GCHandle handle = (GCHandle)handleValue;
		System.IntPtr copyValue = (nint)GCHandle.Alloc(handle.Target);
		*(long*)destination = (long)copyValue.ToPointer();
		return destination;
	}

	[SpecialName()]
	internal static unsafe UShortArrayHolder* CopyUShortArrayHandle(UShortArrayHolder* destination, UShortArrayHolder* source)
	{
		System.IntPtr handleValue = (nint)(*(long*)source);
		GCHandle handle = (GCHandle)handleValue;
		System.IntPtr copyValue = (nint)GCHandle.Alloc(handle.Target);
		*(long*)destination = (long)copyValue.ToPointer();
		return destination;
	}

	[SpecialName()]
	internal static unsafe SByteArrayHolder* CopySByteArrayHandle(SByteArrayHolder* destination, SByteArrayHolder* source)
	{
		System.IntPtr handleValue = (nint)(*(long*)source);
		GCHandle handle = (GCHandle)handleValue;
		System.IntPtr copyValue = (nint)GCHandle.Alloc(handle.Target);
		*(long*)destination = (long)copyValue.ToPointer();
		return destination;
	}

	/// <summary>
	/// The Const getters return the same array reference as the plain getters, so changes made
	/// through them reach the shared array.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe double[] GetDoubleArrayConst(DoubleArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (double[])handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe long[] GetLongArrayConst(LongArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (long[])handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ulong[] GetULongArrayConst(ULongArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (ulong[])handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe float[] GetFloatArrayConst(FloatArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (float[])handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe int[] GetIntArrayConst(IntArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (int[])handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe uint[] GetUIntArrayConst(UIntArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (uint[])handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe short[] GetShortArrayConst(ShortArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (short[])handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe ushort[] GetUShortArrayConst(UShortArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (ushort[])handle.Target;
	}

	[SecuritySafeCritical]
	internal static unsafe sbyte[] GetSByteArrayConst(SByteArrayHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (sbyte[])handle.Target;
	}

	/// <summary>
	/// Reads the specific-type allocator from its holder; a target of any other type throws at the
	/// cast.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Beltevio.StApiDotNET.IStSpecificTypeAllocatorManaged GetSpecificTypeAllocator(SpecificTypeAllocatorHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (Beltevio.StApiDotNET.IStSpecificTypeAllocatorManaged)handle.Target;
	}

	[DebuggerStepThrough()]
	[SecurityCritical]
	internal static unsafe void FreeSpecificTypeAllocatorHandle(SpecificTypeAllocatorHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	/// <summary>
	/// The typed Set methods all retarget the existing handle in place and return the same holder
	/// pointer for chaining.
	/// </summary>
	[DebuggerStepThrough()]
	[SecurityCritical]
	internal static unsafe DoubleArrayHolder* SetDoubleArray(DoubleArrayHolder* nativeBlock, double[] newTarget)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Target = newTarget;
		return nativeBlock;
	}

	[DebuggerStepThrough()]
	[SecurityCritical]
	internal static unsafe LongArrayHolder* SetLongArray(LongArrayHolder* nativeBlock, long[] newTarget)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Target = newTarget;
		return nativeBlock;
	}

	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe ULongArrayHolder* SetULongArray(ULongArrayHolder* nativeBlock, ulong[] newTarget)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Target = newTarget;
		return nativeBlock;
	}

	[DebuggerStepThrough()]
	[SecurityCritical]
	internal static unsafe FloatArrayHolder* SetFloatArray(FloatArrayHolder* nativeBlock, float[] newTarget)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Target = newTarget;
		return nativeBlock;
	}

	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe IntArrayHolder* SetIntArray(IntArrayHolder* nativeBlock, int[] newTarget)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Target = newTarget;
		return nativeBlock;
	}

	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe UIntArrayHolder* SetUIntArray(UIntArrayHolder* nativeBlock, uint[] newTarget)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Target = newTarget;
		return nativeBlock;
	}

	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe ShortArrayHolder* SetShortArray(ShortArrayHolder* nativeBlock, short[] newTarget)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Target = newTarget;
		return nativeBlock;
	}

	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe UShortArrayHolder* SetUShortArray(UShortArrayHolder* nativeBlock, ushort[] newTarget)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Target = newTarget;
		return nativeBlock;
	}

	[SecurityCritical]
	[DebuggerStepThrough()]
	internal static unsafe SByteArrayHolder* SetSByteArray(SByteArrayHolder* nativeBlock, sbyte[] newTarget)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Target = newTarget;
		return nativeBlock;
	}

	/// <summary>
	/// Reinterprets the IntPtr as a graph data buffer list without any check.
	/// </summary>
	internal static unsafe StApi.IStGraphDataBufferList* ToNativeGraphDataBufferList(System.IntPtr type)
	{
		return (StApi.IStGraphDataBufferList*)(void*)(nint)type;
	}

	/// <summary>
	/// Reads the CCallback from its holder; a target of another type throws at the cast.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe Beltevio.StApiDotNET.CCallback GetCallback(CallbackHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		return (Beltevio.StApiDotNET.CCallback)handle.Target;
	}

	[DebuggerStepThrough()]
	[SecurityCritical]
	internal static unsafe void FreeCallbackHandle(CallbackHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	[SpecialName()]
	internal static unsafe CallbackHolder* CopyCallbackHandle(CallbackHolder* destination, CallbackHolder* source)
	{
		System.IntPtr handleValue = (nint)(*(long*)source);
		GCHandle handle = (GCHandle)handleValue;
		System.IntPtr copyValue = (nint)GCHandle.Alloc(handle.Target);
		*(long*)destination = (long)copyValue.ToPointer();
		return destination;
	}

	/// <summary>
	/// Reinterprets the IntPtr as a node pointer without any check.
	/// </summary>
	internal static unsafe GenApi_3_4_Beltevio.INode* ToNativeNode(System.IntPtr type)
	{
		return (GenApi_3_4_Beltevio.INode*)(void*)(nint)type;
	}

	// The managed and native pixel format enumerations share their numeric values;
	// formats not listed here map to -1.
	internal static NativePixelFormat ToNativePixelFormat(PixelFormat pixelFormatNamingConvention)
	{
		// For example, Mono8 comes back as the same number cast to the native enum. Unknown has no
		// case here, so it becomes -1.
		switch (pixelFormatNamingConvention)
		{
		case PixelFormat.CBGR10p32:
		case PixelFormat.Pol1Mono8:
		case PixelFormat.Pol1MonoX8:
		case PixelFormat.Pol1MonoY8:
		case PixelFormat.Pol1MonoXY8:
		case PixelFormat.Pol1BayerRG8:
		case PixelFormat.Pol1BayerRGX8:
		case PixelFormat.Pol1BayerRGY8:
		case PixelFormat.Pol1BayerRGXY8:
		case PixelFormat.Pol1MonoC8:
		case PixelFormat.Pol1MonoXC8:
		case PixelFormat.Pol1MonoYC8:
		case PixelFormat.Pol1MonoXYC8:
		case PixelFormat.Pol1BayerRGC8:
		case PixelFormat.Pol1BayerRGXC8:
		case PixelFormat.Pol1BayerRGYC8:
		case PixelFormat.Pol1BayerRGXYC8:
		case PixelFormat.Pol1Mono10p:
		case PixelFormat.Pol1MonoX10p:
		case PixelFormat.Pol1MonoY10p:
		case PixelFormat.Pol1MonoXY10p:
		case PixelFormat.Pol1BayerRG10p:
		case PixelFormat.Pol1BayerRGX10p:
		case PixelFormat.Pol1BayerRGY10p:
		case PixelFormat.Pol1BayerRGXY10p:
		case PixelFormat.Pol1MonoC10p:
		case PixelFormat.Pol1MonoXC10p:
		case PixelFormat.Pol1MonoYC10p:
		case PixelFormat.Pol1MonoXYC10p:
		case PixelFormat.Pol1BayerRGC10p:
		case PixelFormat.Pol1BayerRGXC10p:
		case PixelFormat.Pol1BayerRGYC10p:
		case PixelFormat.Pol1BayerRGXYC10p:
		case PixelFormat.Pol1Mono12p:
		case PixelFormat.Pol1MonoX12p:
		case PixelFormat.Pol1MonoY12p:
		case PixelFormat.Pol1MonoXY12p:
		case PixelFormat.Pol1BayerRG12p:
		case PixelFormat.Pol1BayerRGX12p:
		case PixelFormat.Pol1BayerRGY12p:
		case PixelFormat.Pol1BayerRGXY12p:
		case PixelFormat.Pol1MonoC12p:
		case PixelFormat.Pol1MonoXC12p:
		case PixelFormat.Pol1MonoYC12p:
		case PixelFormat.Pol1MonoXYC12p:
		case PixelFormat.Pol1BayerRGC12p:
		case PixelFormat.Pol1BayerRGXC12p:
		case PixelFormat.Pol1BayerRGYC12p:
		case PixelFormat.Pol1BayerRGXYC12p:
		case PixelFormat.Pol1Mono10:
		case PixelFormat.Pol1MonoX10:
		case PixelFormat.Pol1MonoY10:
		case PixelFormat.Pol1MonoXY10:
		case PixelFormat.Pol1Mono12:
		case PixelFormat.Pol1MonoX12:
		case PixelFormat.Pol1MonoY12:
		case PixelFormat.Pol1MonoXY12:
		case PixelFormat.Pol1BayerRG10:
		case PixelFormat.Pol1BayerRGX10:
		case PixelFormat.Pol1BayerRGY10:
		case PixelFormat.Pol1BayerRGXY10:
		case PixelFormat.Pol1BayerRG12:
		case PixelFormat.Pol1BayerRGX12:
		case PixelFormat.Pol1BayerRGY12:
		case PixelFormat.Pol1BayerRGXY12:
		case PixelFormat.Pol1MonoC10:
		case PixelFormat.Pol1MonoXC10:
		case PixelFormat.Pol1MonoYC10:
		case PixelFormat.Pol1MonoXYC10:
		case PixelFormat.Pol1MonoC12:
		case PixelFormat.Pol1MonoXC12:
		case PixelFormat.Pol1MonoYC12:
		case PixelFormat.Pol1MonoXYC12:
		case PixelFormat.Pol1BayerRGC10:
		case PixelFormat.Pol1BayerRGXC10:
		case PixelFormat.Pol1BayerRGYC10:
		case PixelFormat.Pol1BayerRGXYC10:
		case PixelFormat.Pol1BayerRGC12:
		case PixelFormat.Pol1BayerRGXC12:
		case PixelFormat.Pol1BayerRGYC12:
		case PixelFormat.Pol1BayerRGXYC12:
		case PixelFormat.CYCbCr420_8_YY_Cb_Cr_Planar:
		case PixelFormat.Mono1p:
		case PixelFormat.Mono2p:
		case PixelFormat.Mono4p:
		case PixelFormat.BayerGR4p:
		case PixelFormat.BayerRG4p:
		case PixelFormat.BayerGB4p:
		case PixelFormat.BayerBG4p:
		case PixelFormat.Mono8:
		case PixelFormat.BayerGR8:
		case PixelFormat.BayerRG8:
		case PixelFormat.BayerGB8:
		case PixelFormat.BayerBG8:
		case PixelFormat.Data8:
		case PixelFormat.Data8s:
		case PixelFormat.Mono10p:
		case PixelFormat.BayerBG10p:
		case PixelFormat.BayerGB10p:
		case PixelFormat.BayerGR10p:
		case PixelFormat.BayerRG10p:
		case PixelFormat.Mono10Packed:
		case PixelFormat.Mono12Packed:
		case PixelFormat.BayerGR10Packed:
		case PixelFormat.BayerRG10Packed:
		case PixelFormat.BayerGB10Packed:
		case PixelFormat.BayerBG10Packed:
		case PixelFormat.BayerGR12Packed:
		case PixelFormat.BayerRG12Packed:
		case PixelFormat.BayerGB12Packed:
		case PixelFormat.BayerBG12Packed:
		case PixelFormat.Mono12p:
		case PixelFormat.BayerBG12p:
		case PixelFormat.BayerGB12p:
		case PixelFormat.BayerGR12p:
		case PixelFormat.BayerRG12p:
		case PixelFormat.Mono14p:
		case PixelFormat.BayerGR14p:
		case PixelFormat.BayerRG14p:
		case PixelFormat.BayerGB14p:
		case PixelFormat.BayerBG14p:
		case PixelFormat.Mono10:
		case PixelFormat.Mono12:
		case PixelFormat.Mono16:
		case PixelFormat.BayerGR10:
		case PixelFormat.BayerRG10:
		case PixelFormat.BayerGB10:
		case PixelFormat.BayerBG10:
		case PixelFormat.BayerGR12:
		case PixelFormat.BayerRG12:
		case PixelFormat.BayerGB12:
		case PixelFormat.BayerBG12:
		case PixelFormat.Mono14:
		case PixelFormat.BayerGR16:
		case PixelFormat.BayerRG16:
		case PixelFormat.BayerGB16:
		case PixelFormat.BayerBG16:
		case PixelFormat.BayerGR14:
		case PixelFormat.BayerRG14:
		case PixelFormat.BayerGB14:
		case PixelFormat.BayerBG14:
		case PixelFormat.Data16:
		case PixelFormat.Data16s:
		case PixelFormat.Mono32:
		case PixelFormat.Data32:
		case PixelFormat.Data32s:
		case PixelFormat.Data32f:
		case PixelFormat.Data64:
		case PixelFormat.Data64s:
		case PixelFormat.Data64f:
		case PixelFormat.YUV411_8_UYYVYY:
		case PixelFormat.YCbCr411_8_CbYYCrYY:
		case PixelFormat.YCbCr601_411_8_CbYYCrYY:
		case PixelFormat.YCbCr709_411_8_CbYYCrYY:
		case PixelFormat.YCbCr411_8:
		case PixelFormat.YUV422_8_UYVY:
		case PixelFormat.YUV422_8:
		case PixelFormat.YCbCr422_8:
		case PixelFormat.YCbCr601_422_8:
		case PixelFormat.YCbCr709_422_8:
		case PixelFormat.YCbCr422_8_CbYCrY:
		case PixelFormat.YCbCr601_422_8_CbYCrY:
		case PixelFormat.YCbCr709_422_8_CbYCrY:
		case PixelFormat.RGB8:
		case PixelFormat.BGR8:
		case PixelFormat.YUV8_UYV:
		case PixelFormat.RGB8_Planar:
		case PixelFormat.YCbCr8_CbYCr:
		case PixelFormat.YCbCr601_8_CbYCr:
		case PixelFormat.YCbCr709_8_CbYCr:
		case PixelFormat.YCbCr8:
		case PixelFormat.BGR10p:
		case PixelFormat.RGB10p:
		case PixelFormat.RGBa8:
		case PixelFormat.BGRa8:
		case PixelFormat.RGB10p32:
		case PixelFormat.BGR12p:
		case PixelFormat.RGB12p:
		case PixelFormat.RGB10:
		case PixelFormat.BGR10:
		case PixelFormat.RGB12:
		case PixelFormat.BGR12:
		case PixelFormat.RGB10_Planar:
		case PixelFormat.RGB12_Planar:
		case PixelFormat.RGB16_Planar:
		case PixelFormat.RGB16:
		case PixelFormat.BGR14:
		case PixelFormat.BGR16:
		case PixelFormat.RGB14:
		case PixelFormat.BGRa10:
		case PixelFormat.BGRa12:
		case PixelFormat.BGRa14:
		case PixelFormat.BGRa16:
		case PixelFormat.RGBa10:
		case PixelFormat.RGBa12:
		case PixelFormat.RGBa14:
		case PixelFormat.RGBa16:
			// Every listed case is a plain numeric cast. A format missing from this list can't be
			// converted in either direction, because ToManagedPixelFormat validates through this
			// method.
			return (NativePixelFormat)(int)pixelFormatNamingConvention;
		default:
			// -1 is the marker ToManagedPixelFormat tests for.
			return (NativePixelFormat)(-1);
		}
	}

	internal static PixelFormat ToManagedPixelFormat(NativePixelFormat pfnc)
	{
		// Casts the value first and then checks it against the whitelist in ToNativePixelFormat.
		// For example, the native value of Mono8 returns Mono8, while a number with no listed case
		// gives -1 and so Unknown.
		PixelFormat candidate = (PixelFormat)(int)pfnc;
		if ((int)ToNativePixelFormat(candidate) != -1)
		{
			return candidate;
		}
		return PixelFormat.Unknown;
	}

	// The managed and native pixel component enumerations share their numeric values;
	// components not listed here map to 0.
	internal static NativePixelComponent ToNativePixelComponent(PixelComponent pixelComponent)
	{
		// For example, R8 comes back as the same number. Unknown has no case here and gives 0.
		switch (pixelComponent)
		{
		case PixelComponent.Mono:
		case PixelComponent.Mono1:
		case PixelComponent.Mono2:
		case PixelComponent.Mono4:
		case PixelComponent.Mono8:
		case PixelComponent.Mono8_POL_000:
		case PixelComponent.Mono8_POL_045:
		case PixelComponent.Mono8_POL_090:
		case PixelComponent.Mono8_POL_135:
		case PixelComponent.Mono10:
		case PixelComponent.Mono10_POL_000:
		case PixelComponent.Mono10_POL_045:
		case PixelComponent.Mono10_POL_090:
		case PixelComponent.Mono10_POL_135:
		case PixelComponent.Mono12:
		case PixelComponent.Mono12_POL_000:
		case PixelComponent.Mono12_POL_045:
		case PixelComponent.Mono12_POL_090:
		case PixelComponent.Mono12_POL_135:
		case PixelComponent.Mono14:
		case PixelComponent.Mono16:
		case PixelComponent.Mono32:
		case PixelComponent.R:
		case PixelComponent.R4:
		case PixelComponent.R8:
		case PixelComponent.R8_POL_000:
		case PixelComponent.R8_POL_045:
		case PixelComponent.R8_POL_090:
		case PixelComponent.R8_POL_135:
		case PixelComponent.R10:
		case PixelComponent.R10_POL_000:
		case PixelComponent.R10_POL_045:
		case PixelComponent.R10_POL_090:
		case PixelComponent.R10_POL_135:
		case PixelComponent.R12:
		case PixelComponent.R12_POL_000:
		case PixelComponent.R12_POL_045:
		case PixelComponent.R12_POL_090:
		case PixelComponent.R12_POL_135:
		case PixelComponent.R14:
		case PixelComponent.R16:
		case PixelComponent.G:
		case PixelComponent.G4:
		case PixelComponent.G8:
		case PixelComponent.G10:
		case PixelComponent.G12:
		case PixelComponent.G14:
		case PixelComponent.G16:
		case PixelComponent.B:
		case PixelComponent.B4:
		case PixelComponent.B8:
		case PixelComponent.B8_POL_000:
		case PixelComponent.B8_POL_045:
		case PixelComponent.B8_POL_090:
		case PixelComponent.B8_POL_135:
		case PixelComponent.B10:
		case PixelComponent.B10_POL_000:
		case PixelComponent.B10_POL_045:
		case PixelComponent.B10_POL_090:
		case PixelComponent.B10_POL_135:
		case PixelComponent.B12:
		case PixelComponent.B12_POL_000:
		case PixelComponent.B12_POL_045:
		case PixelComponent.B12_POL_090:
		case PixelComponent.B12_POL_135:
		case PixelComponent.B14:
		case PixelComponent.B16:
		case PixelComponent.Gr:
		case PixelComponent.Gr4:
		case PixelComponent.Gr8:
		case PixelComponent.Gr8_POL_000:
		case PixelComponent.Gr8_POL_045:
		case PixelComponent.Gr8_POL_090:
		case PixelComponent.Gr8_POL_135:
		case PixelComponent.Gr10:
		case PixelComponent.Gr10_POL_000:
		case PixelComponent.Gr10_POL_045:
		case PixelComponent.Gr10_POL_090:
		case PixelComponent.Gr10_POL_135:
		case PixelComponent.Gr12:
		case PixelComponent.Gr12_POL_000:
		case PixelComponent.Gr12_POL_045:
		case PixelComponent.Gr12_POL_090:
		case PixelComponent.Gr12_POL_135:
		case PixelComponent.Gr14:
		case PixelComponent.Gr16:
		case PixelComponent.Gb:
		case PixelComponent.Gb4:
		case PixelComponent.Gb8:
		case PixelComponent.Gb8_POL_000:
		case PixelComponent.Gb8_POL_045:
		case PixelComponent.Gb8_POL_090:
		case PixelComponent.Gb8_POL_135:
		case PixelComponent.Gb10:
		case PixelComponent.Gb10_POL_000:
		case PixelComponent.Gb10_POL_045:
		case PixelComponent.Gb10_POL_090:
		case PixelComponent.Gb10_POL_135:
		case PixelComponent.Gb12:
		case PixelComponent.Gb12_POL_000:
		case PixelComponent.Gb12_POL_045:
		case PixelComponent.Gb12_POL_090:
		case PixelComponent.Gb12_POL_135:
		case PixelComponent.Gb14:
		case PixelComponent.Gb16:
		case PixelComponent.Y:
		case PixelComponent.Y8:
		case PixelComponent.Cb8:
		case PixelComponent.Cr8:
		case PixelComponent.U8:
		case PixelComponent.V8:
		case PixelComponent.Data8:
		case PixelComponent.Data8s:
		case PixelComponent.Data16:
		case PixelComponent.Data16s:
		case PixelComponent.Data32:
		case PixelComponent.Data32s:
		case PixelComponent.Data32f:
		case PixelComponent.Data64:
		case PixelComponent.Data64s:
		case PixelComponent.Data64f:
			// A component missing from this list can't be converted either way, since
			// ToManagedPixelComponent validates through this method.
			return (NativePixelComponent)(int)pixelComponent;
		default:
			return (NativePixelComponent)0;
		}
	}

	internal static PixelComponent ToManagedPixelComponent(NativePixelComponent pc)
	{
		// Casts the value and checks it through ToNativePixelComponent. Any value that method maps
		// to 0 comes back as Unknown.
		PixelComponent candidate = (PixelComponent)(int)pc;
		if ((int)ToNativePixelComponent(candidate) != 0)
		{
			return candidate;
		}
		return PixelComponent.Unknown;
	}

	/// <summary>
	/// Has an empty body, so memory handed to placement construction is not released here.
	/// </summary>
	internal static unsafe void delete(void* pointer, void* placement, CppImplementationDetails.__clr_placement_new_t tag)
	{
	}

	/// <summary>
	/// Wraps both the original load failure and the failure during cleanup in one exception.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Always throws, with the message and, in the second overload, the inner exception.
	/// </summary>
	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds the handler to the module uninitializer, which InitializeUninitializer uses to register
	/// DomainUnload.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		// Reason values 0 and 1 give false, and any other value gives true.
		uint reason = __scrt_native_dllmain_reason;
		switch (reason)
		{
		case 0u:
		case 1u:
			return false;
		}
		return true;
	}

	/// <summary>
	/// Returns 0 for any cookie.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitializationRequired()
	{
		int result;
		// Initialization is needed in two cases. In the first, HasPerProcessInitializers() holds and perProcessInitialized is not yet set.
		// In the second, HasNativeInitializers() holds, nativeInitialized is not set, and native startup has not begun.
		if (HasPerProcessInitializers() && !perProcessInitialized)
		{
			result = 1;
		}
		else if (HasNativeInitializers() && !nativeInitialized && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		// The byte cast of result turns 1 into true and 0 into false.
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsInitialized()
	{
		return initialized;
	}

	/// <summary>
	/// Each Reset method clears exactly one load-state field and leaves the others as they are.
	/// </summary>
	internal static void ResetDomainInitialized()
	{
		domainInitialized = 0;
	}

	internal static void ResetDomainUninitialized()
	{
		domainUninitialized = 0;
	}

	internal static void ResetDefaultDomainFlag()
	{
		isDefaultDomain = false;
	}

	internal static void ResetPerProcessProgress()
	{
		perProcessProgress = (CrtImplementationDetails.Progress)0;
	}

	internal static void ResetVtablesProgress()
	{
		vtablesProgress = (CrtImplementationDetails.Progress)0;
	}

	internal static void ResetPerAppDomainProgress()
	{
		perAppDomainProgress = (CrtImplementationDetails.Progress)0;
	}

	internal static void ResetNativeProgress()
	{
		nativeProgress = (CrtImplementationDetails.Progress)0;
	}

	[SecuritySafeCritical]
	internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		// The message is set before the step runs. If the step throws, GetErrorMessage in
		// InitializeLanguageSupport's catch reports this stage.
		SetErrorMessage((ErrorMessageHolder*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeDefaultDomain();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		// Sets the stage message first, then registers DomainUnload so unloading runs the exit
		// callbacks and the domain count.
		SetErrorMessage((ErrorMessageHolder*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(DomainUnload);
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		// Runs the app-domain exit callbacks. Both DomainUnload and Cleanup call this before UninitializeDefaultDomain().
		_app_exit_callback();
	}

	[SecurityCritical]
	internal static unsafe int NativeExitCallback(void* cookie)
	{
		// Process exit callbacks run before any flag is cleared, so they still see the module as
		// initialized.
		_exit_callback();
		perProcessInitialized = false;
		// _cexit runs only if nativeCrtStarted is set, and nativeCrtStarted is cleared afterwards. A second call therefore
		// skips the CRT shutdown.
		if (nativeCrtStarted)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			nativeCrtStarted = false;
		}
		// nativeInitialized is cleared whether or not the CRT shutdown ran.
		nativeInitialized = false;
		return 0;
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[PrePrepareMethod]
	internal static void DomainUnload(object sender, EventArgs e)
	{
		// Interlocked.Exchange lets only the first call get past this test, even with concurrent
		// or repeated calls. A domain that never set domainInitialized does nothing.
		if (domainInitialized != 0 && Interlocked.Exchange(ref domainUninitialized, 1) == 0)
		{
			bool result = default;
			// activeDomainCount counts the domains using the module. Only the domain that brings it to 0 calls
			// UninitializeDefaultDomain(), and it does so after running its own app exit callbacks.
			if (Interlocked.Decrement(ref activeDomainCount) == 0)
			{
				result = true;
			}
			// App exit callbacks run in every unloading domain, whether or not it was the last
			// one.
			RunAppExitCallback();
			if (result)
			{
				UninitializeDefaultDomain();
			}
		}
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* languageSupport, Exception innerException)
	{
		try
		{
			// Undoes the increment made in InitializeLanguageSupport. Unlike DomainUnload, nothing
			// here guards against running twice.
			bool lastReference = Interlocked.Decrement(ref activeDomainCount) == 0;
			RunAppExitCallback();
			if (lastReference)
			{
				UninitializeDefaultDomain();
			}
		}
		catch (Exception nestedException)
		{
			// Any failure during cleanup is rethrown wrapped together with the original load
			// exception.
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	[SecurityCritical]
	internal static unsafe CrtImplementationDetails.LanguageSupport* ConstructLanguageSupport(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		// Gives the holder a handle with a null target; SetErrorMessage and GetErrorMessage need
		// this handle in place.
		AllocateErrorMessageHandle((ErrorMessageHolder*)languageSupport);
		return languageSupport;
	}

	[SecurityCritical]
	internal static unsafe void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		// Frees the message handle, so the error message can't be read after this call.
		FreeErrorMessageHandle((ErrorMessageHolder*)languageSupport);
	}

	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void InitializeLanguageSupport(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// This is the generic message. Later stages replace it through SetErrorMessage, so the
			// ModuleLoadException names the last stage that set one.
			SetErrorMessage((ErrorMessageHolder*)languageSupport, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			// The empty try with work in finally ensures activeDomainCount is incremented and flag is set
			// together or not at all. Cleanup then decrements activeDomainCount exactly when it was incremented.
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref activeDomainCount);
				flag = true;
			}
			// Any exception thrown from the stages reaches the catches below with flag already
			// true.
			InitializeStages(languageSupport);
		}
		catch (Exception loadException)
		{
			// Without the flag, a failure before the increment would decrement activeDomainCount below its true
			// count.
			if (flag)
			{
				Cleanup(languageSupport, loadException);
			}
			// The message is read after Cleanup, so it still names the failed stage unless Cleanup
			// throws first.
			ThrowModuleLoadException(GetErrorMessage((ErrorMessageHolder*)languageSupport), loadException);
		}
		catch
		{
			if (flag)
			{
				Cleanup(languageSupport, null);
			}
			ThrowModuleLoadException(GetErrorMessage((ErrorMessageHolder*)languageSupport), null);
		}
	}

	[SecuritySafeCritical]
	internal static unsafe string GetErrorMessage(ErrorMessageHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		// Returns null while the handle still has the null target set at allocation.
		return (string)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ErrorMessageHolder* SetErrorMessage(ErrorMessageHolder* nativeBlock, string newTarget)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		// Retargets the existing handle, so each stage's message replaces the previous one.
		handle.Target = newTarget;
		return nativeBlock;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe void FreeErrorMessageHandle(ErrorMessageHolder* nativeBlock)
	{
		System.IntPtr handleValue = (nint)(*(long*)nativeBlock);
		GCHandle handle = (GCHandle)handleValue;
		// Zeroing the slot means a later GetErrorMessage throws instead of reading a freed handle.
		handle.Free();
		*(long*)nativeBlock = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal static unsafe ErrorMessageHolder* AllocateErrorMessageHandle(ErrorMessageHolder* nativeBlock)
	{
		// GCHandle.Alloc(null) gives a valid handle with no target, so SetErrorMessage can
		// retarget it later.
		System.IntPtr handle = (System.IntPtr)GCHandle.Alloc((object)null);
		*(long*)nativeBlock = (long)handle.ToPointer();
		return nativeBlock;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe ValueType GetAppDomainHandle()
	{
		// Returns the stored value boxed as a GCHandle, or null when nothing is stored.
		if (appDomainHandle != null)
		{
			System.IntPtr handleValue = (nint)(appDomainHandle);
			return (ValueType)GCHandle.FromIntPtr(handleValue);
		}
		return null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void SetAppDomainHandle(object value)
	{
		// The field is cleared before StoreAppDomainValue(value) stores the new handle.
		appDomainHandle = null;
		StoreAppDomainValue(value);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasAppDomainHandle()
	{
		int result;
		// Tests whether GetAppDomainValue() returns a handle.
		if (GetAppDomainValue() != null)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		// The byte cast turns the 1 or 0 above into the bool result.
		return (byte)result != 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void AddAtexitReference()
	{
		// The first add finds no handle, stores a new placeholder object and restarts the count at
		// 0, so the increment below makes it 1. Two adds give 2, and two removes bring the count
		// back to 0 and clear the value.
		if (!HasAppDomainHandle())
		{
			object value = new object();
			SetAppDomainHandle(value);
			atexitReferenceCount = 0;
		}
		atexitReferenceCount++;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void RemoveAtexitReference()
	{
		// When the count reaches 0, ClearAppDomainValue() runs. Calls must be balanced with AddAtexitReference,
		// because an extra remove makes the count negative and ClearAppDomainValue() is then never reached again.
		atexitReferenceCount--;
		if (atexitReferenceCount == 0)
		{
			ClearAppDomainValue();
		}
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool AcquireAtexitReference()
	{
		// Reports whether a handle exists after the add, which the atexit initializers use to
		// decide whether to allocate their lists.
		AddAtexitReference();
		return HasAppDomainHandle();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseAtexitReference()
	{
		// Must pair with an earlier AcquireAtexitReference to keep the count balanced.
		RemoveAtexitReference();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (AcquireAtexitReference() == flag)
		{
			// 256 bytes hold 32 eight-byte function pointers, which matches the exitListSize of 32
			// set below. Equal begin and end mean the list starts empty.
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			exitListBegin = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			exitListEnd = exitListBegin;
			exitListSize = 32uL;
			result = 1;
		}
		// Returns 1 only when the reference was acquired and the list allocated; otherwise it
		// returns 0 and the list fields stay unchanged.
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe int _initatexit_app_domain()
	{
		bool flag = true;
		if (AcquireAtexitReference() == flag)
		{
			// Same 256-byte, 32-entry layout as _initatexit_m, stored in the app-domain fields.
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		// Returns 1 even when no handle was acquired and no list was allocated.
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		// The module holding ThisModule is the one whose metadata tokens ResolveMethodPointer
		// resolves.
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		System.IntPtr functionPointer;
		System.RuntimeMethodHandle runtimeMethodHandle;
		// The pointer value is read as a metadata method token: only its low 32 bits are used, and
		// it must name a method in this module. The result is that method's native entry point.
		functionPointer = (runtimeMethodHandle = GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken)).GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
