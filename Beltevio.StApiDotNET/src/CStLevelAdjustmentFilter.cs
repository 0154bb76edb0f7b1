/*
 * Wraps the native level adjustment filter and moves its correction points between managed
 * SStLevelAdjustPointInfo arrays and a native point list. Reading takes two steps: ask for the
 * count with a null buffer, then fetch that many points into a list sized to match. Writing copies
 * every managed point into a fresh native list and passes its first element and the count. In both
 * directions the native list is freed in a finally block, whether the call succeeds or throws, and
 * GenTLException becomes a managed exception.
 */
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
    /// Level before adjustment; paired with m_Output it forms one correction point.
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
    /// Typed view of the filter that m_pIStFilterReleasable owns. It is cleared on release and
    /// never released itself.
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
      // Both fields point at one native object; only the releasable one is ever released.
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
        // Release runs first, then both pointers are cleared, so a repeated finalize does nothing.
        m_pIStFilterReleasable->Release();
      }
      m_pIStFilterReleasable = null;
      m_pIStLevelAdjustmentFilter = null;
    }

    /// <summary>
    /// The mode crosses to native code as an int. A value the filter rejects on set comes back as a
    /// translated exception.
    /// </summary>
    public unsafe eStLevelAdjustmentMode LevelAdjustmentMode
    {
      get
      {
        CheckStatus();
        eStLevelAdjustmentMode value = (eStLevelAdjustmentMode)m_pIStLevelAdjustmentFilter->GetLevelAdjustmentMode();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStLevelAdjustmentFilter->SetLevelAdjustmentMode((int)value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
      }
    }

    /// <summary>
    /// Same pattern as LevelAdjustmentMode: an int cast each way, with set errors translated.
    /// </summary>
    public unsafe eStLevelAdjustmentCorrectionPointsInterpolationMode LevelAdjustmentCorrectionPointsInterpolationMode
    {
      get
      {
        CheckStatus();
        eStLevelAdjustmentCorrectionPointsInterpolationMode value = (eStLevelAdjustmentCorrectionPointsInterpolationMode)m_pIStLevelAdjustmentFilter->GetLevelAdjustmentCorrectionPointsInterpolationMode();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStLevelAdjustmentFilter->SetLevelAdjustmentCorrectionPointsInterpolationMode((int)value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
      }
    }

    /// <summary>
    /// All correction points of the component.
    /// </summary>
    public SStLevelAdjustPointInfo[] GetLevelAdjustmentCorrectionPoints(eStPixelComponent pixelComponent)
    {
      // The first call gets only the count and the second fetches that many. If the points change
      // between the calls, the second call still copies at most pointCount of them.
      GetLevelAdjustmentCorrectionPoints(pixelComponent, out uint pointCount);
      GetLevelAdjustmentCorrectionPoints(pixelComponent, pointCount, out SStLevelAdjustPointInfo[] levelAdjustPointList);
      return levelAdjustPointList;
    }

    /// <summary>
    /// The first pointCount correction points of the component (all of them when it has fewer),
    /// read through a native point list.
    /// </summary>
    public unsafe void GetLevelAdjustmentCorrectionPoints(eStPixelComponent pixelComponent, uint pointCount, out SStLevelAdjustPointInfo[] levelAdjustPointList)
    {
      CheckStatus();
      // A native vector on the stack. It must be constructed before any other use and is freed by
      // ReleaseNativeBuffer in finally.
      std.LevelAdjustPointVector list;
      Module1.ConstructLevelAdjustPointList(&list);
      try
      {
        // Sized to pointCount so the native filter can write that many points from element 0
        // onward.
        Module1.LevelAdjustPointListResize(&list, pointCount);
        // The native call returns the component's total point count, which can be larger than
        // pointCount, so Math.Min keeps the copy inside the list. With 5 points and pointCount 3,
        // it returns 5 and count is 3.
        uint count = Math.Min(pointCount, m_pIStLevelAdjustmentFilter->GetLevelAdjustmentCorrectionPoints(Module1.ToNativePixelComponent(pixelComponent), Module1.LevelAdjustPointListAt(&list, 0), pointCount));
        levelAdjustPointList = new SStLevelAdjustPointInfo[count];
        for (uint i = 0; i < count; i++)
        {
          StApi._SStLevelAdjustPointInfo* point = Module1.LevelAdjustPointListAt(&list, i);
          // Each native point is copied into a new managed struct, so the result no longer needs
          // the native list once it is freed.
          levelAdjustPointList[i] = new SStLevelAdjustPointInfo(point->Input, point->Output);
        }
        GC.KeepAlive(this);
      }
      catch (StApi.GenTLException e)
      {
        throw Module1.ToManagedException(e);
      }
      finally
      {
        // Runs after success and after exceptions alike, so the native list never outlives the
        // call.
        Module1.ReleaseNativeBuffer(&list);
      }
    }

    /// <summary>
    /// How many correction points the component has.
    /// </summary>
    public unsafe void GetLevelAdjustmentCorrectionPoints(eStPixelComponent pixelComponent, out uint pointCount)
    {
      CheckStatus();
      try
      {
        // A null buffer with size 0 makes the native call report only how many points exist.
        pointCount = m_pIStLevelAdjustmentFilter->GetLevelAdjustmentCorrectionPoints(Module1.ToNativePixelComponent(pixelComponent), null, 0);
        GC.KeepAlive(this);
      }
      catch (StApi.GenTLException e)
      {
        throw Module1.ToManagedException(e);
      }
    }

    /// <summary>
    /// Replaces the component's correction points, handed over in a native point list.
    /// </summary>
    public unsafe void SetLevelAdjustmentCorrectionPoints(eStPixelComponent pixelComponent, System.Collections.Generic.IList<SStLevelAdjustPointInfo> levelAdjustPointList)
    {
      CheckStatus();
      std.LevelAdjustPointVector list;
      Module1.ConstructLevelAdjustPointList(&list);
      try
      {
        // Sized to the managed count, so every managed point has a native slot.
        Module1.LevelAdjustPointListResize(&list, (ulong)levelAdjustPointList.Count);
        for (int i = 0; i < levelAdjustPointList.Count; i++)
        {
          StApi._SStLevelAdjustPointInfo* point = Module1.LevelAdjustPointListAt(&list, (ulong)i);
          point->Input = levelAdjustPointList[i].Input;
          point->Output = levelAdjustPointList[i].Output;
        }
        // Element 0 and the count together describe the whole list to the native filter.
        m_pIStLevelAdjustmentFilter->SetLevelAdjustmentCorrectionPoints(Module1.ToNativePixelComponent(pixelComponent), Module1.LevelAdjustPointListAt(&list, 0), (uint)levelAdjustPointList.Count);
        GC.KeepAlive(this);
      }
      catch (StApi.GenTLException e)
      {
        throw Module1.ToManagedException(e);
      }
      finally
      {
        // Freed whether or not the native call threw.
        Module1.ReleaseNativeBuffer(&list);
      }
    }

    /// <summary>
    /// Both branches run finalize, so disposing and finalizing release the native filter the same
    /// way.
    /// </summary>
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
