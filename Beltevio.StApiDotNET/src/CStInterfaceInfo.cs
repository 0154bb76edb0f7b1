/*
 * Reads a native interface's ID, display name and transport layer type as managed strings, through
 * a pointer the class never releases. Each getter keeps the wrapper alive until the native call
 * returns.
 */
using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi インターフェイス基本情報インターフェイス クラス
    /// 
    ///  関連 Beltevio.StApiDotNET.IStInterfaceInfo インターフェイス
    /// </summary>
    internal class CStInterfaceInfo : IStInterfaceInfo
    {

        public unsafe string ID
        {
            get
            {
                // Module1.ToManagedString converts the native string on every read. No value is
                // cached.
                string value = Module1.ToManagedString(this.m_pIStInterfaceInfo->GetID());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string DisplayName
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStInterfaceInfo->GetDisplayName());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string TLType
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStInterfaceInfo->GetTLType());
                GC.KeepAlive(this);
                return value;
            }
        }

        #region コンストラクタ

        /// <summary>
        ///  CStInterfaceInfo コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStInterfaceInfo( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle is rejected. Any other value is taken as a native interface info
            // pointer.
            this.m_pIStInterfaceInfo = (StApi.IStInterfaceInfo*)ptr.ToPointer();
            if ( this.m_pIStInterfaceInfo == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStInterfaceInfo object" );
            }
        }

        #endregion

        #region メンバ変数

        private unsafe StApi.IStInterfaceInfo* m_pIStInterfaceInfo;

        #endregion
    }
}
