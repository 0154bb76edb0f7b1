using System;

namespace Beltevio.StApiDotNET
{
    public partial class CStChromaSuppressionFilter : CStFilter, IStChromaSuppressionFilter, IDisposable
    {
        private unsafe StApi.IStChromaSuppressionFilter* m_pIStChromaSuppressionFilter;
        private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;

        private void DisposeManaged()
        {
            DisposeUnmanaged();
        }

        #region Dispose

#pragma warning disable
        /// <summary>
        /// Both branches call DisposeUnmanaged, so explicit disposal and finalization behave the
        /// same.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeUnmanaged();
            }
            else
            {
                this.DisposeUnmanaged();
            }
        }
#pragma warning restore

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion

        #region internal

        /// <summary>
        /// A null filter pointer means the object is disposed; callers throw
        /// InvalidOperationException instead of touching native memory.
        /// </summary>
        private unsafe void CheckStatus()
        {
            if (m_pIStChromaSuppressionFilter == null)
            {
                throw new InvalidOperationException("CStChromaSuppressionFilter has been disposed");
            }
        }

        #endregion

        /// <summary>
        /// Maps the low and high luminance parts to native values. Any other value becomes the
        /// native Last value.
        /// </summary>
        private StApi.EStChromaSuppressionPartSelector_t ToNative_CSPS(eStChromaSuppressionPartSelector chromaSuppressionPartSelector)
        {
            switch (chromaSuppressionPartSelector)
            {
                case eStChromaSuppressionPartSelector.LowLuminancePart:
                    return StApi.EStChromaSuppressionPartSelector_t.StChromaSuppressionPartSelector_LowLuminancePart;
                case eStChromaSuppressionPartSelector.HighLuminancePart:
                    return StApi.EStChromaSuppressionPartSelector_t.StChromaSuppressionPartSelector_HighLuminancePart;
                default:
                    return StApi.EStChromaSuppressionPartSelector_t.StChromaSuppressionPartSelector_Last;
            }
        }
    }
}
