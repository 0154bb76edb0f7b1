using System;
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi ガンマ補正フィルタ クラス (StApi GammaCorrectionFilter Class)
    /// 
    /// 関連 Beltevio.StApiDotNET.IStGammaCorrectionFilter インターフェイス (IStGammaCorrectionFilter Interface)
    /// </summary>
    public partial class CStGammaCorrectionFilter :CStFilter, IStGammaCorrectionFilter, IDisposable
    {
        #region デストラクタ

        /// <summary>
        /// CStGammaCorrectionFilter デストラクタ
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
        /// m_pIStGammaCorrectionFilter の状態確認 (Check the status of m_pIStGammaCorrectionFilter)
        /// </summary>
        private unsafe void CheckStatus()
        {
            // Null after disposal; guards members against a released filter.
            if ( this.m_pIStGammaCorrectionFilter == null )
            {
                throw new InvalidOperationException( "CStGammaCorrectionFilter has been disposed" );
            }
        }

        #endregion

        #region メンバ変数

        private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;
        /// <summary>
        /// Used for filter operations; the releasable pointer alongside is what gets released.
        /// </summary>
        private unsafe StApi.IStGammaCorrectionFilter* m_pIStGammaCorrectionFilter;

        #endregion
    }
}
