using System;
using StApi;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Array of CStDevice objects
    /// </summary>
    public class CStDeviceArray : IEnumerable<CStDevice>, IDisposable
    {
        /// <summary>
        /// list of registered devices
        /// </summary>
        private List<CStDevice> m_List;

        public CStDeviceArray()
        {
            m_List = new List<CStDevice>();
        }

        /// <summary>
        /// Takes items from the front until the list is empty, so each device is disposed once.
        /// Null entries are skipped.
        /// </summary>
        private void DisposeCore()
        {
            while (m_List.Count > 0)
            {
                CStDevice item = m_List[0];
                m_List.RemoveAt(0);

                if (item != null)
                {
                    item.Dispose();
                }
            }
        }

        private void DisposeManagedResources()
        {
            DisposeCore();
        }

        /// <summary>
        /// Register a CStDevice object to this array
        /// </summary>
        /// <param name="item">object to register</param>
        /// <returns>size of the array after registration</returns>
        public uint Register(CStDevice item)
        {
            // add
            m_List.Add(item);
            // Returns the new count, so the item's index is the returned value minus one.
            // Duplicates and null are accepted.
            return (uint)m_List.Count;
        }

        /// <summary>
        /// Deregister a CStDevice object
        /// </summary>
        /// <param name="index">index of object</param>
        public CStDevice Deregister(uint index)
        {
            // The uint index is compared before the cast to int, so large values cannot wrap to a
            // negative index.
            if (m_List.Count <= index)
            {
                throw new IndexOutOfRangeException();
            }

            // Later items shift down by one. The removed device is returned and is not disposed.
            CStDevice str = m_List[(int)index];
            m_List.RemoveAt((int)index);

            return str;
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
        /// CStDevice array indexer
        /// </summary>
        /// <param name="index">index of array</param>
        /// <returns>found object</returns>
        public CStDevice this[uint index]
        {
            get
            {
                if (m_List.Count <= index)
                {
                    throw new IndexOutOfRangeException();
                }

                return m_List[(int)index];
            }
        }

        /// <summary>
        /// calls AcquisitionStart() for every devices in array
        /// </summary>
        public void AcquisitionStart()
        {
            // get devices
            for (uint index = 0; index < this.GetSize(); index++)
            {
                // A null entry or an exception stops the loop, and devices later in the list are
                // then not started.
                m_List[(int)index].AcquisitionStart();
            }

        }

        /// <summary>
        /// calls AcquisitionStop() for every devices in array
        /// </summary>
        public void AcquisitionStop()
        {
            // get devices
            for (uint index = 0; index < this.GetSize(); index++)
            {
                // An exception stops the loop, and devices later in the list are then not stopped.
                m_List[(int)index].AcquisitionStop();
            }

        }

        #region IEnumerable<CStDevice> Members

        public IEnumerator<CStDevice> GetEnumerator()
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
        /// Managed and finalizer disposal both end in DisposeCore.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
            if (t)
            {
                DisposeManagedResources();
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
