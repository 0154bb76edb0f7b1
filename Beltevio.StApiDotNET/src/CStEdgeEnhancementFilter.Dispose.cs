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
        #endregion
        #region メンバ変数

        #endregion
    }
}
