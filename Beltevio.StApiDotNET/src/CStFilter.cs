/*
 * Base wrapper for a native StApi filter. The constructor refuses a null handle and creates the
 * callback dictionary. Each registration binds a CCallback to the native filter pointer and stores
 * it under the returned handle. Filter, CopySettings and the info and node-map getters call
 * straight into the native filter. Where a StApi.GenTLException is caught, it is translated by
 * Module1.ToManagedException, and GC.KeepAlive keeps the wrapper reachable until each native call
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// StApi filter wrapper class which allows setting callback methods.
    /// </summary>
    public partial class CStFilter : IStFilter
    {

        public unsafe CStFilter(IntPtr handle)
        {
            m_pIStFilter = (StApi.IStFilter*)handle.ToPointer();

            // A zero handle is rejected here, so no other member needs its own null check.
            if (this.m_pIStFilter == null)
            {
                throw new InvalidCastException("The given handle is not a valid IStFilter object");
            }

            m_Dict = new Dictionary<IntPtr, CCallback>();
        }

        public unsafe IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param)
        {
            IntPtr pFilter = new IntPtr(m_pIStFilter);

            CCallback cCallback = new CCallback(pFilter);
            IntPtr callbackHandle = cCallback.RegisterMethod(handler, param);

            // Dictionary.Add throws if CCallback hands back a handle that is already stored.
            m_Dict.Add(callbackHandle, cCallback);

            return callbackHandle;
        }

        public IntPtr RegisterCallbackMethod(CallbackEventHandler handler)
        {
            // The same registration with a null parameter array.
            return RegisterCallbackMethod(handler, null);
        }

        public void DeregisterCallbackMethod(IntPtr handle)
        {
            // Only handles registered on this filter are found in its dictionary.
            CCallback.DisposeOne(m_Dict, handle);
        }

        public void DeregisterCallbackMethods()
        {
            CCallback.DisposeAll(m_Dict);
        }

        public unsafe IStFilterInfo GetIStFilterInfo()
        {
            IStFilterInfo info = new CStFilterInfo((IntPtr)m_pIStFilter->GetIStFilterInfo());
            GC.KeepAlive(this);
            return info;
        }

        /// <summary>
        /// Filters the image in place and returns it; a pixel format the filter does not handle
        /// throws.
        /// </summary>
        public unsafe IStImage Filter(IStImage image)
        {
            try
            {
                // The native filter works on the image reached through its handle.
                m_pIStFilter->Filter(Module1.ToNativeImage(image.Handle));
                GC.KeepAlive(this);
                // Returns the same object it was given, which lets CStFilterArray.Filter feed one
                // filter's result into the next.
                return image;
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }

        /// <summary>
        /// The filter's settings as a node map.
        /// </summary>
        public unsafe Beltevio.GenApiDotNET.INodeMap GetINodeMap()
        {
            Beltevio.GenApiDotNET.INodeMap nodeMap = new Beltevio.GenApiDotNET.NodeMap(m_pIStFilter->GetINodeMap());
            GC.KeepAlive(this);
            return nodeMap;
        }

        /// <summary>
        /// Takes the settings of another filter of the same type.
        /// </summary>
        public unsafe void CopySettings(IStFilter filter)
        {
            try
            {
                // The source filter is reached through its raw Handle pointer.
                m_pIStFilter->CopySettings((StApi.IStFilter*)filter.Handle.ToPointer());
                GC.KeepAlive(this);
            }
            catch (StApi.GenTLException e)
            {
                throw Module1.ToManagedException(e);
            }
        }
    }
}
