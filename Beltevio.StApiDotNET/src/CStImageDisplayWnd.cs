/*
 * Creates and owns a native image display window and the native allocator that wraps a managed
 * one. It uses the general CStAllocatorNative rather than a specific-type allocator. Teardown
 * deregisters callbacks, then releases the window and destroys the allocator. CheckStatus relies
 * on the typed pointer turning null to detect use after disposal.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStImageDisplayWnd インスタンスを表すクラス
  /// </summary>
  public partial class CStImageDisplayWnd : CStWnd, IStImageDisplayWnd, IDisposable
  {

    #region メンバ変数

    private unsafe StApi.IStWndReleasable* m_pIStWndReleasable = null;
    /// <summary>
    /// Typed view of the owned window; only m_pIStWndReleasable is released.
    /// </summary>
    private unsafe StApi.IStImageDisplayWnd* m_pIStImageDisplayWnd = null;

    #endregion


    #region プロパティ

    #endregion


    #region コンストラクタ

    /// <summary>
    /// コンストラクタ (新しいウィンドウを作成)
    /// </summary>
    public unsafe CStImageDisplayWnd()
      : this(Module1.CreateAllocatorNative(new CStAllocatorManaged()))
    {
    }

    /// <summary>
    /// The allocator must exist before CreateWndWithAllocator builds the window on it.
    /// </summary>
    private unsafe CStImageDisplayWnd(CStAllocatorNative* pAllocator)
      : this(pAllocator, Module1.CreateWndWithAllocator((StApi.IStAllocator*)pAllocator))
    {
    }

    /// <summary>
    /// 作成したネイティブウィンドウとそのアロケータを保持する
    /// </summary>
    private unsafe CStImageDisplayWnd(CStAllocatorNative* pAllocator, StApi.IStWndReleasable* pIStWndReleasable)
      : base((IntPtr)pIStWndReleasable)
    {
      m_pCStAllocatorNative = pAllocator;
      m_pIStWndReleasable = pIStWndReleasable;
      m_pIStImageDisplayWnd = (StApi.IStImageDisplayWnd*)pIStWndReleasable;
    }

    #endregion


    #region メソッド

    /// <summary>
    /// デストラクタ処理
    /// </summary>
    private void allDispose()
    {
      // Callbacks come off before the native window is released.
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
        m_pIStWndReleasable = null;
      }
      m_pIStImageDisplayWnd = null;
      if (m_pCStAllocatorNative != null)
      {
        // Destroyed only after the window release above, and then nulled so a repeat call skips
        // it.
        Module1.DestroyAllocatorNative(m_pCStAllocatorNative);
        m_pCStAllocatorNative = null;
      }
      GC.KeepAlive(this);
    }

    private void finalize() => ReleaseUnmanagedMemory();

    /// <summary>
    /// m_pIStImageDisplayWnd の状態確認
    /// </summary>
    unsafe private void CheckStatus()
    {
      // The typed pointer is nulled during release, so any call after disposal throws here instead
      // of reaching the released window.
      if (m_pIStImageDisplayWnd == null) throw new InvalidOperationException("CStImageDisplayWnd has been disposed");
    }
    #endregion
    #region IDisposable

    #endregion
  }
}
