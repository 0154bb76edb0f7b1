using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi 画素色情報インターフェイス
    /// 
    ///  関連 Beltevio.StApiDotNET.IStPixelComponentValue インターフェイス
    /// </summary>
    internal class CStPixelComponentValue : IStPixelComponentValue
    {
        #region コンストラクタ

        /// <summary>
        /// CStPixelComponentValue コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStPixelComponentValue( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle throws; the type of a non-zero handle is not checked.
            this.m_pIStPixelComponentValue = (StApi.IStPixelComponentValue*)ptr.ToPointer();
            if ( this.m_pIStPixelComponentValue == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStPixelComponentValue object" );
            }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Borrowed pointer; not released here, so the native pixel value must outlive the wrapper.
        /// </summary>
        private unsafe StApi.IStPixelComponentValue* m_pIStPixelComponentValue;

        #endregion
    }
}
