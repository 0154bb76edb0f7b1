using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStNoiseReductionFilter インスタンスを表すクラス
  /// </summary>
  public partial class CStNoiseReductionFilter : CStFilter, IStNoiseReductionFilter, IDisposable
  {

    #region メンバ変数

    /// <summary>
    /// Pointer to the IStFilterReleasable interface.
    /// </summary>
    private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable = null;
    #endregion


    #region プロパティ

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
