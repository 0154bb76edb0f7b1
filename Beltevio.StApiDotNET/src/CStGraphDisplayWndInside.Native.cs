/*
 * Views a graph display window that another object owns. The handle is passed to the CStWnd base
 * and also kept as a typed pointer.
 */
using System;

namespace Beltevio.StApiDotNET
{

  /// <summary>
  /// CStGraphDisplayWndInside インスタンスを表すクラス
  /// </summary>
  internal partial class CStGraphDisplayWndInside : CStWnd, IStGraphDisplayWnd
  {

    #region メンバ変数

    private unsafe StApi.IStGraphDisplayWnd* m_pIStGraphDisplayWnd = null;
    #endregion
    #region コンストラクタ

    /// <summary>
    /// コンストラクタ (上位モジュールのウィンドウを借りる)
    /// </summary>
    public unsafe CStGraphDisplayWndInside(IntPtr handle)
      : base(handle)
    {
      // A plain cast; the handle is not checked here.
      m_pIStGraphDisplayWnd = (StApi.IStGraphDisplayWnd*)handle.ToPointer();
    }

    #endregion
    #region メソッド

    #endregion
  }
}
