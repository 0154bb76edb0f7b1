/*
 * Wraps a native GenTL interface. It reports the interface's system, port, info and type,
 * refreshes and counts its devices, and opens devices by ID, by index or as the first available
 * one. It also starts and stops the event acquisition thread. Each object it hands out is a new
 * wrapper over a pointer the native interface returns. Native GenTL errors from the device index,
 * ID and open calls are rethrown as managed exceptions. Callbacks registered on this interface are
 * kept in a dictionary keyed by the identifier RegisterCallbackMethod returns, so they can be
 * removed one at a time or all at once.
 */
using System;

// System
using System.Collections.Generic;

// StApi
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi インターフェイス インターフェイス クラス
    /// 
    ///  関連 Beltevio.StApiDotNET.IStInterface インターフェイス
    /// </summary>
    internal partial class CStInterface : IStInterface
    {

        public virtual unsafe IStSystem GetIStSystem()
        {
            // The owning system comes back as a new CStSystemInside over the native system
            // pointer. It is a wrapper separate from any CStSystem that opened it.
            IStSystem system = new CStSystemInside((IntPtr)this.m_pIStInterface->GetIStSystem());
            GC.KeepAlive(this);
            return system;
        }

        public virtual unsafe IStPort GetIStPort()
        {
            // A new CStPort wraps the native port pointer on each call.
            IStPort port = new CStPort((IntPtr)this.m_pIStInterface->GetIStPort());
            GC.KeepAlive(this);
            return port;
        }

        public virtual unsafe IStInterfaceInfo GetIStInterfaceInfo()
        {
            IStInterfaceInfo info = new CStInterfaceInfo((IntPtr)this.m_pIStInterface->GetIStInterfaceInfo());
            GC.KeepAlive(this);
            return info;
        }

        /// <summary>
        /// Looks for devices again; true when the list changed.
        /// </summary>
        public virtual unsafe bool UpdateDeviceList()
        {
            // The result comes straight from the native call. The wrapper keeps no copy of the
            // device list.
            bool changed = this.m_pIStInterface->UpdateDeviceList();
            GC.KeepAlive(this);
            return changed;
        }

        /// <summary>
        /// How long, in ms, a device list update may take.
        /// </summary>
        public virtual unsafe ulong UpdateDeviceListTimeout
        {
            get
            {
                // The timeout passes unchanged between caller and native interface. No range is
                // enforced here.
                ulong timeout = this.m_pIStInterface->GetUpdateDeviceListTimeout();
                GC.KeepAlive(this);
                return timeout;
            }
            set
            {
                this.m_pIStInterface->SetUpdateDeviceListTimeout(value);
                GC.KeepAlive(this);
            }
        }

        public virtual unsafe uint DeviceCount
        {
            get
            {
                uint value = this.m_pIStInterface->GetDeviceCount();
                GC.KeepAlive(this);
                return value;
            }
        }

        /// <summary>
        /// The information of the device at index; an index past the last device throws.
        /// </summary>
        public virtual unsafe IStDeviceInfo GetIStDeviceInfo(uint index)
        {
            try
            {
                // Each call wraps the native pointer in a new CStDeviceInfo.
                IStDeviceInfo info = new CStDeviceInfo((IntPtr)this.m_pIStInterface->GetIStDeviceInfo(index));
                GC.KeepAlive(this);
                return info;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// Whether the device at index can be opened with these access flags.
        /// </summary>
        public virtual unsafe bool IsDeviceAvailable(uint index, eDeviceAccessFlags deviceAccessFlags)
        {
            try
            {
                // The access flags go to the native call as their int value.
                bool available = this.m_pIStInterface->IsDeviceAvailable(index, (int)deviceAccessFlags);
                GC.KeepAlive(this);
                return available;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// Opens the device with this ID; an ID no device has throws.
        /// </summary>
        public virtual unsafe CStDevice CreateStDevice(string deviceID, eDeviceAccessFlags deviceAccessFlags)
        {
            try
            {
                // If opening fails, no wrapper is built and the GenTL error is rethrown as a
                // managed exception.
                CStDevice device = new CStDevice((IntPtr)this.m_pIStInterface->CreateIStDevice(deviceID, (int)deviceAccessFlags));
                GC.KeepAlive(this);
                return device;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// Opens the device at index; an index past the last device throws.
        /// </summary>
        public virtual unsafe CStDevice CreateStDevice(uint index, eDeviceAccessFlags deviceAccessFlags)
        {
            try
            {
                // Same path as the ID overload, with the device chosen by index.
                CStDevice device = new CStDevice((IntPtr)this.m_pIStInterface->CreateIStDevice(index, (int)deviceAccessFlags));
                GC.KeepAlive(this);
                return device;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// Opens the first device that is available with these access flags.
        /// </summary>
        public virtual unsafe CStDevice CreateFirstStDevice(eDeviceAccessFlags deviceAccessFlags)
        {
            try
            {
                // The native interface picks the device. A GenTL error from it, such as when none
                // can be opened with these flags, is rethrown as a managed exception.
                CStDevice device = new CStDevice((IntPtr)this.m_pIStInterface->CreateFirstIStDevice((int)deviceAccessFlags));
                GC.KeepAlive(this);
                return device;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        public virtual unsafe eStInterfaceType InterfaceType
        {
            get
            {
                // The native value is cast as is, so eStInterfaceType has to share its values with
                // the native type enum.
                eStInterfaceType type = (eStInterfaceType)this.m_pIStInterface->GetInterfaceType();
                GC.KeepAlive(this);
                return type;
            }
        }

        public virtual void DeregisterCallbackMethod(IntPtr handle)
        {
            // The handle is an identifier that RegisterCallbackMethod returned on this same
            // wrapper instance.
            CCallback.DisposeOne(m_Dict, handle);
        }

        public virtual void DeregisterCallbackMethods()
        {
            // Only callbacks registered through this wrapper instance are in m_Dict. A new
            // CStInterface over the same native pointer starts with an empty dictionary.
            CCallback.DisposeAll(m_Dict);
        }

        public virtual unsafe void StartEventAcquisitionThread()
        {
            // Start and Stop are separate native calls. Nothing here tracks whether the thread is
            // running.
            this.m_pIStInterface->StartEventAcquisitionThread();
            GC.KeepAlive(this);
        }

        public virtual unsafe void StopEventAcquisitionThread()
        {
            this.m_pIStInterface->StopEventAcquisitionThread();
            GC.KeepAlive(this);
        }

        #region コンストラクタ

        /// <summary>
        ///  CStInterface コンストラクタ
        /// </summary>
        /// <param name="handle">上位モジュールからのハンドル</param>
        public unsafe CStInterface( IntPtr handle )
        {
            IntPtr ptr = handle;

            // Only a zero handle is rejected. Any other value is taken as a native interface
            // pointer as given.
            this.m_pIStInterface = (StApi.IStInterface*)ptr.ToPointer();
            if ( this.m_pIStInterface == null )
            {
                throw new InvalidCastException( "The given handle is not a valid IStInterface object" );
            }

            // Created per wrapper instance, so the callback map is not shared between wrappers of
            // the same native interface.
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
        public virtual unsafe IntPtr RegisterCallbackMethod( CallbackEventHandler handler, object[] param )
        {
            IntPtr retptr;

            IntPtr ptr = new IntPtr( this.m_pIStInterface );
            // Each registration gets its own CCallback, bound to this interface's native pointer.
            CCallback ccb = new CCallback( ptr );
            retptr = ccb.RegisterMethod( handler, param );
            // Dictionary.Add throws ArgumentException on an identifier already in the map.
            this.m_Dict.Add( retptr, ccb );
            return retptr;
        }

        /// <summary>
        ///  デリゲートの登録 (コールバック実行時のパラメータなし)
        /// </summary>
        /// <param name="handler">コールバック実行時に実行されるメソッド</param>
        /// <returns>登録されたデリゲートを特定する識別子</returns>
        public virtual IntPtr RegisterCallbackMethod( CallbackEventHandler handler )
        {
            return this.RegisterCallbackMethod( handler, null );
        }
        #endregion
        #region メンバ変数

        #endregion
    }
}
