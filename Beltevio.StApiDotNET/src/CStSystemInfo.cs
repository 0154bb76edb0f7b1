/*
 * Reads a native system's identification, path and display strings, its character encoding and its
 * GenTL version, through one pointer. Each getter makes one native call and keeps the wrapper
 * alive until it returns. Strings are converted with Module1.ToManagedString on every read, with
 * no caching.
 */
using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi システム情報インターフェイス クラス
    /// 
    ///  関連 Beltevio.StApiDotNET.IStSystemInfo インターフェイス
    /// </summary>
    internal partial class CStSystemInfo : IStSystemInfo
    {

        public unsafe string ID
        {
            get
            {
                // The ID string is converted from the native value on each access.
                string value = Module1.ToManagedString(this.m_pIStSystemInfo->GetID());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string Vendor
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStSystemInfo->GetVendor());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string Model
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStSystemInfo->GetModel());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string Version
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStSystemInfo->GetVersion());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string TLType
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStSystemInfo->GetTLType());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string Name
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStSystemInfo->GetName());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string PathName
        {
            get
            {
                // PathName is read the same way as the other strings: one native call, then
                // conversion.
                string value = Module1.ToManagedString(this.m_pIStSystemInfo->GetPathName());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string DisplayName
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStSystemInfo->GetDisplayName());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe int CharEncoding
        {
            get
            {
                // CharEncoding is the raw int from the native system. The wrapper maps it to no
                // enum.
                int value = this.m_pIStSystemInfo->GetCharEncoding();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint GenTLVersionMajor
        {
            get
            {
                // Major and minor are separate reads. A GenTL version 1.5 comes back as 1 here and
                // 5 from GenTLVersionMinor.
                uint value = this.m_pIStSystemInfo->GetGenTLVersionMajor();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe uint GenTLVersionMinor
        {
            get
            {
                uint value = this.m_pIStSystemInfo->GetGenTLVersionMinor();
                GC.KeepAlive(this);
                return value;
            }
        }

        #region コンストラクタ

        #endregion

        #region メンバ変数

        private unsafe StApi.IStSystemInfo* m_pIStSystemInfo;

        #endregion
    }
}
