using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Array of CStDataStream objects
    /// </summary>
    public partial class CStDataStreamArray : IEnumerable<CStDataStream>, IDisposable
    {
        /// <summary>
        /// list of registered data streams
        /// </summary>
        private List<CStDataStream> m_List;

        /// <summary>
        /// native CXX object
        /// </summary>
        private unsafe Native.DataStreamArrayHelper* m_pDataStreamArrayHelper;

        /// <summary>
        /// The list is created before the native helper, so the list exists even if helper
        /// construction fails.
        /// </summary>
        public unsafe CStDataStreamArray()
        {
            m_List = new List<CStDataStream>();

            unsafe
           {
              // If the allocation returns null, m_pDataStreamArrayHelper stays null and no
              // exception is raised.
              Native.DataStreamArrayHelper* pStreamArrayHelper = (Native.DataStreamArrayHelper*)Module1.AllocateMemory(24);
              bool constructed = false;
              try
              {
                 this.m_pDataStreamArrayHelper = pStreamArrayHelper == null ? null : Module1.CreateDataStreamArray(pStreamArrayHelper);
                 constructed = true;
              }
              finally
              {
                 // Frees the raw memory only when CreateDataStreamArray threw, so the allocation
                 // does not leak. After success the helper owns it.
                 if (!constructed)
                 {
                    Module1.@delete(pStreamArrayHelper);
                 }
              }
           }

        }

        private void DisposeManagedResources()
        {
            DisposeCore();
        }
    
        /// <summary>
        /// Get size of this array
        /// </summary>
        /// <returns>Size of this array as an unsigned 32bit integer</returns>
        public uint GetSize()
        {
            return (uint)m_List.Count;
        }

        /// <summary>
        /// CStDataStream array indexer
        /// </summary>
        /// <param name="index">index of array</param>
        /// <returns>found object</returns>
        public CStDataStream this[uint index]
        {
            get
            {
                // The uint index is compared before the cast to int, so large values cannot wrap
                // to a negative index.
                if (m_List.Count <= index)
                {
                    throw new IndexOutOfRangeException();
                }

                return m_List[(int)index];
            }
        }

        /// <summary>
        /// On timeout an exception is thrown.
        /// </summary>
        public CStStreamBuffer RetrieveBuffer(uint timeoutTime)
      {
         return RetrieveBuffer(timeoutTime, eStTimeoutHandling.ThrowException);
      }

      public void StartAcquisition(UInt64 numToAcquire)
      {
         StartAcquisition(numToAcquire, eAcqStartFlags.DEFAULT);
      }

      public void StartAcquisition()
      {
         // UInt64.MaxValue is passed as the count, meaning acquire without a limit.
         StartAcquisition(System.UInt64.MaxValue, eAcqStartFlags.DEFAULT);
      }

      public void StopAcquisition()
      {
         StopAcquisition(eAcqStopFlags.DEFAULT);
      }

        #region IEnumerable<CStDataStream> Members

        public IEnumerator<CStDataStream> GetEnumerator()
        {
            return m_List.GetEnumerator();
        }

        protected virtual System.Collections.IEnumerator GetEnumeratorImpl()
        {
            return m_List.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumeratorImpl();
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// Both branches run only DisposeCore.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
      {
         if (t)
         {
            DisposeCore();
         }
         else
         {
            DisposeCore();
         }
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
        #endregion
    }
}
