using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStImageAveragingFilter インスタンスを表すクラス
  /// </summary>
  public partial class CStImageAveragingFilter : CStFilter, IStImageAveragingFilter, IDisposable
  {

    #region メンバ変数

    private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable = null;
    /// <summary>
    /// Used for averaging; the releasable pointer beside it is what gets released.
    /// </summary>
    private unsafe StApi.IStImageAveragingFilter* m_pIStImageAveragingFilter = null;
    #endregion


    #region プロパティ

    #endregion


    #region メソッド

    /// <summary>
    /// デストラクタ処理
    /// </summary>
    private void allDispose()
    {
      // Disposal runs finalize alone.
      finalize();
    }

    /// <summary>
    /// Creates the native image averaging filter.
    /// </summary>
    public unsafe CStImageAveragingFilter() : this(Module1.CreateFilter((StApi.EStFilterType_t)eStFilterType.ImageAveraging))
    {
    }

    /// <summary>
    /// Keeps the releasable view of the new native object and its typed view.
    /// </summary>
    private unsafe CStImageAveragingFilter(StApi.IStFilterReleasable* pIStFilterReleasable) : base((System.IntPtr)pIStFilterReleasable)
    {
      m_pIStFilterReleasable = pIStFilterReleasable;
      m_pIStImageAveragingFilter = (StApi.IStImageAveragingFilter*)pIStFilterReleasable;
    }

    /// <summary>
    /// Releases the native object once; a second call finds the pointers null and does nothing.
    /// </summary>
    private unsafe void finalize()
    {
      if (m_pIStFilterReleasable != null)
      {
        m_pIStFilterReleasable->Release();
      }
      m_pIStFilterReleasable = null;
      m_pIStImageAveragingFilter = null;
    }

    public void GetAveragedImage(IStImageBuffer imageBuffer, uint eachComponentBitsCount)
    {
      throw new System.NotImplementedException("filters-2");
    }

    public void ClearImageData()
    {
      throw new System.NotImplementedException("filters-2");
    }

    public uint FrameCount
    {
      get { throw new System.NotImplementedException("filters-2"); }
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

    /// <summary>
    /// CStImageAveragingFilter デストラクタ
    /// </summary>
    public void Dispose()
    {
      // Explicit disposal and finalization both release the filter through finalize.
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize(this);
      // Keeps this wrapper alive until SuppressFinalize has finished.
      GC.KeepAlive(this);
    }

    #endregion

  }
}
