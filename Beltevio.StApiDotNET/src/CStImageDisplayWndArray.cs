/*
 * Keeps image display windows in a list and disposes every one still held when the array is torn
 * down. finalize drains the list from index 0 and disposes each non-null window. The indexer
 * checks the index against the count and reads without removing. Both enumerators come straight
 * from the list, so changing the array while enumerating throws, as List<T> does.
 */
using System;
using System.Collections;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStImageDisplayWndArray クラス
  /// </summary>
  public partial class CStImageDisplayWndArray : System.Collections.Generic.IEnumerable<CStImageDisplayWnd>, IDisposable
  {

    #region メンバ変数

    /// <summary>
    /// Object allocated by this instance and stored in this instance.
    /// </summary>
    System.Collections.Generic.List<CStImageDisplayWnd> m_List;
    #endregion
    #region 手動挿入
    #endregion
    #region コンストラクタ・デストラクタ

    /// <summary>
    /// CStWndオブジェクトの破棄
    /// </summary>
    private void finalize()
    {

      // Skips the do-while on an empty list, where taking index 0 would fail.
      if (0 != GetSize())
      {
        do
        {
          // Removing at 0 shrinks the list on each pass, so the loop ends once the list is empty.
          CStImageDisplayWnd wind = Deregister(0);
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
      return (UInt32)count;
    }

    /// <summary>
    /// CStWnd参照Indexerプロパティ
    /// </summary>
    /// <param name="index">参照するインデックス</param>
    public CStImageDisplayWnd this[UInt32 index]
    {
      get
      {
        // One unsigned comparison rejects every index at or past the end. With 3 windows, index 3
        // or 4000000000 throws.
        if ((UInt32)m_List.Count <= index)
        {
          throw new IndexOutOfRangeException();
        }

        // The window stays registered: the caller gets a reference, and the array still disposes
        // it at teardown.
        CStImageDisplayWnd wind = m_List[(int)index];
        GC.KeepAlive(this);
        return wind;
      }
    }

    /// <summary>
    /// IEnumerator&lt;CStImageDisplayWnd&gt;を取得
    /// </summary>
    public System.Collections.Generic.IEnumerator<CStImageDisplayWnd> GetEnumerator()
    {
      System.Collections.Generic.IEnumerator<CStImageDisplayWnd> retVar =
        m_List.GetEnumerator();
      GC.KeepAlive(this);
      return retVar;
    }

    /// <summary>
    /// IEnumeratorを取得
    /// </summary>
    protected virtual IEnumerator GetEnumeratorImpl()
    {
      // Overriding this changes only non-generic enumeration; the generic GetEnumerator above
      // reads the list directly.
      IEnumerator retVar = m_List.GetEnumerator();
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
