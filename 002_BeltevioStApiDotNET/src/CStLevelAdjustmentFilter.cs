using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStLevelAdjustmentFilterでのLevel Adjust Pointの情報を保持する構造体
  /// </summary>
  /// <remarks>本構造体はユーザーが自由に後で使用するもので、メソッド等からの利用は行なわれない。
  /// ユーザーはこの構造体の値を元にIStLevelAdjustmentFilterの設定をするものである。
  /// </remarks>
  public partial struct SStLevelAdjustPointInfo
  {
    /// <summary>
    /// The struct is immutable; the values are set only by the constructor.
    /// </summary>
    private double m_Input;
    /// <summary>
    /// Value after adjustment.
    /// </summary>
    private double m_Output;
  }

  /// <summary>
  /// CStLevelAdjustmentFilter インスタンスを表すクラス
  /// </summary>
  public partial class CStLevelAdjustmentFilter : CStFilter, IStLevelAdjustmentFilter, IDisposable
  {
    #region メンバ変数
    /// <summary>
    /// The typed pointer is the one CheckStatus inspects to decide whether the filter has been
    /// disposed.
    /// </summary>
    private unsafe StApi.IStLevelAdjustmentFilter* m_pIStLevelAdjustmentFilter = null;

    #endregion


    #region プロパティ

    #endregion

    #region コンストラクタ・デストラクタ

    #endregion


    #region メソッド

    /// <summary>
    /// デストラクタ処理
    /// </summary>
    private void allDispose()
    {
      // Disposal runs finalize alone.
      finalize();
    }

    /// <summary>
    /// Creates the native level adjustment filter.
    /// </summary>
    public unsafe CStLevelAdjustmentFilter() : this(Module1.CreateFilter((StApi.EStFilterType_t)eStFilterType.LevelAdjustment))
    {
    }

    /// <summary>
    /// Keeps the releasable view of the new native object and its typed view.
    /// </summary>
    private unsafe CStLevelAdjustmentFilter(StApi.IStFilterReleasable* pIStFilterReleasable) : base((System.IntPtr)pIStFilterReleasable)
    {
      m_pIStFilterReleasable = pIStFilterReleasable;
      m_pIStLevelAdjustmentFilter = (StApi.IStLevelAdjustmentFilter*)pIStFilterReleasable;
    }

    /// <summary>
    /// Releases the native object once; a second call finds the pointers null and does nothing.
    /// </summary>
    private unsafe void finalize()
    {
      if (m_pIStFilterReleasable != null)
      {
        m_pIStFilterReleasable->Release();
      }
      m_pIStFilterReleasable = null;
      m_pIStLevelAdjustmentFilter = null;
    }

    public eStLevelAdjustmentMode LevelAdjustmentMode
    {
      get { throw new System.NotImplementedException("filters-1"); }
      set { throw new System.NotImplementedException("filters-1"); }
    }

    public eStLevelAdjustmentCorrectionPointsInterpolationMode LevelAdjustmentCorrectionPointsInterpolationMode
    {
      get { throw new System.NotImplementedException("filters-1"); }
      set { throw new System.NotImplementedException("filters-1"); }
    }

    public SStLevelAdjustPointInfo[] GetLevelAdjustmentCorrectionPoints(eStPixelComponent pixelComponent)
    {
      throw new System.NotImplementedException("filters-1");
    }

    public void GetLevelAdjustmentCorrectionPoints(eStPixelComponent pixelComponent, uint pointCount, out SStLevelAdjustPointInfo[] levelAdjustPointList)
    {
      throw new System.NotImplementedException("filters-1");
    }

    public void GetLevelAdjustmentCorrectionPoints(eStPixelComponent pixelComponent, out uint pointCount)
    {
      throw new System.NotImplementedException("filters-1");
    }

    public void SetLevelAdjustmentCorrectionPoints(eStPixelComponent pixelComponent, System.Collections.Generic.IList<SStLevelAdjustPointInfo> levelAdjustPointList)
    {
      throw new System.NotImplementedException("filters-1");
    }

    [HandleProcessCorruptedStateExceptions()]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // UnmanagedType.U1を使用（MarshalAsAttribute Class）
      if (disposing)
      {
        // IDisposable::Dispose
        finalize();
      }
      else
      {
        // Finalizer
        finalize();
      }
    }
    #endregion
    #region IDisposable

    #endregion

  }
}
