/*
 * Wraps a native noise reduction filter created through the filter factory, with no custom
 * allocator. The constructor keeps the owning releasable pointer and a typed view of the same
 * object. The two properties use the typed view after CheckStatus and keep the wrapper alive
 * across each native call. Disposal by either path releases the owner and clears both pointers,
 * and repeating it does nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStNoiseReductionFilter インスタンスを表すクラス
  /// </summary>
  public partial class CStNoiseReductionFilter : CStFilter, IStNoiseReductionFilter, IDisposable
  {

    #region メンバ変数

    /// <summary>
    /// Pointer to the IStFilterReleasable interface.
    /// </summary>
    private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable = null;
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
    /// Creates the native noise reduction filter.
    /// </summary>
    public unsafe CStNoiseReductionFilter() : this(Module1.CreateFilter((StApi.EStFilterType_t)eStFilterType.NoiseReduction))
    {
    }

    /// <summary>
    /// Keeps the releasable view of the new native object and its typed view.
    /// </summary>
    private unsafe CStNoiseReductionFilter(StApi.IStFilterReleasable* pIStFilterReleasable) : base((System.IntPtr)pIStFilterReleasable)
    {
      m_pIStFilterReleasable = pIStFilterReleasable;
      // A cast, not a new reference: it is valid only while the releasable pointer has not been
      // released.
      m_pIStNoiseReductionFilter = (StApi.IStNoiseReductionFilter*)pIStFilterReleasable;
    }

    /// <summary>
    /// Releases the native object once; a second call finds the pointers null and does nothing.
    /// </summary>
    private unsafe void finalize()
    {
      if (m_pIStFilterReleasable != null)
      {
        // The null test lets a later call, such as a second Dispose, skip Release.
        m_pIStFilterReleasable->Release();
      }
      m_pIStFilterReleasable = null;
      m_pIStNoiseReductionFilter = null;
    }

    /// <summary>
    /// Only the setters translate GenTLException; the getters have no catch.
    /// </summary>
    public unsafe eStNoiseReductionMode NoiseReductionMode
    {
      get
      {
        CheckStatus();
        eStNoiseReductionMode value = (eStNoiseReductionMode)m_pIStNoiseReductionFilter->GetNoiseReductionMode();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStNoiseReductionFilter->SetNoiseReductionMode((int)value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
      }
    }

    /// <summary>
    /// On set, a rejection from the native filter arrives as the exception that ToManagedException
    /// builds.
    /// </summary>
    public unsafe bool CalibrationEnable
    {
      get
      {
        CheckStatus();
        bool value = m_pIStNoiseReductionFilter->GetCalibrationEnable();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStNoiseReductionFilter->SetCalibrationEnable(value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
      }
    }

    /// <summary>
    /// The disposing flag changes nothing here: both paths release the same native filter once.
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

    /// <summary>
    /// Suppressing finalization after the release keeps the finalizer from running it again.
    /// </summary>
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
