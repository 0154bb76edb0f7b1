using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStSNMeasurementFilter インスタンスを表すクラス
  /// </summary>
  public partial class CStSNMeasurementFilter : CStFilter, IStSNMeasurementFilter, IDisposable
  {
    #region メンバ変数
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
    /// Creates the native S/N measurement filter.
    /// </summary>
    public unsafe CStSNMeasurementFilter() : this(Module1.CreateFilter((StApi.EStFilterType_t)eStFilterType.SNMeasurement))
    {
    }

    /// <summary>
    /// Keeps the releasable view of the new native object and its typed view.
    /// </summary>
    private unsafe CStSNMeasurementFilter(StApi.IStFilterReleasable* pIStFilterReleasable) : base((System.IntPtr)pIStFilterReleasable)
    {
      m_pIStFilterReleasable = pIStFilterReleasable;
      m_pIStSNMeasurementFilter = (StApi.IStSNMeasurementFilter*)pIStFilterReleasable;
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
      m_pIStSNMeasurementFilter = null;
    }

    public void ClearGrabbedImage()
    {
      throw new System.NotImplementedException("filters-2");
    }

    public uint FrameCount
    {
      get { throw new System.NotImplementedException("filters-2"); }
      set { throw new System.NotImplementedException("filters-2"); }
    }

    public eStROIMode ROIMode
    {
      get { throw new System.NotImplementedException("filters-2"); }
      set { throw new System.NotImplementedException("filters-2"); }
    }

    public uint OffsetX
    {
      get { throw new System.NotImplementedException("filters-2"); }
      set { throw new System.NotImplementedException("filters-2"); }
    }

    public uint OffsetY
    {
      get { throw new System.NotImplementedException("filters-2"); }
      set { throw new System.NotImplementedException("filters-2"); }
    }

    public uint Width
    {
      get { throw new System.NotImplementedException("filters-2"); }
      set { throw new System.NotImplementedException("filters-2"); }
    }

    public uint Height
    {
      get { throw new System.NotImplementedException("filters-2"); }
      set { throw new System.NotImplementedException("filters-2"); }
    }

    public IStSNMeasurementResult RetrieveIStSNMeasurementResult(uint timeout, eStTimeoutHandling timeoutHandling)
    {
      throw new System.NotImplementedException("filters-2");
    }



    /// <summary>
    /// Check if this instance has been disposed.
    /// </summary>
    unsafe private void CheckStatus()
    {
      // Calls on the filter throw once it has been disposed.
      if (m_pIStSNMeasurementFilter == null) throw new InvalidOperationException("CStSNMeasurementFilter has been disposed");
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
      // Both Dispose paths release the filter through finalize.
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize(this);
      // Keeps this wrapper alive until SuppressFinalize has finished.
      GC.KeepAlive(this);
    }

    #endregion

  }
}
