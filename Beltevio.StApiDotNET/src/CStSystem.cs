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
    public partial class CStSystem : IStSystem, IDisposable
    {

        /// <summary>
        /// Opens the transport layer of the vendor for the interface type.
        /// </summary>
        public unsafe CStSystem(eStSystemVendor vendor, eStInterfaceType interfaceType)
        {
            try
            {
                m_pIStSystem = Module1.CreateSystem((StApi._EStSystemVendor_t)vendor, (StApi._EStInterfaceType_t)interfaceType);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
            m_Dict = new Dictionary<IntPtr, CCallback>();
        }

        /// <summary>
        /// Opens the transport layer of the vendor for all interface types.
        /// </summary>
        public CStSystem(eStSystemVendor vendor) : this(vendor, eStInterfaceType.All)
        {
        }

        /// <summary>
        /// Opens the default transport layer for all interface types.
        /// </summary>
        public CStSystem() : this(eStSystemVendor.Default, eStInterfaceType.All)
        {
        }

        /// <summary>
        /// The system's members over the same native system, once the system is known to be open.
        /// </summary>
        private unsafe CStSystemInside Inside
        {
            get
            {
                CheckStatus();
                return new CStSystemInside((IntPtr)m_pIStSystem);
            }
        }

        public IStSystemInfo GetIStSystemInfo()
        {
            return Inside.GetIStSystemInfo();
        }

        public bool UpdateInterfaceList()
        {
            return Inside.UpdateInterfaceList();
        }

        public IStInterface GetIStInterface(uint index)
        {
            return Inside.GetIStInterface(index);
        }

        public IStPort GetIStPort()
        {
            return Inside.GetIStPort();
        }

        public CStDevice CreateFirstStDevice(eDeviceAccessFlags deviceAccessFlags)
        {
            return Inside.CreateFirstStDevice(deviceAccessFlags);
        }

        public eStSystemVendor SystemVendor
        {
            get { return Inside.SystemVendor; }
        }

        public uint InterfaceCount
        {
            get { return Inside.InterfaceCount; }
        }

        /// <summary>
        /// Deregisters the callbacks, then releases the system.
        /// </summary>
        private void DestroySystem()
        {
            DeregisterCallbackMethods();
            ReleaseSystem();
        }

        /// <summary>
        /// Closes the native system with its interfaces; later calls do nothing.
        /// </summary>
        private unsafe void ReleaseSystem()
        {
            if (m_pIStSystem != null)
            {
                m_pIStSystem->Release();
                m_pIStSystem = null;
            }
        }

        public void DeregisterCallbackMethod(IntPtr handle)
        {
            CCallback.DisposeOne(m_Dict, handle);
        }

        public void DeregisterCallbackMethods()
        {
            CCallback.DisposeAll(m_Dict);
        }

        public void StartEventAcquisitionThread()
        {
            Inside.StartEventAcquisitionThread();
        }

        public void StopEventAcquisitionThread()
        {
            Inside.StopEventAcquisitionThread();
        }

        #region デストラクタ

        /// <summary>
        /// CStSystem デストラクタ
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // Skips finalization so native memory is not released twice.
            GC.SuppressFinalize( this );
        }
        #endregion
        #region メンバメソッド

        /// <summary>
        ///  デリゲートの登録 (コールバック実行時のパラメータなし)
        /// </summary>
        /// <param name="handler">コールバック実行時に実行されるメソッド</param>
        /// <returns>登録されたデリゲートを特定する識別子</returns>
        public IntPtr RegisterCallbackMethod( CallbackEventHandler handler )
        {
            // Registers the handler with no parameters, passing null.
            return this.RegisterCallbackMethod( handler, null );
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Unlike the inside wrapper this holds the releasable interface, so this class owns the
        /// native system.
        /// </summary>
        private unsafe StApi.IStSystemReleasable* m_pIStSystem;
        #endregion
        #region プライベートメソッド

        #endregion
    }
}
