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

        public virtual unsafe void RegisterIStGraphDataBufferList( IStGraphDataBufferList graphDataBufferList )
        {
            this.m_pIStGraphDisplayWnd->RegisterIStGraphDataBufferList( Module1.ToNativeGraphDataBufferList( graphDataBufferList.Handle ) );
            System.GC.KeepAlive( this );
        }

        /// <summary>
        /// Draws the graphs into the width x height at the origin of a device context the caller keeps.
        /// </summary>
        public virtual unsafe void Draw( System.IntPtr hDC, uint width, uint height )
        {
            this.m_pIStGraphDisplayWnd->Draw( hDC, width, height );
            System.GC.KeepAlive( this );
        }

        /// <summary>
        /// Renders the graphs into a BGR8 image of this size; a width or height of 0 takes the window's.
        /// </summary>
        public virtual unsafe void GetIStImage( IStImageBuffer imageBuffer, uint imageWidth, uint imageHeight )
        {
            try
            {
                this.m_pIStGraphDisplayWnd->GetIStImage( Module1.ToNativeImageBuffer( imageBuffer.Handle ), imageWidth, imageHeight );
                System.GC.KeepAlive( this );
            }
            catch ( StApi.GenTLException e )
            {
                throw Module1.ToManagedException( e );
            }
        }
        #endregion
        #region メンバ変数

        #endregion
    }
}
