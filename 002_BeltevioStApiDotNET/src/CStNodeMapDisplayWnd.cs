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
