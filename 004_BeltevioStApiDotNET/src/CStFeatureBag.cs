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

        /// <summary>
        /// Beltevio.GenApiDotNET.INodeMap インスタンスの保存
        /// </summary>
        /// <param name="nodeMap">保存する Beltevio.GenApiDotNET.INodeMap インスタンス</param>
        public long StoreNodeMapToBag( Beltevio.GenApiDotNET.INodeMap nodeMap )
        {
            // Forwards with -1 as the second argument.
            return this.StoreNodeMapToBag( nodeMap, -1 );
        }

        /// <summary>
        /// m_pIStFeatureBag の状態確認
        /// </summary>
        private unsafe void CheckStatus()
        {
            // Null once disposed; members call this before touching the native bag.
            if ( this.m_pIStFeatureBag == null )
            {
                throw new InvalidOperationException( "FeatureBag has been disposed" );
            }
        }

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

        private unsafe StApi.IStFeatureBagReleasable* m_pIStFeatureBag;

        #endregion
    }
}
