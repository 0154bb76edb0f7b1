/*
 * Wraps a native port. It counts the port's URLs, selects one by index, and hands out the selected
 * URL's information, the node map and the port info. It also reads the XML file name and saves the
 * XML description. Setting PortURLIndex changes native state that GetIStPortURLInfo reads, so the
 * index is set before the URL information is fetched. Only the index setter converts native GenTL
 * errors to managed exceptions.
 */
using System;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi ポート インターフェイス クラス
    /// 
    ///  関連 Beltevio.StApiDotNET.IStPort インターフェイス
    /// </summary>
    internal class CStPort : IStPort
    {

        public unsafe uint PortURLCount
        {
            get
            {
                // Valid PortURLIndex values run from 0 to this count − 1. With a count of 2, index
                // 2 is rejected.
                uint value = this.m_pIStPort->GetPortURLCount();
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// The URL that GetIStPortURLInfo describes; an index past the last URL throws.
        /// </summary>
        public unsafe uint PortURLIndex
        {
            get
            {
                uint index = this.m_pIStPort->GetPortURLIndex();
                GC.KeepAlive(this);
                return index;
            }
            set
            {
                try
                {
                    // The new index is checked by the native port. A GenTL error from it is
                    // rethrown below as a managed exception.
                    this.m_pIStPort->SetPortURLIndex(value);
                    GC.KeepAlive(this);
                }
                catch (StApi.GenTLException e)
                {
                    throw Module1.ToManagedException(e);
                }
            }
        }

        public unsafe IStPortURLInfo GetIStPortURLInfo()
        {
            // Reports the URL selected by the current PortURLIndex, wrapped in a new
            // CStPortURLInfo.
            IStPortURLInfo info = new CStPortURLInfo((IntPtr)this.m_pIStPort->GetIStPortURLInfo());
            GC.KeepAlive(this);
            return info;
        }

        /// <summary>
        /// The node map of the port's module.
        /// </summary>
        public unsafe Beltevio.GenApiDotNET.INodeMap GetINodeMap()
        {
            Beltevio.GenApiDotNET.INodeMap nodeMap = new Beltevio.GenApiDotNET.NodeMap(this.m_pIStPort->GetINodeMap());
            GC.KeepAlive(this);
            return nodeMap;
        }

        public unsafe IStPortInfo GetIStPortInfo()
        {
            IStPortInfo info = new CStPortInfo((IntPtr)this.m_pIStPort->GetIStPortInfo());
            GC.KeepAlive(this);
            return info;
        }

        public unsafe string XMLFileName
        {
            get
            {
                string value = Module1.ToManagedString(this.m_pIStPort->GetXMLFileName());
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// Writes the XML description of the port's node map to fileName.
        /// </summary>
        public unsafe void SaveXMLFile(string fileName)
        {
            // Exceptions from the save reach the caller as raised. Nothing is converted here.
            this.m_pIStPort->SaveXMLFile(fileName);
            GC.KeepAlive(this);
        }

        #region コンストラクタ

        /// <summary>
        ///  CStPort コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStPort( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle is rejected. Any other value is taken as a native port pointer.
            this.m_pIStPort = (StApi.IStPort*)ptr.ToPointer();
            if ( this.m_pIStPort == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStPort object" );
            }
        }

        #endregion

        #region メンバ変数

        private unsafe StApi.IStPort* m_pIStPort;

        #endregion
    }
}
