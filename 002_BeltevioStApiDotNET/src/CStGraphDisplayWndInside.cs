using System;

namespace Beltevio.StApiDotNET
{

  /// <summary>
  /// CStGraphDisplayWndInside インスタンスを表すクラス
  /// </summary>
  internal partial class CStGraphDisplayWndInside : CStWnd, IStGraphDisplayWnd
  {

    #region メンバ変数

    /// <summary>
    /// Borrowed pointer; this internal class implements no IDisposable and has no release path of
    /// its own.
    /// </summary>
    private unsafe StApi.IStGraphDisplayWnd* m_pIStGraphDisplayWnd = null;
    #endregion
    #region コンストラクタ
    #endregion
    #region メソッド

    #endregion
  }
}
