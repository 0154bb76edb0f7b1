using System;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Registers and removes callback delegates; each registration returns a handle that is the
    /// only way to remove that single callback later.
    /// </summary>
    public interface IStRegisterCallback
    {
        /// <summary>
        /// Registers a method to be called when a IStSystem module method is called.
        /// </summary>
        /// <param name="handler">A delegate specifying the callback method to register.</param>
        /// <param name="param">Optional parameters of arguments descripted in returning eStCallbackID value.</param>
        /// <returns>A handle of registered callback method.</returns>
        IntPtr RegisterCallbackMethod(CallbackEventHandler handler, object[] param);

        /// <summary>
        /// Registers a method to be called when a IStSystem module method is called.
        /// </summary>
        /// <param name="handler">A delegate specifying the callback method to register.</param>
        /// <returns>A handle of registered callback method.</returns>
        IntPtr RegisterCallbackMethod(CallbackEventHandler handler);

        /// <summary>
        /// Deregisters a method that is not called when the method of IStSystem module is called.
        /// </summary>
        /// <param name="handle">A handle of registered callback method.</param>
        void DeregisterCallbackMethod(IntPtr handle);

        /// <summary>
        /// Deregisters all registered methods that are not called when the method of IStSystem module is called.
        /// </summary>
        void DeregisterCallbackMethods();
    }
}
