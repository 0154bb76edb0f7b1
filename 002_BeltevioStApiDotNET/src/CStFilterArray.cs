using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Ordered list of filters; Filter applies them in registration order.
    /// </summary>
    public class CStFilterArray : IEnumerable<CStFilter>, IDisposable
    {
        List<CStFilter> m_List;

        public CStFilterArray()
        {
            m_List = new List<CStFilter>();
        }

        /// <summary>
        /// Always removes index 0 until the list is empty. Removing from the front keeps the loop
        /// correct as the list shrinks, and each removed filter is disposed if it implements
        /// IDisposable.
        /// </summary>
        private void Clear()
        {
            if (GetSize() != 0)
            {
                do
                {
                    IDisposable disposable = (Deregister(0) as IDisposable);
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                while (GetSize() != 0);
            }
            GC.KeepAlive(this);
        }

        private void DisposeManaged()
        {
            Clear();
        }

#pragma warning disable
        /// <summary>
        /// Both branches end in Clear, so disposing and finalization release the contained filters
        /// the same way.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
            }
            else
            {
                this.Clear();
            }
        }
#pragma warning restore

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #region Method

        /// <summary>
        /// Returns the new count, so for the first item it returns 1, not the index 0 it was stored
        /// at.
        /// </summary>
        public uint Register(CStFilter item)
        {
            m_List.Add(item);

            var n = (uint)m_List.Count;
            GC.KeepAlive(this);
            return n;
        }

        /// <summary>
        /// Removes and returns the filter without disposing it; the caller then owns it. An index
        /// equal to or above the count throws IndexOutOfRangeException.
        /// </summary>
        public CStFilter Deregister(uint index)
        {
            if (m_List.Count <= index)
            {
                throw new IndexOutOfRangeException();
            }

            var deregister = m_List[(int)index];
            m_List.RemoveAt((int)index);
            GC.KeepAlive(this);
            return deregister;
        }

        public uint GetSize()
        {
            var n = (uint)m_List.Count;
            GC.KeepAlive(this);
            return n;
        }

        /// <summary>
        /// Read-only indexer; indices at or beyond the count throw IndexOutOfRangeException.
        /// </summary>
        public CStFilter this[uint index]
        {
            get
            {
                if (m_List.Count <= index)
                {
                    throw new IndexOutOfRangeException();

                }

                var filter = m_List[(int)index];

                GC.KeepAlive(this);
                return filter;
            }
        }

        /// <summary>
        /// Chains the filters: each one's output image feeds the next. With no filters, the input
        /// image is returned unchanged.
        /// </summary>
        public IStImage Filter(IStImage image)
        {
            var buffer = image;

            uint i = 0;
            if (0 < GetSize())
            {
                do
                {
                    buffer = this[i].Filter(buffer);
                    i++;
                }
                while (i < GetSize());
            }
            GC.KeepAlive(this);

            return buffer;
        }

        #endregion

        #region IEnumerable メンバ

        public IEnumerator<CStFilter> GetEnumerator()
        {

            var enumerator = (IEnumerator<CStFilter>)m_List.GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;


        }

        #endregion // IEnumerable<CStFilter> members

        #region IEnumerable メンバ

        protected virtual IEnumerator GetEnumeratorImpl()
        {
            var enumerator = (IEnumerator)m_List.GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;

        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorImpl();
        }

        #endregion
    }
}
