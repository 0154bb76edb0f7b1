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
  public struct SStLevelAdjustPointInfo
  {
    /// <summary>
    /// The struct is immutable; the values are set only by the constructor.
    /// </summary>
    private double m_Input;
    private double m_Output;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="input">変換前の輝度値</param>
    /// <param name="output">変換後の輝度値</param>
    public SStLevelAdjustPointInfo(double input, double output)
    {
      // The values are stored as given, with no check on their range.
      m_Input = input;
      m_Output = output;
    }

    /// <summary>
    /// Input値へのアクセサ
    /// </summary>
    /// <returns>Input値</returns>
    public double Input
    {
      get { return m_Input; }
    }

    /// <summary>
    /// Output値へのアクセサ
    /// </summary>
    /// <returns>Output値</returns>
    public double Output
    {
      get { return m_Output; }
    }
  }

  /// <summary>
  /// CStLevelAdjustmentFilter インスタンスを表すクラス
  /// </summary>
  public partial class CStLevelAdjustmentFilter : CStFilter, IStLevelAdjustmentFilter, IDisposable
  {

    #region メンバ変数

    private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable = null;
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

    unsafe private void CheckStatus()
    {
      // Calls on the filter throw once it has been disposed.
      if (m_pIStLevelAdjustmentFilter == null) throw new InvalidOperationException("CStLevelAdjustmentFilter has been disposed");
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

    public void Dispose()
    {
      // Both Dispose paths release the filter through finalize.
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize(this);
      // Keeps this wrapper alive until SuppressFinalize has finished.
      GC.KeepAlive(this);
    }

    #endregion

  }
}
