/*
 * Guards the color-transformation filter against use after its native pointer has been cleared,
 * and translates the managed color-transformation value selector into the native StApi selector.
 * Callers run CheckStatus before touching the native filter. Selectors go through ToNative_CTVS
 * before they are handed to native calls.
 */
using System;

using StApi;

namespace Beltevio.StApiDotNET
{
   /// <summary>
   /// Application specific image processing.
   /// </summary>
   public partial class CStColorTransformationFilter : CStFilter, IStColorTransformationFilter, System.IDisposable
   {

        
      /// <summary>
      /// Must run before any dereference of the native filter pointer, because a null pointer here
      /// means the object was disposed.
      /// </summary>
      private unsafe void CheckStatus()
      {
         if (m_pIStColorTransformationFilter == null)
         {
            // InvalidOperationException marks a call on a disposed object. It is distinct from the
            // InvalidCastException that the wrapper constructors in this library throw for a null
            // handle.
            throw new InvalidOperationException("CStColorTransformationFilter has been disposed");
         }
      }

      #region Helper functions and conversion classes
        /// <summary>
        /// Twelve named selectors are handled, each mapped to the native member with the identical
        /// suffix. For example, Gain_12 returns StColorTransformationValueSelector_Gain_12 and
        /// Offset_2 returns StColorTransformationValueSelector_Offset_2.
        /// </summary>
        StApi.EStColorTransformationValueSelector_t ToNative_CTVS(eStColorTransformationValueSelector colorTransformationValueSelector)
      {
         switch (colorTransformationValueSelector)
         {
            case eStColorTransformationValueSelector.Gain_00:
               return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain_00;
            case eStColorTransformationValueSelector.Gain_01:
               return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain_01;
            case eStColorTransformationValueSelector.Gain_02:
               return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain_02;
            case eStColorTransformationValueSelector.Offset_0:
               return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Offset_0;
            case eStColorTransformationValueSelector.Gain_10:
               return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain_10;
            case eStColorTransformationValueSelector.Gain_11:
               return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain_11;
            case eStColorTransformationValueSelector.Gain_12:
               return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain_12;
            case eStColorTransformationValueSelector.Offset_1:
               return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Offset_1;
            case eStColorTransformationValueSelector.Gain_20:
               return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain_20;
            case eStColorTransformationValueSelector.Gain_21:
               return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain_21;
            case eStColorTransformationValueSelector.Gain_22:
               return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Gain_22;
            case eStColorTransformationValueSelector.Offset_2:
               return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Offset_2;

            // Values outside the twelve cases map to the native Undefined selector, so such an
            // input reaches the native side as Undefined instead of failing here.
            default:
               return StApi.EStColorTransformationValueSelector_t.StColorTransformationValueSelector_Undefined;
         }
      }
      #endregion // Helper functions and conversion classes
      #region IDisposable Members
      #endregion
   }
}
