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

    /// <summary>
    /// m_pIStImageDisplayWnd の状態確認
    /// </summary>
    unsafe private void CheckStatus()
    {
      // The window is treated as disposed once the typed pointer is null.
      if (m_pIStImageDisplayWnd == null) throw new InvalidOperationException("CStImageDisplayWnd has been disposed");
    }
    #endregion
    #region IDisposable

    #endregion
  }
}
