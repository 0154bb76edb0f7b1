using System;

namespace Beltevio.StApiDotNET
{
    partial class CCallback : IDisposable
    {
		/// <summary>
		/// Disposes every callback a wrapper keeps and empties its table.
		/// </summary>
		internal static void DisposeAll(System.Collections.Generic.Dictionary<System.IntPtr, CCallback> callbacks)
		{
			if (callbacks != null)
			{
				foreach (CCallback callback in callbacks.Values)
				{
					callback.Dispose();
				}
				callbacks.Clear();
			}
		}

		/// <summary>
		/// Disposes the callback a wrapper keeps under handle and drops it from its table.
		/// </summary>
		internal static void DisposeOne(System.Collections.Generic.Dictionary<System.IntPtr, CCallback> callbacks, System.IntPtr handle)
		{
			callbacks[handle].Dispose();
			callbacks.Remove(handle);
		}

        /// <summary>
        /// Raw native handle this callback was created for; it is only checked for null here and
        /// handed back through Handle.
        /// </summary>
        private nint m_Handle;
        private unsafe Native.CallbackHelper* callbackHelper;
        private CallbackEventHandler callbackEvent;
        /// <summary>
        /// Private event backing Raise; handlers are added and removed through callbackEvent, so a
        /// null field means nobody is subscribed.
        /// </summary>
        private event CallbackEventHandler Updated
        {
            add
            {
                callbackEvent += value;
                GC.KeepAlive(this);
            }
            remove
            {
                callbackEvent -= value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Checks for subscribers first so that raising with no handlers is a no-op rather than a
        /// null delegate call.
        /// </summary>
        private void RaiseUpdated(IStCallbackParamBase @base, object[] param)
        {
            if (callbackEvent != null)
                callbackEvent(@base, param);
            GC.KeepAlive(this);
        }

        private object[] m_Param;

        /// <summary>
        /// Wraps an existing native handle. A zero handle is rejected, so every constructed
        /// instance holds a non-null handle.
        /// </summary>
        public unsafe CCallback(nint handle)
        {
            callbackEvent = null;
            m_Param = null;
            m_Handle = handle;

            if (((IntPtr)handle).ToPointer() == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStRegisterCallback object");
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Forwards the parameter object together with the stored m_Param array, which stays null
        /// unless set elsewhere.
        /// </summary>
        public void Raise(IStCallbackParamBase paramBase)
        {
            RaiseUpdated(paramBase, m_Param);
        }

        /// <summary>
        /// Registers handler with its parameters on the native object and returns the handle that
        /// identifies the registration.
        /// </summary>
        public unsafe IntPtr RegisterMethod(CallbackEventHandler handler, object[] param)
        {
            Updated += handler;
            m_Param = param;

            callbackHelper = Module1.CreateCallbackHelper(this);
            StApi.Functions.RegisterCallback(((IntPtr)m_Handle).ToPointer(), &Module1.RaiseCallback, callbackHelper);

            GC.KeepAlive(this);

            return (IntPtr)callbackHelper;
        }

        private void DisposeManaged()
        {
            DisposeUnmanaged();
        }

        /// <summary>
        /// Drops the handlers and the native helper; safe to call more than once.
        /// </summary>
        private unsafe void DisposeUnmanaged()
        {
            // Once the SDK has let the callback go, no event reaches it any more.
            if (callbackHelper != null)
            {
                StApi.Functions.DeregisterCallback(callbackHelper);
                Module1.DestroyCallbackHelper(callbackHelper);
            }
            callbackHelper = null;
            callbackEvent = null;
            m_Param = null;
            GC.KeepAlive(this);
        }

#pragma warning disable
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeManaged();
            }
            else
            {
                this.DisposeUnmanaged();
            }
        }
#pragma warning restore

        /// <summary>
        /// Suppresses finalization after the explicit dispose so native cleanup is not run a second
        /// time from the finalizer.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #region Property

        public nint Handle
        {
            get { return m_Handle; }
        }

        #endregion
    }
}
