/*
 * Adds the one-argument GetAveragedImage, which supplies 0 as the second argument of the
 * two-argument overload. Also adds CheckStatus, which throws once the native averaging filter
 * pointer is null.
 */
using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi 移動平均フィルタ クラス
    /// 
    /// 関連 Beltevio.StApiDotNET.IStImageAveragingFilter インターフェイス
    /// </summary>
    public partial class CStImageAveragingFilter : CStFilter, IStImageAveragingFilter, IDisposable
    {
        #region デストラクタ

        #endregion

        #region メンバメソッド

        /// <summary>
        ///  平均化処理をかけ終わった画像の出力
        /// </summary>
        /// <param name="imageBuffer">出力先の画像バッファ</param>
        public void GetAveragedImage( IStImageBuffer imageBuffer )
        {
            // The two-argument overload does the work; this form only fixes its second argument at
            // 0.
            GetAveragedImage( imageBuffer, 0 );
        }

        /// <summary>
        /// m_pIStImageAveragingFilter の状態確認
        /// </summary>
        private unsafe void CheckStatus()
        {
            if ( this.m_pIStImageAveragingFilter == null )
            {
                throw new InvalidOperationException( "CStImageAveragingFilter has been disposed" );
            }
        }
        #endregion
        #region メンバ変数

        #endregion
    }
}
