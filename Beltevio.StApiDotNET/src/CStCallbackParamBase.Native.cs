using System;

namespace Beltevio.StApiDotNET
{

  /// <summary>
  /// CStCallbackParamBase インスタンスを表すクラス
  /// </summary>
  internal partial class CStCallbackParamBase : IStCallbackParamBase
  {

    #region メンバ変数

    /// <summary>
    /// Pointer to the IStCallbackParamBase interface.
    /// </summary>
    private unsafe StApi.IStCallbackParamBase* m_pIStCallbackParamBase = null;
    #endregion
    #region プロパティ
    #endregion
    #region コンストラクタ・デストラクタ

    #endregion

  }
}
