/*
 * Creates and owns a native node map display window made by the window factory, with no custom
 * allocator. Teardown deregisters callbacks, then hands the release to
 * CleanupIStWndReleasableOnFinalize.
 */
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

    /// <summary>
    /// コンストラクタ (新しいウィンドウを作成)
    /// </summary>
    public unsafe CStNodeMapDisplayWnd()
      : this(Module1.CreateWnd((StApi._EStWindowType_t)eStWindowType.NodeMapDisplay))
    {
    }

    /// <summary>
    /// 作成したネイティブウィンドウを保持する
    /// </summary>
    private unsafe CStNodeMapDisplayWnd(StApi.IStWndReleasable* pIStWndReleasable)
      : base((IntPtr)pIStWndReleasable)
    {
      m_pIStWndReleasable = pIStWndReleasable;
      // Both pointers refer to the same native window; the typed one is a plain cast.
      m_pIStNodeMapDisplayWnd = (StApi.IStNodeMapDisplayWnd*)pIStWndReleasable;
    }

    #endregion


    #region メソッド

    /// <summary>
    /// デストラクタ処理
    /// </summary>
    private void allDispose()
    {
      // Callbacks are removed while the window still exists.
      DeregisterCallbackMethods();
      finalize();
    }

    private void finalize() => CleanupIStWndReleasableOnFinalize();

    #endregion

    #region IDisposable

    public void Dispose()
    {
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    #endregion

  }
}
