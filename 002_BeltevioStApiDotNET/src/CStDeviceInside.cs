using System;
using System.Collections.Generic;

namespace Beltevio.StApiDotNET
{
    partial class CStDeviceInside : IStDevice
    {
        private unsafe StApi.IStDevice* m_pIStDevice;
        private Dictionary<nint,CCallback> m_Dict;

        /// <summary>
        /// Non-releasable variant: it wraps an IStDevice and has no Dispose here. A zero handle
        /// throws InvalidCastException.
        /// </summary>
        public unsafe CStDeviceInside(nint handle)
        {
            m_pIStDevice = (StApi.IStDevice*)((IntPtr)handle).ToPointer();
            if (m_pIStDevice == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDevice object");
            }

            m_Dict = new Dictionary<nint, CCallback>();
        }

        #region

        /// <summary>
        /// Creates the stream at index 0.
        /// </summary>
        public virtual CStDataStream CreateStDataStream()
        {
            return CreateStDataStream(0);
        }
        #region

        #endregion

        #endregion
    }
}
