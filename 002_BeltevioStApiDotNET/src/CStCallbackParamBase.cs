using System;

namespace Beltevio.StApiDotNET
{

  /// <summary>
  /// CStCallbackParamBase インスタンスを表すクラス
  /// </summary>
  internal class CStCallbackParamBase : IStCallbackParamBase
  {

    #region メンバ変数

    private unsafe StApi.IStCallbackParamBase* m_pIStCallbackParamBase = null;

    #endregion


    #region プロパティ
    #endregion


    #region コンストラクタ・デストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="handle">IStCallbackParamBaseハンドル</param>
    public unsafe CStCallbackParamBase(IntPtr handle)
    {
      // Borrowed pointer to the callback parameter; this class never releases it.
      StApi.IStCallbackParamBase* pIStCallbackParamBase = (StApi.IStCallbackParamBase*) handle.ToPointer();
      m_pIStCallbackParamBase = pIStCallbackParamBase;

      // A zero handle is rejected, so no wrapper is returned for a null pointer.
      if (pIStCallbackParamBase == null)
      {
        throw new InvalidCastException(
                  "The given handle is not a valid IStCallbackParamBase object" );
      }
    }

    #endregion

  }
}
