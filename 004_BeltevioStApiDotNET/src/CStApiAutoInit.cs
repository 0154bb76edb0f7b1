using System;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Class to handle StApiAutoInit
    /// </summary>
    public sealed class CStApiAutoInit : IDisposable
    {
        /// <summary>
        /// Use to see if it has already called Dispose
        /// </summary>
        private bool disposed;

        //Constructor
        public CStApiAutoInit()
        {
            //set 'disposed' to false, so the library will be terminated once on dispose
            disposed = false;
            //Call StApiDotNet's Initalize Strap Kit
            CStApiDotNet.StApiInitialize();
        }
        
        // Destructor
        private void CleanUp()
        {
            // The flag makes termination run once, however often cleanup is reached.
            if (disposed == false)
            {
                //Call StApiDotNet's Terminate Strap Kit
                CStApiDotNet.StApiTerminate();
                //Settin 'disposed' to true, so it will never Clean up one more time.
                disposed = true;
            }
        }

        /// <summary>
        /// Both branches end termination the same way, guarded by the flag so a second Dispose does
        /// nothing.
        /// </summary>
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
            if (t)
            {
                if (disposed == false)
                {
                    //Call StApiDotNet's Terminate Strap Kit
                    CStApiDotNet.StApiTerminate();
                    //Settin 'disposed' to true, so it will never Clean up one more time.
                    disposed = true;
                }
            }
            else
            {
                CleanUp();
            }

        }
        /// <summary>
        /// Delete all objects allocated by this instance and has been stored in this instance.
        /// </summary>
        public void Dispose()
        {
            //call to cleanup
            Dispose(true);
            // No finalizer is declared here, so this call has no finalizer to skip.
            GC.SuppressFinalize(this);
        }
    }
}
