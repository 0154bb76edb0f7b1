/*
 * Wraps a native pixel format info pointer passed in as an IntPtr and keeps it typed for the
 * class's other members.
 */
using System;

namespace Beltevio.StApiDotNET
{

  /// <summary>
  /// CStPixelFormatInfo インスタンスを表すクラス
  /// </summary>
  internal partial class CStPixelFormatInfo : IStPixelFormatInfo
  {

    #region メンバ変数

    /// <summary>
    /// Pointer to the IStPixelFormatInfo interface.
    /// </summary>
    private unsafe StApi.IStPixelFormatInfo* m_pIStPixelFormatInfo = null;

    #endregion


    #region プロパティ
    #endregion


    #region コンストラクタ・デストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="handle">IStPixelFormatInfoハンドル</param>
    public unsafe CStPixelFormatInfo (IntPtr handle)
    {
      StApi.IStPixelFormatInfo* pIStPixelFormatInfo = (StApi.IStPixelFormatInfo*) handle.ToPointer();
      m_pIStPixelFormatInfo = pIStPixelFormatInfo;

      // Only a zero handle is refused, with InvalidCastException, and the field has already been
      // set when it throws.
      if (pIStPixelFormatInfo == null)
      {
        throw new InvalidCastException(
                  "The given handle is not a valid IStPixelFormatInfo object" );
      }
    }
    #endregion
    #region メソッド
    #endregion

  }
}
