/*
 * Holds the native filter pointer and its callback table, and exposes the pointer as Handle.
 */
using System;
using System.Collections.Generic;

namespace Beltevio.StApiDotNET
{
    public partial class CStFilter : IStFilter
    {
        private unsafe StApi.IStFilter* m_pIStFilter;
        private Dictionary<nint, CCallback> m_Dict;

        #region Property

        public unsafe nint Handle
        {
            // Yields IntPtr.Zero when no native filter is held.
            get { var handle = new IntPtr(m_pIStFilter);
                GC.KeepAlive(this);
                return handle;
            }
        }
        #endregion
        #region Method

        #endregion
    }
}
