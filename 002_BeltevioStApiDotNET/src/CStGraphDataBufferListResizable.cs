using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStGraphDataBufferListResizable インスタンスを表すクラス
  /// </summary>
  public partial class CStGraphDataBufferListResizable : CStGraphDataBufferList, IStGraphDataBufferListResizable, IDisposable
  {

    #region メンバ変数

    private unsafe StApi.IStGraphDataBufferListResizableReleasable* m_pIStGraphDataBufferListResizable = null;
    private unsafe CStAllocatorSpecificTypeNative* m_pCStAllocatorSpecificTypeNative = null;

    #endregion


    #region プロパティ

    #endregion


    #region コンストラクタ・デストラクタ

    #endregion


    #region メソッド

    /// <summary>
    /// デストラクタ処理
    /// </summary>
    private void allDispose()
    {
      // Disposal runs finalize alone; the allocator pointer is also a native resource.
      finalize();
    }

    unsafe private void CheckStatus()
    {
      // Checks only the list pointer, so a disposed object throws before any native call is made.
      if (m_pIStGraphDataBufferListResizable == null) throw new InvalidOperationException("CStGraphDataBufferListResizable has been disposed");
    }



    [HandleProcessCorruptedStateExceptions()]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

    #endregion

    #region IDisposable

    public void Dispose()
    {
      // Explicit disposal and finalization both go through finalize.
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize( this );
      // Keeps this wrapper alive until finalization has been suppressed.
      GC.KeepAlive( this );
    }

    #endregion

  }
}
