using System;
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi エッジ補正フィルタ クラス (StApi EdgeEnhancementFilter Class)
    /// 
    /// 関連 Beltevio.StApiDotNET.IStEdgeEnhancementFilter インターフェイス (IStEdgeEnhancementFilter Interface)
    /// </summary>
    public partial class CStEdgeEnhancementFilter : CStFilter, IStEdgeEnhancementFilter, IDisposable
    {
        #region デストラクタ

        /// <summary>
        /// CStEdgeEnhancementFilter デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // Prevents the finalizer from releasing the native filter a second time.
            GC.SuppressFinalize( this );
        }

        #endregion

        #region メンバメソッド

        /// <summary>
        /// m_pIStEdgeEnhancementFilter の状態確認 (Check the status of m_pIStEdgeEnhancementFilter)
        /// </summary>
        private unsafe void CheckStatus()
        {
            // Null once disposed; members call this to throw instead of using a released filter.
            if ( this.m_pIStEdgeEnhancementFilter == null )
            {
                throw new InvalidOperationException( "CStEdgeEnhancementFilter has been disposed" );
            }
        }

        #endregion

        #region メンバ変数

        private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;
        /// <summary>
        /// Separate from the releasable pointer: this one is used for filter operations, the other
        /// for release.
        /// </summary>
        private unsafe StApi.IStEdgeEnhancementFilter* m_pIStEdgeEnhancementFilter;

        #endregion
    }
}
