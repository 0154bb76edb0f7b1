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

    /// <summary>
    /// SStImageメンバ取得
    /// </summary>
    /// <param name="imageBuffer">IStImageBufferインタフェースオブジェクト参照</param>
    /// <exception cref="InvalidOperationException">失敗 表示されているイメージがない</exception>
    public virtual void GetIStImage(IStImageBuffer imageBuffer)
    {
      // Calls the three-argument overload with both extra arguments set to 0.
      GetIStImage(imageBuffer, 0, 0);
    }

    #endregion
  }
}
