/*
 * Gives read-only access to a native filer's type and name through a pointer that the class never
 * releases. Each getter calls the native method and keeps the wrapper alive until the call
 * returns. It then converts the result to a managed enum or string.
 */
using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi ストリーム出力情報インターフェイスの制御
    /// 
    ///  関連 Beltevio.StApiDotNET.IStFilerInfo インターフェイス
    /// </summary>
    internal class CStFilerInfo : IStFilerInfo
    {
        #region コンストラクタ

        /// <summary>
        ///  CStFilerInfo コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStFilerInfo( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle is rejected. Any other value is taken as a native filer info
            // pointer.
            this.m_pIStFilerInfo = (StApi.IStFilerInfo*)ptr.ToPointer();
            if ( this.m_pIStFilerInfo == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStFilerInfo object" );
            }
        }

        #endregion

        #region プロパティ

        public unsafe eStFilerType FilerType
        {
            get
            {
                // The native value is cast as is, so eStFilerType has to share its values with the
                // native type enum.
                eStFilerType type = (eStFilerType)this.m_pIStFilerInfo->GetFilerType();
                GC.KeepAlive( this );
                return type;
            }
        }

        public unsafe string FilerName
        {
            get
            {
                // The string is converted anew on every read; nothing is cached.
                string name = Module1.ToManagedString( this.m_pIStFilerInfo->GetFilerName() );
                GC.KeepAlive( this );
                return name;
            }
        }

        #endregion

        #region メンバ変数

        private unsafe StApi.IStFilerInfo* m_pIStFilerInfo;

        #endregion
    }
}
