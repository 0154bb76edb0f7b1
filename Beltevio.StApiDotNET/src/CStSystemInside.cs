using System;

// System
using System.Collections.Generic;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi システムインターフェース クラス
    /// 
    ///  関連 Beltevio.StApiDotNET.IStSystem インターフェイス
    /// </summary>
    internal partial class CStSystemInside : IStSystem
    {

        /// <summary>
        /// The vendor of the system.
        /// </summary>
        public virtual unsafe eStSystemVendor SystemVendor
        {
            get
            {
                eStSystemVendor vendor = (eStSystemVendor)this.m_pIStSystem->GetStSystemVendor();
                GC.KeepAlive(this);
                return vendor;
            }
        }

        /// <summary>
        /// The information of the system.
        /// </summary>
        public virtual unsafe IStSystemInfo GetIStSystemInfo()
        {
            IStSystemInfo info = new CStSystemInfo((IntPtr)this.m_pIStSystem->GetIStSystemInfo());
            GC.KeepAlive(this);
            return info;
        }

        /// <summary>
        /// Looks for interfaces again; true when the list changed.
        /// </summary>
        public virtual unsafe bool UpdateInterfaceList()
        {
            bool changed = this.m_pIStSystem->UpdateInterfaceList();
            GC.KeepAlive(this);
            return changed;
        }

        /// <summary>
        /// The number of interfaces the system found.
        /// </summary>
        public virtual unsafe uint InterfaceCount
        {
            get
            {
                uint count = this.m_pIStSystem->GetInterfaceCount();
                GC.KeepAlive(this);
                return count;
            }
        }

        /// <summary>
        /// The interface at index; an index past the last interface throws.
        /// </summary>
        public virtual unsafe IStInterface GetIStInterface(uint index)
        {
            try
            {
                IStInterface iInterface = new CStInterface((IntPtr)this.m_pIStSystem->GetIStInterface(index));
                GC.KeepAlive(this);
                return iInterface;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// The port of the system module.
        /// </summary>
        public virtual unsafe IStPort GetIStPort()
        {
            IStPort port = new CStPort((IntPtr)this.m_pIStSystem->GetIStPort());
            GC.KeepAlive(this);
            return port;
        }

        /// <summary>
        /// Opens the first available device of any interface of the system.
        /// </summary>
        public virtual unsafe CStDevice CreateFirstStDevice(eDeviceAccessFlags deviceAccessFlags)
        {
            try
            {
                CStDevice device = new CStDevice((IntPtr)this.m_pIStSystem->CreateFirstIStDevice((int)deviceAccessFlags));
                GC.KeepAlive(this);
                return device;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public virtual void DeregisterCallbackMethod(IntPtr handle)
        {
            CCallback.DisposeOne(m_Dict, handle);
        }

        public virtual void DeregisterCallbackMethods()
        {
            CCallback.DisposeAll(m_Dict);
        }

        public virtual unsafe void StartEventAcquisitionThread()
        {
            this.m_pIStSystem->StartEventAcquisitionThread();
            GC.KeepAlive(this);
        }

        public virtual unsafe void StopEventAcquisitionThread()
        {
            this.m_pIStSystem->StopEventAcquisitionThread();
            GC.KeepAlive(this);
        }

        #region コンストラクタ

        /// <summary>
        ///  CStSystemInside コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStSystemInside( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle is rejected; unlike CStSystem this wrapper takes the plain
            // interface and does not own the native system.
            this.m_pIStSystem = (StApi.IStSystem*)ptr.ToPointer();
            if ( this.m_pIStSystem == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStSystem object" );
            }

            // Created only after the pointer is validated, so a rejected handle leaves no callback
            // table.
            this.m_Dict = new Dictionary<IntPtr, CCallback>();
        }
        #endregion
        #region メンバメソッド

        /// <summary>
        ///  インスタンスハンドルの取得
        /// </summary>
        /// <returns> インスタンスハンドル ( IntPtr )</returns>
        public virtual unsafe IntPtr Handle
        {
            get
            {
                // Returns the borrowed native pointer; it stays valid only while the owning system
                // is alive.
                IntPtr ptr = new IntPtr( this.m_pIStSystem );
                return ptr;
            }
        }
        #endregion
        #region メンバ変数

        #endregion
    }
}
