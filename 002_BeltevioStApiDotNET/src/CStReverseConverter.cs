using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStReverseConverter インスタンスを表すクラス
  /// </summary>
  public partial class CStReverseConverter : CStConverter, IStReverseConverter, IDisposable
  {

    #region メンバ変数

    /// <summary>
    /// Pointer to the IStConverterReleasable interface.
    /// </summary>
    private unsafe StApi.IStConverterReleasable* m_pIStConverterReleasable = null;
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
      // Both Dispose paths release the converter through finalize.
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize(this);
      // Keeps this wrapper alive until SuppressFinalize has finished.
      GC.KeepAlive(this);
    }

    #endregion
  }
}
