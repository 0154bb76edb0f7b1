/*
 * Reads a native window's type and name through a pointer the class never releases. Each getter
 * makes one native call and keeps the wrapper alive until it returns.
 */
using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi ウィンドウプロパティ情報インターフェイス クラス (Window property information interface class)
    /// 
    ///  関連 Beltevio.StApiDotNET.IStWndInfo インターフェイス
    /// </summary>
    internal class CStWndInfo : IStWndInfo
    {
        #region コンストラクタ

        /// <summary>
        ///  CStWndInfo コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStWndInfo( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle is rejected. Any other value is taken as a native window info
            // pointer.
            this.m_pIStWndInfo = (StApi.IStWndInfo*)ptr.ToPointer();
            if ( this.m_pIStWndInfo == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStWndInfo object" );
            }
        }

        #endregion

        #region プロパティ

        public unsafe eStWindowType WndType
        {
            get
            {
                // The value is cast as is, so eStWindowType has to share its values with the
                // native enum. An unknown native value becomes an unnamed enum value, not an
                // error.
                eStWindowType value = (eStWindowType)this.m_pIStWndInfo->GetWndType();
                GC.KeepAlive( this );
                return value;
            }
        }

        public unsafe string WndName
        {
            get
            {
                string value = Module1.ToManagedString( this.m_pIStWndInfo->GetWndName() );
                GC.KeepAlive( this );
                return value;
            }
        }

        #endregion

        #region メンバ変数

        private unsafe StApi.IStWndInfo* m_pIStWndInfo;

        #endregion
    }
}
