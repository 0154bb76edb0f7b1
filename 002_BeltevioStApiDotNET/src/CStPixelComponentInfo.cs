using System;

namespace Beltevio.StApiDotNET
{

  /// <summary>
  /// CStPixelComponentInfo インスタンスを表すクラス
  /// </summary>
  internal class CStPixelComponentInfo : IStPixelComponentInfo
  {

    #region メンバ変数

    private unsafe StApi.IStPixelComponentInfo* m_pIStPixelComponentInfo = null;

    #endregion


    #region プロパティ
    #endregion


    #region コンストラクタ・デストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="handle">IStPixelComponentInfoハンドル</param>
    public unsafe CStPixelComponentInfo(IntPtr handle)
    {
      // Borrowed pointer; this class never releases it.
      StApi.IStPixelComponentInfo* pIStPixelComponentInfo = (StApi.IStPixelComponentInfo*) handle.ToPointer();
      m_pIStPixelComponentInfo = pIStPixelComponentInfo;

      // A zero handle is rejected, so no wrapper is returned for a null pointer.
      if (pIStPixelComponentInfo == null)
      {
        throw new InvalidCastException(
                  "The given handle is not a valid IStPixelComponentInfo object" );
      }
    }
    #endregion


    #region メソッド
    #endregion

  }
}
