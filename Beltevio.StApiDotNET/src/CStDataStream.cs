/*
 * Owns one native data stream and, when the stream was opened with a native allocator, that
 * allocator as well. The constructor rejects a null handle. StartAcquisition without arguments
 * asks for an unbounded count with the default flags. Disposing first drops every registered
 * callback, then releases the stream, then destroys the allocator. Finalization skips the
 * callbacks and releases only the native resources.
 */
using System;
using System.Collections.Generic;

namespace Beltevio.StApiDotNET
{
    public partial class CStDataStream : IStDataStream, IDisposable
    {
        private unsafe StApi.IStDataStreamReleasable* m_pIStDataStream;

        public unsafe CStDataStream(nint handle)
        {
            // The handle is taken as an address, and only null is rejected here.
            m_pIStDataStream = (StApi.IStDataStreamReleasable*)((IntPtr)handle).ToPointer();
            if (m_pIStDataStream == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDataStreamReleasable object");

            }

            // Callback table, keyed by the handle that each registration returns.
            m_Dict = new Dictionary<nint, CCallback>();
        }

        /// <summary>
        /// Wraps a native stream whose buffers come from a native allocator; the allocator is freed
        /// after the stream.
        /// </summary>
        internal unsafe CStDataStream(nint handle, CStAllocatorNative* pAllocator) : this(handle)
        {
            m_pCStAllocatorNative = pAllocator;
        }

        /// <summary>
        /// Null unless the stream was created through the allocator constructor; DisposeUnmanaged
        /// destroys it.
        /// </summary>
        private unsafe CStAllocatorNative* m_pCStAllocatorNative;
        #region

        public void StartAcquisition()
        {
            ulong numToAcquire;
            // The largest ulong value, 18446744073709551615, which GenTL uses as an infinite frame
            // count.
            numToAcquire = (0xFFFFFFFFFFFFFFFF);
            StartAcquisition(numToAcquire, eAcqStartFlags.DEFAULT);
        }

        public void StopAcquisition()
        {
            StopAcquisition(eAcqStopFlags.DEFAULT);
        }

        public nint RegisterCallbackMethod(CallbackEventHandler handler)
        {
            // 引数無しでキャラバックを登録し Handle を返すパブリックメソッド
            return RegisterCallbackMethod(handler, null);
        }

        #endregion

        #region 

        /// <summary>
        /// Retrieves the unmanaged object pointer as a handle
        /// </summary>
        public unsafe nint Handle
        {
            get { var handle = new IntPtr(m_pIStDataStream);
                GC.KeepAlive(this);
                return handle;
            }
        }
        #endregion
        #region Dispose

#pragma warning disable
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
            }
            else
            {
                // Finalization path: the callbacks are managed objects and are not touched here.
                this.DisposeUnmanaged();
            }
        }
#pragma warning restore

        /// <summary>
        /// Disposes the held callbacks, then releases the native stream.
        /// </summary>
        private void DisposeManaged()
        {
            // Callbacks are deregistered while the native stream still exists, because each one
            // was registered on that stream.
            DeregisterCallbackMethods();
            DisposeUnmanaged();
        }

        /// <summary>
        /// Releases the native stream; safe to call more than once.
        /// </summary>
        private unsafe void DisposeUnmanaged()
        {
            if (m_pIStDataStream != null)
            {
                m_pIStDataStream->Release();
                // Nulling the pointer makes a second call skip the release.
                m_pIStDataStream = null;
            }
            if (m_pCStAllocatorNative != null)
            {
                // The allocator is destroyed last because the stream's buffers came from it.
                Module1.DestroyAllocatorNative(m_pCStAllocatorNative);
                m_pCStAllocatorNative = null;
            }
            GC.KeepAlive(this);
        }

        #endregion
    }
}
