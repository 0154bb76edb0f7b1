/*
 * Wraps a native feature bag. It collects feature values from a node map, a string or a file,
 * writes them back into a node map with Load, and saves them as a string or file. Each method that
 * reaches the native bag first calls CheckStatus, then calls through the pointer. The wrapper is
 * kept alive until the native call returns. GenTL errors from the string and file calls are
 * rethrown as managed exceptions. StoreNodeMapToBag, Load and SaveToString have no such catch.
 */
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

            // Only a zero handle is rejected. Any other value is taken as a pointer to a
            // releasable native feature bag, so the caller must pass one.
            this.m_pIStFeatureBag = (StApi.IStFeatureBagReleasable*)ptr.ToPointer();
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

        public unsafe long StoreNodeMapToBag( Beltevio.GenApiDotNET.INodeMap nodeMap, int maxNumPersistScriptEntries )
        {
            CheckStatus();
            // Returns the count reported by the native store. maxNumPersistScriptEntries is passed
            // on unchanged.
            long count = this.m_pIStFeatureBag->StoreNodeMapToBag( nodeMap.Handle, maxNumPersistScriptEntries );
            // Keeps this wrapper reachable, so it can neither be collected nor finalized while the
            // native call runs through its pointer.
            GC.KeepAlive( this );
            return count;
        }

        public unsafe void StoreStringToBag( string features )
        {
            CheckStatus();
            try
            {
                this.m_pIStFeatureBag->StoreStringToBag( features );
                GC.KeepAlive( this );
            }
            catch ( StApi.GenTLException e )
            {
                // Rethrows the native GenTL error as the managed exception that
                // Module1.ToManagedException builds from it.
                throw Module1.ToManagedException( e );
            }
        }

        public unsafe void StoreFileToBag( string fileName )
        {
            CheckStatus();
            try
            {
                this.m_pIStFeatureBag->StoreFileToBag( fileName );
                GC.KeepAlive( this );
            }
            catch ( StApi.GenTLException e )
            {
                throw Module1.ToManagedException( e );
            }
        }

        /// <summary>
        ///  保存した値をノードマップに設定する (verify で読み戻して確認); 失敗した項目と理由を errorList に返す
        /// </summary>
        public unsafe bool Load( Beltevio.GenApiDotNET.INodeMap nodeMap, bool verify, out string[] errorList )
        {
            CheckStatus();
            // errorList is filled by the native call. The result is the native call's own success
            // flag.
            bool loaded = this.m_pIStFeatureBag->Load( nodeMap.Handle, verify, out errorList );
            GC.KeepAlive( this );
            return loaded;
        }

        public bool Load( Beltevio.GenApiDotNET.INodeMap nodeMap, bool verify )
        {
            // Discards the error list that the three-argument overload fills.
            return Load( nodeMap, verify, out _ );
        }

        public bool Load( Beltevio.GenApiDotNET.INodeMap nodeMap )
        {
            // Defaults verify to true.
            return Load( nodeMap, true );
        }

        public unsafe void SaveToString( out string features )
        {
            CheckStatus();
            // No GenTL error is caught here, unlike the file calls.
            features = this.m_pIStFeatureBag->SaveToString();
            GC.KeepAlive( this );
        }

        public unsafe void SaveToFile( string fileName )
        {
            CheckStatus();
            try
            {
                this.m_pIStFeatureBag->SaveToFile( fileName );
                GC.KeepAlive( this );
            }
            catch ( StApi.GenTLException e )
            {
                throw Module1.ToManagedException( e );
            }
        }

        #endregion

        #region デストラクタ

        /// <summary>
        /// CStFeatureBag デストラクタ
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize keeps any finalizer from running after this explicit disposal.
            Dispose( true );
            GC.SuppressFinalize( this );
        }
        #endregion
        #region メンバ変数

        #endregion
    }
}
