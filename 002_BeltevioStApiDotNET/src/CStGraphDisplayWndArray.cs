using System;
using System.Collections;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStGraphDisplayWndArray クラス
  /// </summary>
  public class CStGraphDisplayWndArray : System.Collections.Generic.IEnumerable<CStGraphDisplayWnd>, IDisposable
  {

    #region メンバ変数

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
      // The collection starts empty and is always non-null.
      m_List = new System.Collections.Generic.List<CStGraphDisplayWnd>();
    }



    [HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // UnmanagedType.U1を使用（MarshalAsAttribute Class）
      if (disposing)
      {
        // IDisposable::Dispose
        finalize();
      }
      else
      {
        // Finalizer
        finalize();
      }
    }

    /// <summary>
    /// CStGraphDisplayWndArrayオブジェクトの破棄
    /// </summary>
    private void finalize()
    {

      // Always removes the item at index 0 before disposing it, so each window leaves the list
      // before it is disposed.
      if (0 != GetSize())
      {
        do
        {
          // Deregister(0) cannot throw inside this loop, because the size was checked to be
          // non-zero.
          CStGraphDisplayWnd wind = Deregister(0);
          // Register accepts null, so null entries are removed without being disposed.
          if (wind != null)
          {
            ((IDisposable)wind).Dispose();
          }
        } while (0 != GetSize());
      }
      // Keeps this array alive until the list has been emptied.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// デストラクタ処理
    /// </summary>
    private void allDispose()
    {
      // Disposal runs finalize alone.
      finalize();
    }

    #endregion

    #region メソッドインプリメンテーション

    /// <summary>
    /// CStGraphDisplayWndオブジェクトの登録
    /// </summary>
    /// <param name="item">登録するCStGraphDisplayWndオブジェクト</param>
    /// <returns>登録後の配列サイズ</returns>
    public UInt32 Register(CStGraphDisplayWnd item)
    {

      // Duplicates and null are accepted. A window registered twice is disposed twice when the
      // array is disposed.
      m_List.Add(item);
      int size = m_List.Count;
      GC.KeepAlive(this);
      // The count cannot be negative, so the cast to UInt32 cannot wrap.
      return (UInt32)size;
    }

    /// <summary>
    /// CStGraphDisplayWndオブジェクトの取りはずし
    /// </summary>
    /// <param name="index">外すインデックス</param>
    /// <returns>取りはずしたオブジェクト</returns>
    public CStGraphDisplayWnd Deregister(UInt32 index)
    {

      // Comparing as unsigned covers every out-of-range index. For example, with 3 items any index
      // of 3 or more throws.
      if ((UInt32)m_List.Count <= index)
      {
        throw new IndexOutOfRangeException();
      }

      CStGraphDisplayWnd wnd = m_List[(int)index];
      // Removing an item shifts the later items down by one index.
      m_List.RemoveAt((int)index);
      GC.KeepAlive(this);
      // Ownership passes back to the caller; the array will no longer dispose this window.
      return wnd;
    }

    /// <summary>
    /// 配列サイズを取得
    /// </summary>
    public UInt32 GetSize()
    {
      int count = m_List.Count;
      GC.KeepAlive(this);
      // Returns the list count, which is never negative.
      return (UInt32)count;
    }

    /// <summary>
    /// CStGraphDisplayWnd参照Indexerプロパティ
    /// </summary>
    /// <param name="index">参照するインデックス</param>
    public CStGraphDisplayWnd this[UInt32 index]
    {
      get
      {
        // Throws the same exception as Deregister when the index is out of range.
        if ((UInt32)m_List.Count <= index)
        {
          throw new IndexOutOfRangeException();
        }

        CStGraphDisplayWnd wind = m_List[(int)index];
        GC.KeepAlive(this);
        return wind;
      }
    }

    /// <summary>
    /// IEnumerator&lt;CStGraphDisplayWnd&gt;を取得
    /// </summary>
    public System.Collections.Generic.IEnumerator<CStGraphDisplayWnd> GetEnumerator()
    {
      // Enumerates the live list, so calling Register or Deregister during enumeration invalidates
      // the enumerator.
      System.Collections.Generic.IEnumerator<CStGraphDisplayWnd> retVar =
        m_List.GetEnumerator();
      GC.KeepAlive(this);
      return retVar;
    }

    /// <summary>
    /// IEnumeratorを取得
    /// </summary>
    protected virtual IEnumerator GetEnumeratorImpl()
    {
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
      // The non-generic enumerator goes through the overridable GetEnumeratorImpl.
      return this.GetEnumeratorImpl();
    }
    #endregion

    #region IDisposable

    public void Dispose()
    {
      // Disposing the array also disposes every window still registered in it.
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    #endregion


  }

}
