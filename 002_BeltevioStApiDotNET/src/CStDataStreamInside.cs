using System;
using System.Collections.Generic;

namespace Beltevio.StApiDotNET
{
    partial class CStDataStreamInside : IStDataStream
    {
        private Dictionary<nint, CCallback> m_Dict;

        #region

        /// <summary>
        /// With this overload, a timeout throws instead of returning normally.
        /// </summary>
        public virtual CStStreamBuffer RetrieveBuffer(uint timeoutTime)
        {
            return RetrieveBuffer(timeoutTime, eStTimeoutHandling.ThrowException);
        }

        public virtual void StartAcquisition(ulong numToAcquire)
        {
            StartAcquisition(numToAcquire, eAcqStartFlags.DEFAULT);
        }

        public virtual void StopAcquisition()
        {
            StopAcquisition(eAcqStopFlags.DEFAULT);
        }

        /// <summary>
        /// Registers a handler against this stream. Dictionary.Add throws if a handle is returned
        /// twice.
        /// </summary>
        public virtual unsafe nint RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
        {
            var register = new IntPtr(m_pIStDataStream);
            var callback = new CCallback(register);
            var handle = callback.RegisterMethod(handler, param);
            m_Dict.Add(handle, callback);

            GC.KeepAlive(this);

            return handle;
        }

        public virtual nint RegisterCallbackMethod(CallbackEventHandler handler)
        {
            // 引数無しでキャラバックを登録し Handle を返すパブリックメソッド
            return RegisterCallbackMethod(handler, null);
        }

        public virtual IStDevice GetIStDevice()
        {
            throw new NotImplementedException("acquire");
        }

        public virtual IStPort GetIStPort()
        {
            throw new NotImplementedException("acquire");
        }

        public virtual IStDataStreamInfo GetIStDataStreamInfo()
        {
            throw new NotImplementedException("acquire");
        }

        public virtual uint StreamBufferCount
        {
            get { throw new NotImplementedException("acquire"); }
            set { throw new NotImplementedException("acquire"); }
        }

        public virtual bool IsGrabbing
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public virtual double CurrentFPS
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public virtual double CurrentBPS
        {
            get { throw new NotImplementedException("acquire"); }
        }

        public virtual CStStreamBuffer RetrieveBuffer(uint timeoutTime, eStTimeoutHandling timeoutHandling)
        {
            throw new NotImplementedException("acquire");
        }

        public virtual void StartAcquisition(ulong numToAcquire, eAcqStartFlags acqStartFlags)
        {
            throw new NotImplementedException("acquire");
        }

        public virtual void StopAcquisition(eAcqStopFlags acqStopFlags)
        {
            throw new NotImplementedException("acquire");
        }

        public virtual void DeregisterCallbackMethod(IntPtr handle)
        {
            throw new NotImplementedException("events");
        }

        public virtual void DeregisterCallbackMethods()
        {
            throw new NotImplementedException("events");
        }

        public virtual void StartEventAcquisitionThread()
        {
            throw new NotImplementedException("events");
        }

        public virtual void StopEventAcquisitionThread()
        {
            throw new NotImplementedException("events");
        }

        #endregion
    }
}
