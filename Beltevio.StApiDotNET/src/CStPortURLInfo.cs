/*
 * Reads what the native side reports for a port URL: the URL and file name, schema and file
 * version parts, file register address and size, scheme, and SHA1 hash. Every getter makes one
 * native call and keeps the wrapper alive until it returns. The copying overload of
 * GetSha1HashBuffer builds on the array-returning one.
 */
using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  CStPortURLInfo クラス
    /// 
    ///  関連 Beltevio.StApiDotNET.IStPortURLInfo インターフェイス
    /// </summary>
    internal class CStPortURLInfo : IStPortURLInfo
    {

        public unsafe string URL
        {
            get
            {
                // Converted with Module1.ToManagedString on every read.
                string value = Module1.ToManagedString(this.m_pIStPortURLInfo->GetURL());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe string FileName
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStPortURLInfo->GetFileName());
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe int SchemaVerMajor
        {
            get
            {
                // Versions come as separate int parts. For example, a schema 1.2 reads as 1 from
                // here and 2 from SchemaVerMinor.
                int value = this.m_pIStPortURLInfo->GetSchemaVerMajor();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe int SchemaVerMinor
        {
            get
            {
                int value = this.m_pIStPortURLInfo->GetSchemaVerMinor();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe int FileVerMajor
        {
            get
            {
                int value = this.m_pIStPortURLInfo->GetFileVerMajor();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe int FileVerMinor
        {
            get
            {
                int value = this.m_pIStPortURLInfo->GetFileVerMinor();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe int FileVerSubMinor
        {
            get
            {
                int value = this.m_pIStPortURLInfo->GetFileVerSubMinor();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe ulong FileRegisterAddress
        {
            get
            {
                // Returned as ulong straight from the native call.
                ulong value = this.m_pIStPortURLInfo->GetFileRegisterAddress();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe ulong FileSize
        {
            get
            {
                ulong value = this.m_pIStPortURLInfo->GetFileSize();
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe int Scheme
        {
            get
            {
                // Scheme is the raw int. The wrapper maps it to no enum.
                int value = this.m_pIStPortURLInfo->GetScheme();
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// The SHA1 hash of the XML file.
        /// </summary>
        public unsafe byte[] GetSha1HashBuffer()
        {
            // A fresh array from the native call on each read.
            byte[] hash = this.m_pIStPortURLInfo->GetSha1HashBuffer();
            GC.KeepAlive(this);
            return hash;
        }

        /// <summary>
        /// Copies the SHA1 hash into buffer; size gives the buffer's size and returns the hash's.
        /// </summary>
        public void GetSha1HashBuffer(byte[] buffer, ref uint size)
        {
            byte[] hash = GetSha1HashBuffer();
            // Copies no more than size bytes and no more than the hash holds. With a 20-byte hash
            // and size 8, only the first 8 bytes are copied.
            Array.Copy(hash, buffer, Math.Min(hash.Length, (int)size));
            // size then holds the full hash length, 20 in that example, whatever was copied, so a
            // caller can tell when its buffer was short.
            size = (uint)hash.Length;
        }

        #region コンストラクタ

        /// <summary>
        ///  CStPortURLInfo コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStPortURLInfo( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle is rejected. Any other value is taken as a native port URL info
            // pointer.
            this.m_pIStPortURLInfo = (StApi.IStPortURLInfo*)ptr.ToPointer();
            if ( this.m_pIStPortURLInfo == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStPortURLInfo object" );
            }
        }

        #endregion

        #region メンバ変数

        private unsafe StApi.IStPortURLInfo* m_pIStPortURLInfo;

        #endregion
    }
}
