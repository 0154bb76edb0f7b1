using System;
using System.Collections.Generic;

using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi data stream wrapper (DLL-IN)
    /// </summary>
    internal partial class CStDataStreamInside : IStDataStream
    {

        // Pointer to the unmanaged object
        private unsafe StApi.IStDataStream* m_pIStDataStream;

        /// <summary>Constructor</summary>
        /// <param name="handle">Unmanaged object pointer for initialization</param>
        public unsafe CStDataStreamInside(IntPtr handle)
        {
            // This wrapper holds the non-releasable interface, so it never releases the native
            // stream; its owner does.
            m_pIStDataStream = (StApi.IStDataStream*)handle.ToPointer();

            if (this.m_pIStDataStream == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStDataStream object");
            }

            // Keeps each CCallback reachable for as long as this wrapper lives.
            m_Dict = new Dictionary<IntPtr, CCallback>();
        }

      /// <summary>
      /// Uses the maximum 64-bit count, 0xFFFFFFFFFFFFFFFF, as the frame count.
      /// </summary>
      public virtual void StartAcquisition()
      {
         // UInt64.MaxValue is passed as the count, meaning acquire without a limit.
         StartAcquisition(System.UInt64.MaxValue, eAcqStartFlags.DEFAULT);
      }

    }
}
