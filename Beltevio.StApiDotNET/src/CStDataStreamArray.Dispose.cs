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
        /// Takes items from the front until the list is empty, so each stream is disposed once,
        /// then frees the native helper. Null entries are skipped.
        /// </summary>
        private unsafe void DisposeCore()
        {
            while (m_List.Count > 0)
            {
                CStDataStream item = m_List[0];
                m_List.RemoveAt(0);

                if (item != null)
                {
                    item.Dispose();
                }
            }

            if (m_pDataStreamArrayHelper != null)
            {
                Module1.VectorDestroy(m_pDataStreamArrayHelper);
                Module1.delete(m_pDataStreamArrayHelper, 24);
                m_pDataStreamArrayHelper = null;
            }
            GC.KeepAlive(this);
        }

        private void DisposeManagedResources()
        {
            DisposeCore();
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
        #region IEnumerable<CStDataStream> Members
        #endregion
        #region IDisposable Members

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
        #endregion
    }
}
