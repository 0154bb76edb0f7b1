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

        /// <summary>
        ///  CStFeatureBag コンストラクタ (新しいフィーチャバグを作成)
        /// </summary>
        public unsafe CStFeatureBag() : this( (IntPtr)Module1.CreateFeatureBag() )
        {
        }
        #endregion
        #region メンバメソッド

        public long StoreNodeMapToBag( Beltevio.GenApiDotNET.INodeMap nodeMap, int maxNumPersistScriptEntries )
        {
            throw new NotImplementedException("files");
        }

        public void StoreStringToBag( string features )
        {
            throw new NotImplementedException("files");
        }

        public void StoreFileToBag( string fileName )
        {
            throw new NotImplementedException("files");
        }

        public bool Load( Beltevio.GenApiDotNET.INodeMap nodeMap, bool verify, out string[] errorList )
        {
            throw new NotImplementedException("files");
        }

        public bool Load( Beltevio.GenApiDotNET.INodeMap nodeMap, bool verify )
        {
            throw new NotImplementedException("files");
        }

        public bool Load( Beltevio.GenApiDotNET.INodeMap nodeMap )
        {
            throw new NotImplementedException("files");
        }

        public void SaveToString( out string features )
        {
            throw new NotImplementedException("files");
        }

        public void SaveToFile( string fileName )
        {
            throw new NotImplementedException("files");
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

        #endregion
    }
}
