using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStImageDisplayWnd インスタンスを表すクラス
  /// </summary>
  public partial class CStImageDisplayWnd : CStWnd, IStImageDisplayWnd, IDisposable
  {

    #region メンバ変数

    private unsafe StApi.IStWndReleasable* m_pIStWndReleasable = null;
    private unsafe StApi.IStImageDisplayWnd* m_pIStImageDisplayWnd = null;
    private unsafe CStAllocatorNative* m_pCStAllocatorNative = null;

    #endregion


    #region プロパティ

    #endregion


    #region コンストラクタ

    #endregion


    #region メソッド

    /// <summary>
    /// デストラクタ処理
    /// </summary>
    private void allDispose()
    {
      // Callbacks are deregistered first, so native code cannot call into a wrapper that is being
      // released.
      DeregisterCallbackMethods();
      finalize();
    }

    unsafe private void CheckStatus()
    {
      // The window is treated as disposed once the typed pointer is null.
      if (m_pIStImageDisplayWnd == null) throw new InvalidOperationException("CStImageDisplayWnd has been disposed");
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
