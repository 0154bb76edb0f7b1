using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStImageAveragingFilter インスタンスを表すクラス
  /// </summary>
  public partial class CStImageAveragingFilter : CStFilter, IStImageAveragingFilter, IDisposable
  {

    #region メンバ変数

    private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable = null;
    /// <summary>
    /// Used for averaging; the releasable pointer beside it is what gets released.
    /// </summary>
    private unsafe StApi.IStImageAveragingFilter* m_pIStImageAveragingFilter = null;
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

    /// <summary>
    /// CStImageAveragingFilter デストラクタ
    /// </summary>
    public void Dispose()
    {
      // Explicit disposal and finalization both release the filter through finalize.
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize(this);
      // Keeps this wrapper alive until SuppressFinalize has finished.
      GC.KeepAlive(this);
    }

    #endregion

  }
}
