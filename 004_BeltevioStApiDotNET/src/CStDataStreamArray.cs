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
