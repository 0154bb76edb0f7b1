/*
 * Wraps a native filer. It hands out the filer's info and node map, and copies settings from
 * another filer. It also keeps the callbacks registered on the filer in a dictionary keyed by the
 * identifier each registration returns. Registration and removal go through CCallback. The
 * dictionary is what lets one callback, or all of them, be removed later.
 */
using System;

// System
using System.Collections.Generic;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi 出力ストリーム基底インターフェイスの制御
    /// 
    ///  関連 Beltevio.StApiDotNET.IStFiler インターフェイス
    /// </summary>
    public partial class CStFiler : IStFiler
    {
        #region コンストラクタ

        /// <summary>
        ///  CStFiler コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStFiler( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle is rejected. Any other value is taken as a native filer pointer
            // as given.
            this.m_pIStFiler = (StApi.IStFiler*)ptr.ToPointer();
            if ( this.m_pIStFiler == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStFiler object" );
            }

            // Maps each identifier returned by RegisterCallbackMethod to the CCallback that holds
            // that registration. It starts empty for every new wrapper.
            this.m_Dict = new Dictionary<IntPtr, CCallback>();
        }
        #endregion
        #region メンバメソッド

        /// <summary>
        ///  デリゲートの登録 (コールバック実行時のパラメータ付き)
        /// </summary>
        /// <param name="handler">コールバック実行時に実行されるメソッド</param>
        /// <param name="param">コールバック実行時のパラメータ</param>
        /// <returns>登録されたデリゲートを特定する識別子</returns>
        public unsafe IntPtr RegisterCallbackMethod( CallbackEventHandler handler, object[] param )
        {
            IntPtr retptr;

            IntPtr ptr = new IntPtr( this.m_pIStFiler );
            // Each registration gets its own CCallback, bound to this filer's native pointer.
            CCallback ccb = new CCallback( ptr );
            retptr = ccb.RegisterMethod( handler, param );
            // Dictionary.Add throws ArgumentException on an identifier already in the map.
            this.m_Dict.Add( retptr, ccb );
            return retptr;
        }

        /// <summary>
        ///  全デリゲートの登録解除: 保持している CCallback を破棄して空にする
        /// </summary>
        public void DeregisterCallbackMethods()
        {
            CCallback.DisposeAll(m_Dict);
            GC.KeepAlive( this );
        }

        public unsafe IStFilerInfo GetIStFilerInfo()
        {
            // Wraps the native info pointer in a new CStFilerInfo on each call.
            IStFilerInfo info = new CStFilerInfo( (IntPtr)this.m_pIStFiler->GetIStFilerInfo() );
            GC.KeepAlive( this );
            return info;
        }

        public unsafe Beltevio.GenApiDotNET.INodeMap GetINodeMap()
        {
            Beltevio.GenApiDotNET.INodeMap nodeMap = new Beltevio.GenApiDotNET.NodeMap( this.m_pIStFiler->GetINodeMap() );
            GC.KeepAlive( this );
            return nodeMap;
        }

        public unsafe void CopySettings( IStFiler filer )
        {
            try
            {
                // Passes the other filer's Handle to the native call as a native filer pointer.
                this.m_pIStFiler->CopySettings( (StApi.IStFiler*)filer.Handle.ToPointer() );
                GC.KeepAlive( this );
            }
            catch ( StApi.GenTLException e )
            {
                throw Module1.ToManagedException( e );
            }
        }

        public void DeregisterCallbackMethod( IntPtr handle )
        {
            // The handle is an identifier that RegisterCallbackMethod returned.
            CCallback.DisposeOne(m_Dict, handle);
        }
        #endregion
        #region メンバ変数

        #endregion
    }
}
