/*
 * Wraps a native graph data filter and owns both that filter and the allocator it was built with.
 * Construction runs as a chain of three constructors. First a managed allocator is wrapped in a
 * native one. Then the native filter is created with that allocator. Last, the allocator, the
 * owning releasable pointer and a typed view of the same object are stored. Each property checks
 * that the wrapper is not disposed, calls through the typed view and keeps the wrapper alive
 * across the native call. Setters turn GenTLException into managed exceptions. Release frees the
 * filter before it destroys the allocator.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStGraphDataFilter インスタンスを表すクラス
  /// </summary>
  public partial class CStGraphDataFilter : CStFilter, IStGraphDataFilter, IDisposable
  {

    #region メンバ変数

    /// <summary>
    /// Owning pointer: Release on it frees the native filter.
    /// </summary>
    private unsafe StApi.IStFilterReleasable* m_pIStFilterReleasable = null;
    /// <summary>
    /// The same native object seen through its graph data interface. It is cleared together with
    /// the owner and is never released on its own.
    /// </summary>
    private unsafe StApi.IStGraphDataFilter* m_pIStGraphDataFilter = null;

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
      finalize();
    }

    /// <summary>
    /// Creates the native graph data filter with a native allocator of its own.
    /// </summary>
    public unsafe CStGraphDataFilter() : this(Module1.CreateSpecificTypeAllocatorNative(new CStSpecificTypeAllocatorManaged()))
    {
    }

    /// <summary>
    /// The allocator is created first so it exists when CreateFilterWithAllocator builds the filter
    /// on it.
    /// </summary>
    private unsafe CStGraphDataFilter(CStAllocatorSpecificTypeNative* pAllocator)
      : this(pAllocator, Module1.CreateFilterWithAllocator((StApi.IStSpecificTypeAllocator*)pAllocator))
    {
    }

    /// <summary>
    /// Keeps the allocator, the releasable view of the new native filter and its typed view.
    /// </summary>
    private unsafe CStGraphDataFilter(CStAllocatorSpecificTypeNative* pAllocator, StApi.IStFilterReleasable* pIStFilterReleasable) : base((IntPtr)pIStFilterReleasable)
    {
      m_pCStAllocatorSpecificTypeNative = pAllocator;
      m_pIStFilterReleasable = pIStFilterReleasable;
      // A plain pointer cast. The object returned by CreateFilterWithAllocator is used as an
      // IStGraphDataFilter without any check.
      m_pIStGraphDataFilter = (StApi.IStGraphDataFilter*)pIStFilterReleasable;
    }

    /// <summary>
    /// Releases the native object, then its allocator, once; a second call finds the pointers
    /// null and does nothing.
    /// </summary>
    private unsafe void ReleaseUnmanagedMemory()
    {
      if (m_pIStFilterReleasable != null)
      {
        // The filter is released first and its allocator destroyed after, so the allocator still
        // exists while the filter is being released.
        m_pIStFilterReleasable->Release();
      }
      m_pIStFilterReleasable = null;
      // Cleared along with the owner so it no longer points at the released object.
      m_pIStGraphDataFilter = null;
      if (m_pCStAllocatorSpecificTypeNative != null)
      {
        Module1.DestroySpecificTypeAllocatorNative(m_pCStAllocatorSpecificTypeNative);
      }
      m_pCStAllocatorSpecificTypeNative = null;
    }

    private void finalize() => ReleaseUnmanagedMemory();

    /// <summary>
    /// The ROI mode travels to and from native code as an int cast.
    /// </summary>
    public unsafe eStROIMode ROIMode
    {
      get
      {
        CheckStatus();
        eStROIMode value = (eStROIMode)m_pIStGraphDataFilter->GetROIMode();
        // Holds the wrapper until the native call returns, so the collector cannot finalize it in
        // the middle of the call.
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        // Only setters catch exceptions: a value the native filter rejects arrives as a
        // GenTLException and is rethrown as a managed exception.
        try
        {
          m_pIStGraphDataFilter->SetROIMode((int)value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
      }
    }

    /// <summary>
    /// OffsetX, OffsetY, Width and Height are unsigned and forwarded unchanged. The native filter
    /// decides which values it accepts and throws otherwise.
    /// </summary>
    public unsafe uint OffsetX
    {
      get
      {
        CheckStatus();
        uint value = m_pIStGraphDataFilter->GetOffsetX();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStGraphDataFilter->SetOffsetX(value);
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
        uint value = m_pIStGraphDataFilter->GetOffsetY();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStGraphDataFilter->SetOffsetY(value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
      }
    }

    /// <summary>
    /// No range check is made here; the value goes straight to the native setter.
    /// </summary>
    public unsafe uint Width
    {
      get
      {
        CheckStatus();
        uint value = m_pIStGraphDataFilter->GetWidth();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStGraphDataFilter->SetWidth(value);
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
        uint value = m_pIStGraphDataFilter->GetHeight();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStGraphDataFilter->SetHeight(value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
      }
    }

    /// <summary>
    /// Selects the kind of graph the filter produces. Like ROIMode, it crosses to native code as an
    /// int.
    /// </summary>
    public unsafe eStGraphDataType GraphDataType
    {
      get
      {
        CheckStatus();
        eStGraphDataType value = (eStGraphDataType)m_pIStGraphDataFilter->GetGraphDataType();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStGraphDataFilter->SetGraphDataType((int)value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
      }
    }

    /// <summary>
    /// The graphs of the image filtered last, one buffer a pixel component; the list belongs to
    /// the filter.
    /// </summary>
    public unsafe IStGraphDataBufferList GetIStGraphDataBufferList()
    {
      CheckStatus();
      // Each call makes a new wrapper over the pointer the filter returns. That wrapper only
      // borrows the native list, so it is usable only while this filter is alive.
      IStGraphDataBufferList list = new CStGraphDataBufferList((IntPtr)m_pIStGraphDataFilter->GetIStGraphDataBufferList());
      GC.KeepAlive(this);
      return list;
    }

    #endregion

    #region IDisposable

    /// <summary>
    /// CStGraphDataFilter デストラクタ
    /// </summary>
    public void Dispose()
    {
      // Finalization is suppressed next because the native objects have already been released.
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize( this );
      GC.KeepAlive( this );
    }

    #endregion

  }
}
