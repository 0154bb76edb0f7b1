using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi ディスプレイ描画アイテム制御インターフェイス  クラス
    /// </summary>
    internal class CStDrawingTool : IStDrawingTool
    {
        #region コンストラクタ

        /// <summary>
        ///  CStDrawingTool コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStDrawingTool( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle throws; a non-zero handle is not type-checked.
            this.m_pIStDrawingTool = (StApi.IStDrawingTool*)ptr.ToPointer();
            if ( this.m_pIStDrawingTool == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStDrawingTool object" );
            }
        }

        #endregion

        #region メンバメソッド

        /// <summary>
        ///  Burns the items drawn on the image display window into the image buffer's pixels.
        /// </summary>
        public unsafe void DrawOnIStImageBuffer( IStImageBuffer imageBuffer )
        {
            try
            {
                this.m_pIStDrawingTool->DrawOnIStImageBuffer( Module1.ToNativeImageBuffer( imageBuffer.Handle ) );
                GC.KeepAlive( this );
            }
            catch ( StApi.GenTLException e )
            {
                throw Module1.ToManagedException( e );
            }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Borrowed pointer; never released by this class, so the native drawing tool must outlive
        /// it.
        /// </summary>
        private unsafe StApi.IStDrawingTool* m_pIStDrawingTool;

        #endregion
    }
}
