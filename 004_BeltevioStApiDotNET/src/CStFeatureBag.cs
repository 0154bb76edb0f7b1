using System;

// StApi
using StApi;

// GenApi
using GenApi;
using Beltevio.GenApiDotNET;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// フィーチャバグ クラス
    /// 
    /// 関連 Beltevio.StApiDotNET.IStFeatureBag インターフェイス
    /// </summary>
    public partial class CStFeatureBag : IStFeatureBag, IDisposable
    {
        #region コンストラクタ

        /// <summary>
        ///  CStFeatureBag コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStFeatureBag( IntPtr handle )
        {
            IntPtr ptr = handle;

            // The handle must be a releasable feature bag; this object becomes responsible for
            // releasing it.
            this.m_pIStFeatureBag = (StApi.IStFeatureBagReleasable*)ptr.ToPointer();
            // Only a zero handle is rejected; the handle type itself is not verified.
            if ( this.m_pIStFeatureBag == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStFeatureBagReleasable object" );
            }
        }
        #endregion
        #region メンバメソッド

        #endregion

        #region デストラクタ

        /// <summary>
        /// CStFeatureBag デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // Prevents finalization from releasing the native bag again.
            GC.SuppressFinalize( this );
        }
        #endregion
        #region メンバ変数

        #endregion
    }
}
