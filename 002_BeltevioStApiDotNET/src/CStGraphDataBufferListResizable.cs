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
    /// <summary>
    /// Native allocator owned alongside the list; it has to remain valid while the list can
    /// allocate through it.
    /// </summary>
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

    #endregion

    #region IDisposable

    /// <summary>
    /// CStGraphDataBufferListResizable デストラクタ
    /// </summary>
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
