using System;

using StApi;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Application specific image processing.
    /// </summary>
    public partial class CStBalanceRatioFilter : CStFilter, IStBalanceRatioFilter, System.IDisposable
    {
        // Pointer to unmanaged object
        private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable;
        // Pointer to unmanaged object
        private unsafe StApi.IStBalanceRatioFilter* m_pIStBalanceRatioFilter;


        /// <summary>
        /// A null pointer marks this filter as disposed, so members call this before they touch the
        /// native object.
        /// </summary>
        private unsafe void CheckStatus()
        {
           if (m_pIStBalanceRatioFilter == null)
           {
              throw new InvalidOperationException("CStBalanceRatioFilter has been disposed");
           }
        }

        #region Helper functions and conversion classes
        /// <summary>
        /// Maps the managed selector to the native one. Any value outside the six listed, including
        /// an undefined cast, becomes Undefined instead of throwing.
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

            default:
               return StApi.EStBalanceRatioSelector_t.StBalanceRatioSelector_Undefined;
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
