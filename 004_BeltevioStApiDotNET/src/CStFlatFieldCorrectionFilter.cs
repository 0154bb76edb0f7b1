using System;
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi シェーディング補正フィルタ クラス (StApi FlatFieldCorrectionFilter Class)
    /// 
    /// 関連 Beltevio.StApiDotNET.IStFlatFieldCorrectionFilter インターフェイス (IStFlatFieldCorrectionFilter Interface)
    /// </summary>
    public partial class CStFlatFieldCorrectionFilter : CStFilter, IStFlatFieldCorrectionFilter, IDisposable
    {
        #region デストラクタ

        /// <summary>
        /// CStFlatFieldCorrectionFilter デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // Stops the finalizer from releasing the native filter again.
            GC.SuppressFinalize( this );
        }

        #endregion

        #region メンバメソッド

        /// <summary>
        /// m_pIStFlatFieldCorrectionFilter の状態確認 (Check the status of m_pIStFlatFieldCorrectionFilter)
        /// </summary>
        private unsafe void CheckStatus()
        {
            // Null after disposal; members call this so a disposed filter throws a managed
            // exception.
            if ( this.m_pIStFlatFieldCorrectionFilter == null )
            {
                throw new InvalidOperationException( "CStFlatFieldCorrectionFilter has been disposed" );
            }
        }

        #endregion

        #region メンバ変数

        private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;
        /// <summary>
        /// Used for filter operations; the releasable pointer next to it is what gets released.
        /// </summary>
        private unsafe StApi.IStFlatFieldCorrectionFilter* m_pIStFlatFieldCorrectionFilter;

        #endregion
    }
}
