/*
 * Holds a list of graph display windows and disposes every one still held when the array is torn
 * down. finalize deregisters index 0 and disposes what comes back, over and over, until the list
 * is empty. Enumeration hands out the list's own enumerator.
 */
using System;
using System.Collections;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStGraphDisplayWndArray クラス
  /// </summary>
  public partial class CStGraphDisplayWndArray : System.Collections.Generic.IEnumerable<CStGraphDisplayWnd>, IDisposable
  {

    #region メンバ変数

    /// <summary>
    /// Windows registered with this array. Whatever is still here at teardown is disposed by the
    /// array.
    /// </summary>
    System.Collections.Generic.List<CStGraphDisplayWnd> m_List;

    #endregion

    #region 手動挿入
    #endregion

    #region コンストラクタ・デストラクタ

    /// <summary>
    /// CStGraphDisplayWnd管理クラスのコンストラクタ
    /// </summary>
    /// <remarks>
    /// アプリケーション初期化ルーチンで実施する
    /// </remarks>
    public CStGraphDisplayWndArray()
    {
      // Starts empty, so tearing down a fresh array does nothing.
      m_List = new System.Collections.Generic.List<CStGraphDisplayWnd>();
    }

    /// <summary>
    /// CStGraphDisplayWndArrayオブジェクトの破棄
    /// </summary>
    private void finalize()
    {

      // The size is checked first so the loop body never runs on an empty list.
      if (0 != GetSize())
      {
        do
        {
          // Always taking index 0 drains the list from the front. A null entry is removed without
          // a Dispose call.
          CStGraphDisplayWnd wind = Deregister(0);
          if (wind != null)
          {
            ((IDisposable)wind).Dispose();
          }
        } while (0 != GetSize());
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// デストラクタ処理
    /// </summary>
    private void allDispose()
    {
      finalize();
    }
    #endregion
    #region メソッドインプリメンテーション

    /// <summary>
    /// 配列サイズを取得
    /// </summary>
    public UInt32 GetSize()
    {
      int count = m_List.Count;
      GC.KeepAlive(this);
      // List.Count is never negative, so the cast keeps its value.
      return (UInt32)count;
    }

    /// <summary>
    /// IEnumerator&lt;CStGraphDisplayWnd&gt;を取得
    /// </summary>
    public System.Collections.Generic.IEnumerator<CStGraphDisplayWnd> GetEnumerator()
    {
      System.Collections.Generic.IEnumerator<CStGraphDisplayWnd> retVar =
        m_List.GetEnumerator();
      GC.KeepAlive(this);
      return retVar;
    }

    /// <summary>
    /// IEnumerable::GetEnumerator
    /// </summary>
    /// <remarks>
    /// 明示的インタフェース実装
    /// </remarks>
    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumeratorImpl();
    }
    #endregion

    #region IDisposable

    /// <summary>
    /// CStGraphDisplayWndArray デストラクタ
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    #endregion


  }

}
