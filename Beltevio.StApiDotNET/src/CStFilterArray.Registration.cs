/*
 * Holds an ordered list of filters, applies them one after another to an image, and disposes them
 * when the array is disposed. Register appends a filter and returns the new count. Deregister
 * removes a filter by index and hands it back without disposing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Array of CStFilter objects
    /// </summary>
    public partial class CStFilterArray : IEnumerable<CStFilter>, IDisposable
    {
      
        private void DisposeCore()
        {
            // Each item is taken off the front before it is disposed, so the list never holds an
            // already disposed filter and a second call finds it empty.
            while (m_List.Count > 0)
            {
                CStFilter item = m_List[0];
                m_List.RemoveAt(0);

                // Null entries, and filters that do not implement IDisposable, give null here and
                // are only removed.
                IDisposable disposable = item as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        private void DisposeManagedResources()
        {
            DisposeCore();
        }

        /// <summary>
        /// Register a CStFilter object to this array
        /// </summary>
        /// <param name="item">object to register</param>
        /// <returns>size of the array after registration</returns>
        public uint Register(CStFilter item)
        {
            // add
            m_List.Add(item);
            // Returns the count after adding, so registering into an empty array returns 1.
            return (uint)m_List.Count;
        }

        /// <summary>
        /// Deregister a CStFilter object
        /// </summary>
        /// <param name="index">index of object</param>
        public CStFilter Deregister(uint index)
        {
            // Index 3 on a three-item list throws. The comparison widens both sides, and the int
            // cast below is reached only for indexes in range.
            if (m_List.Count <= index)
            {
                throw new IndexOutOfRangeException();
            }

            CStFilter str = m_List[(int)index];
            // The caller now owns the returned filter, and the array will no longer dispose it.
            m_List.RemoveAt((int)index);

            return str;
        }

        /// <summary>
        /// CStFilter array indexer
        /// </summary>
        /// <param name="index">index of array</param>
        /// <returns>found object</returns>
        public CStFilter this[uint index]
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

        public IStImage Filter(IStImage image)
        {
            IStImage inImage = image;

            for (uint index = 0; index < this.GetSize(); index++)
            {
                // Each filter gets the previous one's output. With filters A then B, the result is
                // B.Filter(A.Filter(image)), and an empty array returns the input unchanged.
                inImage = m_List[(int)index].Filter(inImage);
            }

            return inImage;
        }
        #region IEnumerable<CStFilter> Members

        #endregion

        #region IDisposable Members
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Both branches run the same cleanup, so the filters are disposed whether
                // disposing is true or false.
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
