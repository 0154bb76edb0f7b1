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
        #endregion
        #region メンバ変数

        #endregion
    }
}
