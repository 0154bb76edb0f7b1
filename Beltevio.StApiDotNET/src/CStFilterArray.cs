/*
 * Keeps a list of filters, reports its size and enumerates it in list order. Clearing, which
 * DisposeManaged runs, takes filters out from the front with Deregister. Each removed filter that
 * implements IDisposable is disposed, until the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Beltevio.StApiDotNET
{
    public partial class CStFilterArray : IEnumerable<CStFilter>, IDisposable
    {
        /// <summary>
        /// list of registered filters
        /// </summary>
        List<CStFilter> m_List;

        public CStFilterArray()
        {
            m_List = new List<CStFilter>();
        }

        private void Clear()
        {
            // An empty list skips the loop. Otherwise the first entry is taken each pass, so three
            // filters take three passes.
            if (GetSize() != 0)
            {
                do
                {
                    IDisposable disposable = (Deregister(0) as IDisposable);
                    // Filters that do not implement IDisposable are only deregistered.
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
#pragma warning restore
        #region Method

        /// <summary>
        /// Get size of this array
        /// </summary>
        /// <returns>Size of this array as an unsigned 32bit integer</returns>
        public uint GetSize()
        {
            var n = (uint)m_List.Count;
            GC.KeepAlive(this);
            return n;
        }

        #endregion

        #region IEnumerable メンバ

        public IEnumerator<CStFilter> GetEnumerator()
        {

            // The cast boxes the list's enumerator, so adding or removing filters during
            // enumeration makes it throw.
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
