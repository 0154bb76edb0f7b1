using System;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Class to handle StApiAutoInit
    /// </summary>
    public sealed partial class CStApiAutoInit : IDisposable
    {

        //Constructor
        /// <summary>
        /// CStApiAutoInit コンストラクタ
        /// </summary>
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
    }
}
