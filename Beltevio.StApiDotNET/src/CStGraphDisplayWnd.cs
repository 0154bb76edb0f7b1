/*
 * Creates and owns a native graph display window together with the native allocator it is built
 * on, which wraps a managed specific-type allocator. Construction chains allocator creation into
 * window creation. Teardown first deregisters callback methods, then releases the window and
 * destroys the allocator, each only if it is still present.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStGraphDisplayWnd インスタンスを表すクラス
  /// </summary>
  public partial class CStGraphDisplayWnd : CStWnd, IStGraphDisplayWnd, IDisposable
  {

    #region メンバ変数

    private unsafe StApi.IStWndReleasable* m_pIStWndReleasable = null;
    /// <summary>
    /// Owned allocator; it is destroyed only after the window has been released.
    /// </summary>
    private unsafe CStAllocatorSpecificTypeNative* m_pCStAllocatorSpecificTypeNative = null;

    #endregion


    #region プロパティ

    #endregion


    #region コンストラクタ

    /// <summary>
    /// コンストラクタ (新しいウィンドウを作成)
    /// </summary>
    public unsafe CStGraphDisplayWnd()
      : this(Module1.CreateSpecificTypeAllocatorNative(new CStSpecificTypeAllocatorManaged()))
    {
    }

    /// <summary>
    /// The allocator has to exist before CreateWndWithSpecificAllocator builds the window on it.
    /// </summary>
    private unsafe CStGraphDisplayWnd(CStAllocatorSpecificTypeNative* pAllocator)
      : this(pAllocator, Module1.CreateWndWithSpecificAllocator((StApi.IStSpecificTypeAllocator*)pAllocator))
    {
    }

    /// <summary>
    /// 作成したネイティブウィンドウとそのアロケータを保持する
    /// </summary>
    private unsafe CStGraphDisplayWnd(CStAllocatorSpecificTypeNative* pAllocator, StApi.IStWndReleasable* pIStWndReleasable)
      : base((IntPtr)pIStWndReleasable)
    {
      m_pCStAllocatorSpecificTypeNative = pAllocator;
      m_pIStWndReleasable = pIStWndReleasable;
      // Typed view of the same native window. It is cleared on release but never released itself.
      m_pIStGraphDisplayWnd = (StApi.IStGraphDisplayWnd*)pIStWndReleasable;
    }

    #endregion


    #region メソッド

    /// <summary>
    /// デストラクタ処理
    /// </summary>
    private void allDispose()
    {
      // Callbacks are removed while the native window still exists, before release.
      DeregisterCallbackMethods();
      finalize();
    }

    /// <summary>
    /// ネイティブウィンドウの解放 (2 回呼んでもよい)
    /// </summary>
    private unsafe void ReleaseUnmanagedMemory()
    {
      if (m_pIStWndReleasable != null)
      {
        m_pIStWndReleasable->Release();
        // Nulling inside the if makes a second call skip the Release.
        m_pIStWndReleasable = null;
      }
      m_pIStGraphDisplayWnd = null;
      if (m_pCStAllocatorSpecificTypeNative != null)
      {
        Module1.DestroySpecificTypeAllocatorNative(m_pCStAllocatorSpecificTypeNative);
        // Cleared as well, so a repeated release does not destroy the allocator twice.
        m_pCStAllocatorSpecificTypeNative = null;
      }
      // Keeps the wrapper reachable until both native objects are gone.
      GC.KeepAlive(this);
    }

    private void finalize() => ReleaseUnmanagedMemory();

    /// <summary>
    /// GetIStImage
    /// </summary>
    /// <param name="imageBuffer">IStImageBufferインタフェースオブジェクト参照</param>
    /// <exception cref="InvalidOperationException">失敗 表示されているイメージがない</exception>
    public void GetIStImage(IStImageBuffer imageBuffer)
    {
      // Shorthand for the three-argument overload with both extra arguments set to 0.
      GetIStImage(imageBuffer, 0, 0);
    }

    #endregion

    #region IDisposable

    /// <summary>
    /// CStGraphDisplayWnd デストラクタ
    /// </summary>
    public void Dispose()
    {
      Dispose( true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    #endregion

  }
}
