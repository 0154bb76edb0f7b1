using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStPixelFormatConverter インスタンスを表すクラス
  /// </summary>
  public partial class CStPixelFormatConverter : CStConverter, IStPixelFormatConverter, IDisposable
  {

    #region メンバ変数

    private unsafe StApi.IStConverterReleasable* m_pIStConverterReleasable = null;
    private unsafe StApi.IStPixelFormatConverter* m_pIStPixelFormatConverter = null;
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

    unsafe private void CheckStatus()
    {
      // Every call is checked against the typed pointer, which is null once the converter has been
      // disposed.
      if (m_pIStPixelFormatConverter == null) throw new InvalidOperationException("CStPixelFormatConverter has been disposed");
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
      // Explicit disposal and finalization both release the converter through finalize.
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize(this);
      // Keeps this wrapper alive until SuppressFinalize has finished.
      GC.KeepAlive(this);
    }

    #endregion

  }
}
