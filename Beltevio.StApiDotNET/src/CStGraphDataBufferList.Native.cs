/*
 * Wraps a native graph data buffer list pointer handed in as an IntPtr. The constructor stores the
 * pointer and refuses a zero handle. Handle gives the raw pointer back so it can be passed to
 * other native calls.
 */
using System;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStGraphDataBufferList インスタンスを表すクラス
  /// </summary>
  public partial class CStGraphDataBufferList : IStGraphDataBufferList
  {
    #region メンバ変数

    #endregion


    #region プロパティ
    /// <summary>
    /// アドレス取得 (IStGraphDataBufferListのハンドル)
    /// </summary>
    public unsafe IntPtr Handle
    {
      get
      {
        IntPtr result;
        result = new IntPtr( m_pIStGraphDataBufferList );
        // Keeps the wrapper reachable until the pointer value has been copied out.
        GC.KeepAlive( this );
        return result;
      }
    }
    #endregion

    #region コンストラクタ・デストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="handle">IStGraphDataBufferListハンドル</param>
    public unsafe CStGraphDataBufferList(IntPtr handle)
    {
      StApi.IStGraphDataBufferList* pIStGraphDataBufferList = (StApi.IStGraphDataBufferList*) handle.ToPointer();
      m_pIStGraphDataBufferList = pIStGraphDataBufferList;

      // Only a zero handle is refused, with InvalidCastException. Nothing tests whether a non-zero
      // pointer really is a list.
      if (pIStGraphDataBufferList == null)
      {
        throw new InvalidCastException(
                  "The given handle is not a valid IStGraphDataBufferList object" );
      }
    }

    #endregion

  }
}
