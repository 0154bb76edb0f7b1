using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStNodeMapDisplayWnd インスタンスを表すクラス
  /// </summary>
  public partial class CStNodeMapDisplayWnd : CStWnd, IStNodeMapDisplayWnd, IDisposable
  {

    #region メンバ変数

    private unsafe StApi.IStWndReleasable* m_pIStWndReleasable = null;
    private unsafe StApi.IStNodeMapDisplayWnd* m_pIStNodeMapDisplayWnd = null;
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
      // Callbacks are deregistered before the native window is released.
      DeregisterCallbackMethods();
      finalize();
    }

    unsafe private void CheckStatus()
    {
      // The window is treated as disposed once the typed pointer is null.
      if (m_pIStNodeMapDisplayWnd == null) throw new InvalidOperationException("CStNodeMapDisplayWnd has been disposed");
    }



    [HandleProcessCorruptedStateExceptions()]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // UnmanagedType.U1を使用（MarshalAsAttribute Class）
      if (disposing)
      {
        // IDisposable::Dispose
        DeregisterCallbackMethods();
        // This runs only on explicit Dispose; the finalizer path skips deregistering callbacks.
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
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize(this);
      // Keeps this wrapper alive until SuppressFinalize has finished.
      GC.KeepAlive(this);
    }

    #endregion

  }
}
