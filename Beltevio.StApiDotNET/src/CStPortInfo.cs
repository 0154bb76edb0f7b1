/*
 * Reads a native port's identification strings, byte order and access flags, through a pointer the
 * class never releases. Each property makes one native call per read and keeps the wrapper alive
 * until the call returns. Strings are converted with Module1.ToManagedString. Nothing is cached.
 */
using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi ポート情報インターフェイス クラス (Port information interface class)
    /// 
    ///  関連 Beltevio.StApiDotNET.IStPortInfo インターフェイス
    /// </summary>
    internal class CStPortInfo : IStPortInfo
    {

        public unsafe string ID
        {
            get
            {
                // Each read converts the native string anew.
                string value = Module1.ToManagedString(this.m_pIStPortInfo->GetID());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string Vendor
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStPortInfo->GetVendor());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string Model
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStPortInfo->GetModel());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string TLType
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStPortInfo->GetTLType());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string Module
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStPortInfo->GetModule());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string Version
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStPortInfo->GetVersion());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string PortName
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStPortInfo->GetPortName());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe bool IsLittleEndian
        {
            get
            {
                // IsLittleEndian and IsBigEndian are separate native queries. The wrapper does not
                // derive one from the other.
                bool value = this.m_pIStPortInfo->IsLittleEndian();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe bool IsBigEndian
        {
            get
            {
                bool value = this.m_pIStPortInfo->IsBigEndian();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe bool IsAccessRead
        {
            get
            {
                // The four access properties are separate native queries. The wrapper neither
                // combines them nor checks them against each other.
                bool value = this.m_pIStPortInfo->IsAccessRead();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe bool IsAccessWrite
        {
            get
            {
                bool value = this.m_pIStPortInfo->IsAccessWrite();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe bool IsAccessNA
        {
            get
            {
                bool value = this.m_pIStPortInfo->IsAccessNA();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe bool IsAccessNI
        {
            get
            {
                bool value = this.m_pIStPortInfo->IsAccessNI();
                GC.KeepAlive(this);
                return value;
            }
        }

        #region コンストラクタ

        /// <summary>
        ///  CStPortInfo コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStPortInfo( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle is rejected. Any other value is taken as a native port info
            // pointer.
            this.m_pIStPortInfo = (StApi.IStPortInfo*)ptr.ToPointer();
            if ( this.m_pIStPortInfo == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStPortInfo object" );
            }
        }

        #endregion

        #region メンバ変数

        private unsafe StApi.IStPortInfo* m_pIStPortInfo;

        #endregion
    }
}
