using System;

namespace Beltevio.StApiDotNET
{
    public partial class CStColorTransformationFilter : CStFilter, IStColorTransformationFilter, IDisposable
    {
        private unsafe StApi.IStColorTransformationFilter* m_pIStColorTransformationFilter;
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
        /// A null filter pointer means the object is disposed; callers get
        /// InvalidOperationException instead of a null access.
        /// </summary>
        private unsafe void CheckStatus()
        {
            if (m_pIStColorTransformationFilter == null)
            {
                throw new InvalidOperationException("CStColorTransformationFilter has been disposed");
            }
        }

        #endregion

        /// <summary>
        /// Maps the 3x4 matrix entries row by row: Gain_r0, Gain_r1, Gain_r2 and then Offset_r for
        /// rows 0 to 2, giving twelve values. Anything else becomes the native Last value.
        /// </summary>
        private StApi.EStColorTransformationValueSelector_t ToNative_CTVS(eStColorTransformationValueSelector colorTransformationValueSelector)
        {
            switch (colorTransformationValueSelector)
            {
                case eStColorTransformationValueSelector.Gain_00:
                    return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain00;
                case eStColorTransformationValueSelector.Gain_01:
                    return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain01;
                case eStColorTransformationValueSelector.Gain_02:
                    return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain02;
                case eStColorTransformationValueSelector.Offset_0:
                    return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Offset0;
                case eStColorTransformationValueSelector.Gain_10:
                    return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain10;
                case eStColorTransformationValueSelector.Gain_11:
                    return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain11;
                case eStColorTransformationValueSelector.Gain_12:
                    return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain12;
                case eStColorTransformationValueSelector.Offset_1:
                    return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Offset1;
                case eStColorTransformationValueSelector.Gain_20:
                    return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain20;
                case eStColorTransformationValueSelector.Gain_21:
                    return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain21;
                case eStColorTransformationValueSelector.Gain_22:
                    return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain22;
                case eStColorTransformationValueSelector.Offset_2:
                    return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Offset2;
                default:
                    return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Last;
            }
        }
    }
}
