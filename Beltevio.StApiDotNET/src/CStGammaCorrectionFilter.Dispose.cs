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
        #endregion
        #region メンバ変数

        #endregion
    }
}
