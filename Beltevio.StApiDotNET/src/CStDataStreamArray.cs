/*
 * Groups several data streams so they can be started, stopped and polled together. Each registered
 * stream is kept in m_List, which gives the index order used by the loops and by enumeration. It
 * is also kept in a native helper, which RetrieveBuffer asks for the next buffer from any stream.
 * The constructor builds the helper in 24 bytes of native memory, and Clear frees it along with
 * the streams on Dispose. Start, stop and the grabbing checks walk the list by index and re-read
 * its size on every pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Beltevio.StApiDotNET
{
    public partial class CStDataStreamArray : IEnumerable<CStDataStream>, IDisposable
    {
        /// <summary>
        /// list of registered data streams
        /// </summary>
        List<CStDataStream> m_List;

        /// <summary>
        /// native CXX object
        /// </summary>
        private unsafe Native.DataStreamArrayHelper* m_pDataStreamArrayHelper;

        public unsafe CStDataStreamArray()
        {
            m_List = new List<CStDataStream>();
            // Raw native storage of 24 bytes, reserved before the helper is constructed in it.
            var storage = (Native.DataStreamArrayHelper*)Module1.@new(24);
            bool success = false;
            Native.DataStreamArrayHelper* helper;
            try
            {
                // If the allocation gave null, the helper stays null and nothing is constructed.
                if (storage != null)
                {
                    helper = Module1.ConstructDataStreamArrayHelper(storage);
                    success = true;
                }
                else
                {
                    helper = null;
                    success = true;
                }
            }
            finally
            {
                // success is still false only when constructing the helper threw; the raw storage
                // is then freed before the exception leaves the constructor.
                if (!success)
                {
                    Module1.delete(storage, 24);
                }
            }
            // Assigned only after construction finishes, so the field never holds a half-built
            // helper.
            m_pDataStreamArrayHelper = helper;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// StDataStreamのsizeを取得する
        /// </summary>
        /// <returns>sizeが返される</returns>
        public uint GetSize()
        {
            // Counts the managed list, which Register keeps in step with the native helper.
            var size = (uint)m_List.Count;
            GC.KeepAlive(this);
            return size;
        }

        private void DisposeManaged()
        {
            Clear();
        }

        /// <summary>
        /// Disposes the registered streams and frees the native helper.
        /// </summary>
        private void Clear()
        {
            DisposeCore();
        }

        #region

        public CStStreamBuffer RetrieveBuffer(uint timeoutTime)
        {
            return RetrieveBuffer(timeoutTime, eStTimeoutHandling.ThrowException);
        }

        /// <summary>
        /// Waits up to timeoutTime ms for a buffer from any of the streams.
        /// </summary>
        public unsafe CStStreamBuffer RetrieveBuffer(uint timeoutTime, eStTimeoutHandling timeoutHandling)
        {
            StApi.IStStreamBufferReleasable* pBuffer = Module1.RetrieveStreamBuffer(m_pDataStreamArrayHelper, timeoutTime, (StApi.EStTimeoutHandling_t)timeoutHandling);
            // A null native buffer becomes a null result instead of a wrapper.
            CStStreamBuffer buffer = pBuffer == null ? null : new CStStreamBuffer((IntPtr)pBuffer);
            GC.KeepAlive(this);
            return buffer;
        }

        /// <summary>
        /// Register a CStDataStream object to this array
        /// </summary>
        /// <param name="item">object to register</param>
        /// <returns>size of the array after registration</returns>
        public unsafe uint Register(CStDataStream item)
        {
            // The list position becomes the stream's index. For example, the first stream
            // registered is index 0 and the call returns 1.
            m_List.Add(item);
            // The same stream is added to the native helper by its native pointer, so
            // RetrieveBuffer can wait on it.
            Module1.AddDataStream(m_pDataStreamArrayHelper, (StApi.IStDataStreamReleasable*)item.Handle);
            GC.KeepAlive(this);
            return (uint)m_List.Count;
        }

        public void StartAcquisition(ulong numToAcquire, eAcqStartFlags acqStartFlags)
        {
            uint i = 0;
            // An empty array starts nothing. Otherwise each stream is started in list order, and
            // an exception from one ends the loop before the later streams are started.
            if (0 < GetSize())
            {
                do
                {
                    // 各 DataStream で Acquisition を開始する
                    this[i].StartAcquisition(numToAcquire, acqStartFlags);
                    i++;
                }
                while (i < GetSize());
            }
            GC.KeepAlive(this);
        }

        public void StartAcquisition(ulong numToAcquire)
        {
            StartAcquisition(numToAcquire, eAcqStartFlags.DEFAULT);
        }

        public void StartAcquisition()
        {
            ulong numToAcquire;
            // The largest ulong, GenTL's infinite count, is passed on to every stream.
            numToAcquire = (0xFFFFFFFFFFFFFFFF);
            StartAcquisition(numToAcquire, eAcqStartFlags.DEFAULT);
        }

        public void StopAcquisition(eAcqStopFlags acqStopFlags)
        {
            uint i = 0;
            // Stops each stream in list order; with no streams this does nothing.
            if (0 < GetSize())
            {
                do
                {
                    // 各 DataStream で Acquisition を停止する
                    this[i].StopAcquisition(acqStopFlags);
                    i++;
                }
                while (i < GetSize());
            }
            GC.KeepAlive(this);
        }

        public void StopAcquisition()
        {
            StopAcquisition(eAcqStopFlags.DEFAULT);
        }

        public bool IsGrabbingAll
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                uint i;
                // Starts true, so an empty array reports true. The first stream that is not
                // grabbing sets false and ends the loop. Example: with three streams where index 1
                // is idle, the result is false after checking two.
                bool handling = true;
                i = 0;
                if (0 < GetSize())
                {
                    do
                    {
                        if (!this[i].IsGrabbing)
                        {
                            handling = false;
                            break;
                        }
                        i++;
                    }
                    while (i < GetSize());
                }
                GC.KeepAlive(this);
                return handling;
            }
        }

        public bool IsGrabbingAny
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                uint i;
                // Starts false, so an empty array reports false. The first grabbing stream sets
                // true and ends the loop.
                bool handling = false;
                i = 0;
                if (0 < GetSize())
                {
                    do
                    {
                        if (this[i].IsGrabbing)
                        {
                            handling = true;
                            break;
                        }
                        i++;
                    }
                    while (i < GetSize());
                }
                GC.KeepAlive(this);
                return handling;
            }
        }

        #endregion

        #region Dispose

        #region Dispose

#pragma warning disable
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both disposing and finalizing go through Clear.
            if (disposing)
            {
                this.Clear();
            }
            else
            {
                this.Clear();
            }
        }
#pragma warning restore

        #endregion

        #endregion

        #region IEnumerable メンバ

        public IEnumerator<CStDataStream> GetEnumerator()
        {
            // Hands out the list's own enumerator, so registering a stream during enumeration
            // makes the next MoveNext throw InvalidOperationException.
            var enumerator = m_List.GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;
        }

        #endregion // IEnumerable<CStDataStream> members

        #region IEnumerable メンバ

        protected virtual IEnumerator GetEnumeratorImpl()
        {
            var enumerator = (IEnumerator)m_List.GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;

        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic form uses the same list enumerator, through GetEnumeratorImpl.
            return this.GetEnumeratorImpl();
        }

        #endregion
    }
}
