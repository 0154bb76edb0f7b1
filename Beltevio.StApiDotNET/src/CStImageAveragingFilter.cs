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

    /// <summary>
    /// Writes the mean of the images filtered so far into the buffer, at eachComponentBitsCount
    /// bits per component (0: the images' own).
    /// </summary>
    public unsafe void GetAveragedImage(IStImageBuffer imageBuffer, uint eachComponentBitsCount)
    {
      CheckStatus();
      try
      {
        m_pIStImageAveragingFilter->GetAveragedImage(Module1.ToNativeImageBuffer(imageBuffer.Handle), eachComponentBitsCount);
        GC.KeepAlive(this);
      }
      catch (StApi.GenTLException e)
      {
        throw Module1.ToManagedException(e);
      }
    }

    public unsafe void ClearImageData()
    {
      CheckStatus();
      m_pIStImageAveragingFilter->ClearImageData();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// How many images the average holds.
    /// </summary>
    public unsafe uint FrameCount
    {
      get
      {
        CheckStatus();
        uint count = m_pIStImageAveragingFilter->GetFrameCount();
        GC.KeepAlive(this);
        return count;
      }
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
