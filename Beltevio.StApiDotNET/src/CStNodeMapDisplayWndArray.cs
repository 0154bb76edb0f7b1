/*
 * Collects node map display windows and disposes any that are still registered at teardown.
 * Register appends a window and returns the new size. Deregister removes one by index and hands it
 * back; the array then no longer disposes it, so the caller takes it over. Dispose(bool) runs
 * finalize on either path, and finalize drains the list through Deregister(0), disposing each
 * non-null window.
 */
using System;
using System.Collections;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStNodeMapDisplayWndArray クラス
  /// </summary>
  public partial class CStNodeMapDisplayWndArray : System.Collections.Generic.IEnumerable<CStNodeMapDisplayWnd>, IDisposable
  {

    #region メンバ変数

    /// <summary>
    /// Object allocated by this instance and stored in this instance.
    /// </summary>
    System.Collections.Generic.List<CStNodeMapDisplayWnd> m_List;

    #endregion

    #region 手動挿入
    #endregion

    #region コンストラクタ・デストラクタ

    /// <summary>
    /// CStWnd管理クラスのコンストラクタ
    /// </summary>
    /// <remarks>
    /// アプリケーション初期化ルーチンで実施する
    /// </remarks>
    public CStNodeMapDisplayWndArray()
    {
      // Starts empty, so disposing a fresh array does nothing.
      m_List = new System.Collections.Generic.List<CStNodeMapDisplayWnd>();
    }



    /// <summary>
    /// Both branches call finalize, so windows are disposed whether teardown comes from Dispose or
    /// from finalization.
    /// </summary>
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
    /// CStWndオブジェクトの破棄
    /// </summary>
    private void finalize()
    {

      // Checked first because Deregister(0) throws IndexOutOfRangeException on an empty list.
      if (0 != GetSize())
      {
        do
        {
          // Each pass removes the front entry. A null entry is dropped without a Dispose call.
          CStNodeMapDisplayWnd wind = Deregister(0);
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
    /// CStWndオブジェクトの登録
    /// </summary>
    /// <param name="item">登録するCStWndオブジェクト</param>
    /// <returns>登録後の配列サイズ</returns>
    public UInt32 Register(CStNodeMapDisplayWnd item)
    {

      // List.Add accepts null and repeats. A window added twice is passed to Dispose twice during
      // finalize.
      m_List.Add(item);
      int size = m_List.Count;
      GC.KeepAlive(this);
      // The count after adding. It is 1 for the first window, which is one past that window's
      // index.
      return (UInt32)size;
    }

    /// <summary>
    /// CStWndオブジェクトの取りはずし
    /// </summary>
    /// <param name="index">外すインデックス</param>
    /// <returns>取りはずしたオブジェクト</returns>
    public CStNodeMapDisplayWnd Deregister(UInt32 index)
    {

      // One unsigned test rejects every index at or past the end, including any index on an empty
      // list.
      if ((UInt32)m_List.Count <= index)
      {
        throw new IndexOutOfRangeException();
      }

      CStNodeMapDisplayWnd wnd = m_List[(int)index];
      // Later entries shift down by one, so their indexes change after each removal.
      m_List.RemoveAt((int)index);
      GC.KeepAlive(this);
      return wnd;
    }

    /// <summary>
    /// IEnumerator&lt;CStNodeMapDisplayWnd&gt;を取得
    /// </summary>
    public System.Collections.Generic.IEnumerator<CStNodeMapDisplayWnd> GetEnumerator()
    {
      System.Collections.Generic.IEnumerator<CStNodeMapDisplayWnd> retVar =
        m_List.GetEnumerator();
      GC.KeepAlive(this);
      return retVar;
    }

    /// <summary>
    /// IEnumeratorを取得
    /// </summary>
    protected virtual IEnumerator GetEnumeratorImpl()
    {
      // Kept separate from GetEnumerator so a subclass can change non-generic enumeration alone.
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
