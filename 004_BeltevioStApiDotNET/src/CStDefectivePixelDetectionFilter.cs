using System;
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi 欠陥画素検出フィルタ クラス (StApi DefectivePixelDetectionFilter Class)
    /// 
    /// 関連 Beltevio.StApiDotNET.IStDefectivePixelDetectionFilter インターフェイス (IStDefectivePixelDetectionFilter Interface)
    /// </summary>
    public partial class CStDefectivePixelDetectionFilter : CStFilter, Beltevio.StApiDotNET.IStDefectivePixelDetectionFilter, IDisposable
    {
        #region デストラクタ

        /// <summary>
        /// CStDefectivePixelDetectionFilter デストラクタ
        /// </summary>
        public void Dispose()
        {
            // Dispose(bool) is not in this part of the class; the call relies on it existing
            // elsewhere in the partial class or base.
            Dispose( true );
            // Suppressing finalization after an explicit dispose stops the native release from
            // running a second time on the finalizer thread.
            GC.SuppressFinalize( this );
        }

        #endregion

        #region メンバメソッド

        /// <summary>
        /// m_pIStDefectivePixelDetectionFilter の状態確認 (Check the status of m_pIStDefectivePixelDetectionFilter)
        /// </summary>
        private unsafe void CheckStatus()
        {
            // A null pointer marks a disposed filter; members call this first so they throw a
            // managed exception instead of dereferencing null.
            if ( this.m_pIStDefectivePixelDetectionFilter == null )
            {
                throw new InvalidOperationException( "CStDefectivePixelDetectionFilter has been disposed" );
            }
        }

        /// <summary>
        /// 欠陥画素補正のしきい値補正対象を .NET 値から C++ 値に変換します。
        /// (Convert defective pixel detection Threshold target from .NET value to C++ value.)
        /// </summary>
        private _EStDefectivePixelDetectionThresholdTarget_t ToNative_DPDTT( eStDefectivePixelDetectionThresholdTarget dpdtt )
        {
            // Each managed value maps to the native value of the same name; any value outside the
            // five listed, including casted integers, becomes StDPDTT_Unknown rather than
            // throwing.
            switch( dpdtt )
            {
                case eStDefectivePixelDetectionThresholdTarget.Mono:
                    return _EStDefectivePixelDetectionThresholdTarget_t.StDPDTT_Mono;
                case eStDefectivePixelDetectionThresholdTarget.Red:
                    return _EStDefectivePixelDetectionThresholdTarget_t.StDPDTT_Red;
                case eStDefectivePixelDetectionThresholdTarget.GreenR:
                    return _EStDefectivePixelDetectionThresholdTarget_t.StDPDTT_GreenR;
                case eStDefectivePixelDetectionThresholdTarget.GreenB:
                    return _EStDefectivePixelDetectionThresholdTarget_t.StDPDTT_GreenB;
                case eStDefectivePixelDetectionThresholdTarget.Blue:
                    return _EStDefectivePixelDetectionThresholdTarget_t.StDPDTT_Blue;
                default:
                    return _EStDefectivePixelDetectionThresholdTarget_t.StDPDTT_Unknown;
            }
        }

        #endregion

        #region メンバ変数

        private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;
        /// <summary>
        /// Kept next to the releasable pointer so the filter can be used through its specific
        /// interface while release goes through the other.
        /// </summary>
        private unsafe StApi.IStDefectivePixelDetectionFilter* m_pIStDefectivePixelDetectionFilter;

        #endregion
    }
}
