/*
 * Reads the results of one S/N measurement from a native result object. ComponentCount gives the
 * number of entries. For one index, GetSNMeasurementValue returns the pixel component, pixel
 * count, average and two standard deviations, and GenTL failures become managed exceptions.
 */
using System;

namespace Beltevio.StApiDotNET
{

  /// <summary>
  /// CStSNMeasurementResult インスタンスを表すクラス
  /// </summary>
  internal class CStSNMeasurementResult : IStSNMeasurementResult
  {

    #region メンバ変数

    /// <summary>
    /// Pointer to the IStSNMeasurementResult interface.
    /// </summary>
    private unsafe StApi.IStSNMeasurementResult* m_pIStSNMeasurementResult = null;

    #endregion


    #region プロパティ
    #endregion


    #region コンストラクタ・デストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="handle">IStSNMeasurementResultハンドル</param>
    public unsafe CStSNMeasurementResult(IntPtr handle)
    {
      StApi.IStSNMeasurementResult* pIStSNMeasurementResult = (StApi.IStSNMeasurementResult*)handle.ToPointer();
      m_pIStSNMeasurementResult = pIStSNMeasurementResult;

      // The caller shown here checks for null before constructing, so this throw catches null
      // handles from other callers.
      if (pIStSNMeasurementResult == null)
      {
        throw new InvalidCastException(
                  "The given handle is not a valid IStSNMeasurementResult object");
      }
    }

    #endregion

    #region メソッド

    public unsafe uint ComponentCount
    {
      get
      {
        // No try block: a failure here is not translated.
        uint count = m_pIStSNMeasurementResult->GetComponentCount();
        GC.KeepAlive(this);
        return count;
      }
    }

    public unsafe void GetSNMeasurementValue(uint index, out eStPixelComponent pixelComponent, out uint pixelCount, out double average, out double temporalStandardDeviation, out double frameStandardDeviation)
    {
      try
      {
        // The native call fills four outs directly; only the component needs mapping afterwards.
        m_pIStSNMeasurementResult->GetSNMeasurementValue(index, out StApi.EStPixelComponent_t component, out pixelCount, out average, out temporalStandardDeviation, out frameStandardDeviation);
        // Mapped with ToManagedPixelComponent rather than a cast.
        pixelComponent = Module1.ToManagedPixelComponent(component);
        GC.KeepAlive(this);
      }
      catch (StApi.GenTLException e)
      {
        throw Module1.ToManagedException(e);
      }
    }

    #endregion

  }
}
