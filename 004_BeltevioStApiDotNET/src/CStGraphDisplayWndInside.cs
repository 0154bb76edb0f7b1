// System

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi アプリケーション用 グラフデータビューアウィンドウ制御クラス
    /// </summary>
    internal partial class CStGraphDisplayWndInside : CStWnd, IStGraphDisplayWnd
    {
        #region メンバメソッド

        /// <summary>
        /// 画像の取得
        /// </summary>
        /// <param name="imageBuffer">取得する IStImage を格納したインスタンス</param>
        public virtual void GetIStImage( IStImageBuffer imageBuffer )
        {
            // Forwards with zero for both extra arguments.
            this.GetIStImage( imageBuffer, 0, 0 );
        }

        public virtual void RegisterIStGraphDataBufferList( IStGraphDataBufferList graphDataBufferList )
        {
            throw new System.NotImplementedException("windows");
        }

        public virtual void Draw( System.IntPtr hDC, uint width, uint height )
        {
            throw new System.NotImplementedException("windows");
        }

        public virtual void GetIStImage( IStImageBuffer imageBuffer, uint imageWidth, uint imageHeight )
        {
            throw new System.NotImplementedException("windows");
        }
        #endregion
        #region メンバ変数

        #endregion
    }
}
