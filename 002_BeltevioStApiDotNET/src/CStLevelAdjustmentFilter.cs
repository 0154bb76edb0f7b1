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
