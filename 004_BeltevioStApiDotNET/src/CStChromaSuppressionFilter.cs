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
      // Pointer to unmanaged object
      private unsafe StApi.IStChromaSuppressionFilter* m_pIStChromaSuppressionFilter;


      /// <summary>
      /// A null pointer marks this filter as disposed, so members call this before they touch the
      /// native object.
      /// </summary>
      private unsafe void CheckStatus()
      {
         if (m_pIStChromaSuppressionFilter == null)
         {
            throw new InvalidOperationException("CStChromaSuppressionFilter has been disposed");
         }
      }

      #region Helper functions and conversion classes
        /// <summary>
        /// Only the low and high luminance parts are mapped. Every other value, including an
        /// undefined cast, becomes Undefined.
        /// </summary>
        StApi.EStChromaSuppressionPartSelector_t ToNative_CSPS(eStChromaSuppressionPartSelector chromaSuppressionPartSelector)
      {
         switch (chromaSuppressionPartSelector)
         {
            case eStChromaSuppressionPartSelector.LowLuminancePart:
               return StApi.EStChromaSuppressionPartSelector_t.StChromaSuppressionPartSelector_LowLuminancePart;
            case eStChromaSuppressionPartSelector.HighLuminancePart:
               return StApi.EStChromaSuppressionPartSelector_t.StChromaSuppressionPartSelector_HighLuminancePart;

            default:
               return StApi.EStChromaSuppressionPartSelector_t.StChromaSuppressionPartSelector_Undefined;
         }
      }

      #endregion // Helper functions and conversion classes


      #region IDisposable Members
      /// <summary>
      /// The Dispose(bool) overload is declared in another part of this partial class.
      /// </summary>
      public void Dispose()
      {
         this.Dispose(true);
         GC.SuppressFinalize(this);
      }
      #endregion
   }
}
