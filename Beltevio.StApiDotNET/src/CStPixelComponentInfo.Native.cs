using System;

namespace Beltevio.StApiDotNET
{

  /// <summary>
  /// CStPixelComponentInfo インスタンスを表すクラス
  /// </summary>
  internal partial class CStPixelComponentInfo : IStPixelComponentInfo
  {

    #region メンバ変数

    /// <summary>
    /// Pointer to the IStPixelComponentInfo interface.
    /// </summary>
    private unsafe StApi.IStPixelComponentInfo* m_pIStPixelComponentInfo = null;
    #endregion
    #region プロパティ
    #endregion
    #region コンストラクタ・デストラクタ
    #endregion


    #region メソッド
    #endregion

  }
}
