/*
 * Guards against use after disposal and provides the public Dispose entry point, which calls
 * Dispose(true) and then suppresses finalization.
 */
using System;
using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Level Adjustment Filter class
    /// </summary>
    public partial class CStLevelAdjustmentFilter : CStFilter
                                          , IStLevelAdjustmentFilter
                                          , IDisposable
    {

        //--------------------------------------
        // Fields
        //--------------------------------------
#region Fields
        private unsafe StApi.IStFilterReleasable*     m_pIStFilterReleasable          = null;

#endregion

        private unsafe void CheckStatus()
        {

            // A null native pointer is treated as the disposed state, so every caller of this
            // check fails fast instead of dereferencing it.
            if (m_pIStLevelAdjustmentFilter == null)
            {
                throw( new InvalidOperationException("CStLevelAdjustmentFilter has been disposed"));

            }
        }
        //--------------------------------------
        // Methods
        //--------------------------------------
        #region "DisPose related"
        /// <summary>
        /// Discard all internal resources which holding by StApi
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Called after Dispose(true), so the object stays registered for finalization if that
            // call throws.
            GC.SuppressFinalize(this);
        }
#endregion

    }
}
