/*
 * Wraps a native signal-to-noise measurement filter made by the filter factory. FrameCount,
 * ROIMode and the offset and size properties are forwarded to it. RetrieveIStSNMeasurementResult
 * then waits for a result and wraps it. CheckStatus guards every member by testing the typed
 * pointer, which finalize clears together with the owning pointer, so any use after disposal
 * throws InvalidOperationException.
 */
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
      // Typed view of the owner above. CheckStatus tests this one, so it has to be cleared
      // whenever the owner is released.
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
      // Clearing this makes CheckStatus reject every later call.
      m_pIStSNMeasurementFilter = null;
    }

    /// <summary>
    /// Drops the images gathered so far and the results not yet retrieved.
    /// </summary>
    public unsafe void ClearGrabbedImage()
    {
      CheckStatus();
      // No try block: a GenTLException from this call is not translated.
      m_pIStSNMeasurementFilter->ClearGrabbedImage();
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Forwarded unchanged. A value the native filter refuses surfaces as a translated exception.
    /// </summary>
    public unsafe uint FrameCount
    {
      get
      {
        CheckStatus();
        uint value = m_pIStSNMeasurementFilter->GetFrameCount();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStSNMeasurementFilter->SetFrameCount(value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
      }
    }

    /// <summary>
    /// The enum crosses to native code as an int cast in both directions.
    /// </summary>
    public unsafe eStROIMode ROIMode
    {
      get
      {
        CheckStatus();
        eStROIMode value = (eStROIMode)m_pIStSNMeasurementFilter->GetROIMode();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStSNMeasurementFilter->SetROIMode((int)value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
      }
    }

    /// <summary>
    /// OffsetX, OffsetY, Width and Height are unsigned and passed through with no range check here;
    /// the native filter decides what it accepts.
    /// </summary>
    public unsafe uint OffsetX
    {
      get
      {
        CheckStatus();
        uint value = m_pIStSNMeasurementFilter->GetOffsetX();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStSNMeasurementFilter->SetOffsetX(value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
      }
    }

    public unsafe uint OffsetY
    {
      get
      {
        CheckStatus();
        uint value = m_pIStSNMeasurementFilter->GetOffsetY();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStSNMeasurementFilter->SetOffsetY(value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
      }
    }

    public unsafe uint Width
    {
      get
      {
        CheckStatus();
        uint value = m_pIStSNMeasurementFilter->GetWidth();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStSNMeasurementFilter->SetWidth(value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
      }
    }

    public unsafe uint Height
    {
      get
      {
        CheckStatus();
        uint value = m_pIStSNMeasurementFilter->GetHeight();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStSNMeasurementFilter->SetHeight(value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
      }
    }

    /// <summary>
    /// Waits up to timeout ms for the measurement of FrameCount images; then throws a
    /// TimeoutException or returns null, as timeoutHandling says.
    /// </summary>
    public unsafe IStSNMeasurementResult RetrieveIStSNMeasurementResult(uint timeout, eStTimeoutHandling timeoutHandling)
    {
      CheckStatus();
      try
      {
        // The managed timeout handling value is cast to the native enum.
        StApi.IStSNMeasurementResult* pResult = m_pIStSNMeasurementFilter->RetrieveIStSNMeasurementResult(timeout, (StApi.EStTimeoutHandling_t)timeoutHandling);
        // A null native result becomes null here. Passing it to the wrapper constructor would
        // throw InvalidCastException instead.
        IStSNMeasurementResult result = pResult == null ? null : new CStSNMeasurementResult((IntPtr)pResult);
        GC.KeepAlive(this);
        return result;
      }
      catch (StApi.GenTLException e)
      {
        throw Module1.ToManagedException(e);
      }
    }



    /// <summary>
    /// Check if this instance has been disposed.
    /// </summary>
    unsafe private void CheckStatus()
    {
      // Tests the typed pointer, which finalize clears along with the owner.
      if (m_pIStSNMeasurementFilter == null) throw new InvalidOperationException("CStSNMeasurementFilter has been disposed");
    }

    /// <summary>
    /// Either path runs finalize, which does nothing when run a second time.
    /// </summary>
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
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    #endregion

  }
}
