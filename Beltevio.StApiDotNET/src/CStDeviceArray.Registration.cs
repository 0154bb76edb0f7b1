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
    public partial class CStDeviceArray : IEnumerable<CStDevice>, IDisposable
    {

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

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumeratorImpl();
        }
        #endregion
        #region IDisposable Members
        #endregion
    }
}
