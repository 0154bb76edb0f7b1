/*
 * Translates the managed balance-ratio channel selector into the native StApi selector that the
 * balance-ratio filter's native calls take.
 */
using System;

using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Application specific image processing.
    /// </summary>
    public partial class CStBalanceRatioFilter : CStFilter, IStBalanceRatioFilter, System.IDisposable
    {

        #region Helper functions and conversion classes
        /// <summary>
        /// Each of the six managed channels maps to the native member with the same suffix. For
        /// example, eStBalanceRatioSelector.Cb returns StBalanceRatioSelector_Cb.
        /// </summary>
        StApi.EStBalanceRatioSelector_t ToNative_BRS(eStBalanceRatioSelector balanceRatioSelector)
      {
         switch (balanceRatioSelector)
         {
            case eStBalanceRatioSelector.Red:
               return StApi.EStBalanceRatioSelector_t.StBalanceRatioSelector_Red;
            case eStBalanceRatioSelector.Green:
               return StApi.EStBalanceRatioSelector_t.StBalanceRatioSelector_Green;
            case eStBalanceRatioSelector.Blue:
               return StApi.EStBalanceRatioSelector_t.StBalanceRatioSelector_Blue;
            case eStBalanceRatioSelector.Y:
               return StApi.EStBalanceRatioSelector_t.StBalanceRatioSelector_Y;
            case eStBalanceRatioSelector.Cb:
               return StApi.EStBalanceRatioSelector_t.StBalanceRatioSelector_Cb;
            case eStBalanceRatioSelector.Cr:
               return StApi.EStBalanceRatioSelector_t.StBalanceRatioSelector_Cr;

            // Any value outside the six named cases, such as an integer cast to the enum, yields
            // the native Undefined selector instead of an exception, so this conversion itself
            // never fails.
            default:
               return StApi.EStBalanceRatioSelector_t.StBalanceRatioSelector_Undefined;
         }
      }
        #endregion // Helper functions and conversion classes
        #region IDisposable Members
        #endregion
   }
}
