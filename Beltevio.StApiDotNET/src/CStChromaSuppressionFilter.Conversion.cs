/*
 * Translates the managed chroma-suppression part selector into the native StApi selector used by
 * the chroma-suppression filter.
 */
using System;

using StApi;

namespace Beltevio.StApiDotNET
{
   /// <summary>
   /// Application specific image processing.
   /// </summary>
   public partial class CStChromaSuppressionFilter : CStFilter, IStChromaSuppressionFilter, System.IDisposable
   {
      // Pointer to unmanaged object
      private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;

      #region Helper functions and conversion classes
        /// <summary>
        /// Only two parts are handled: LowLuminancePart and HighLuminancePart each map to the
        /// native member of the same name.
        /// </summary>
        StApi.EStChromaSuppressionPartSelector_t ToNative_CSPS(eStChromaSuppressionPartSelector chromaSuppressionPartSelector)
      {
         switch (chromaSuppressionPartSelector)
         {
            case eStChromaSuppressionPartSelector.LowLuminancePart:
               return StApi.EStChromaSuppressionPartSelector_t.StChromaSuppressionPartSelector_LowLuminancePart;
            case eStChromaSuppressionPartSelector.HighLuminancePart:
               return StApi.EStChromaSuppressionPartSelector_t.StChromaSuppressionPartSelector_HighLuminancePart;

            // Every other input value, for example an integer cast to the enum, returns the native
            // Undefined selector rather than throwing.
            default:
               return StApi.EStChromaSuppressionPartSelector_t.StChromaSuppressionPartSelector_Undefined;
         }
      }
      #endregion // Helper functions and conversion classes
      #region IDisposable Members
      #endregion
   }
}
