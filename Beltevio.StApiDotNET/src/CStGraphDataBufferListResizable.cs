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

    /// <summary>
    /// Creates an empty native graph data buffer list with a native allocator of its own.
    /// </summary>
    public unsafe CStGraphDataBufferListResizable() : this(Module1.CreateSpecificTypeAllocatorNative(new CStSpecificTypeAllocatorManaged()))
    {
    }

    private unsafe CStGraphDataBufferListResizable(CStAllocatorSpecificTypeNative* pAllocator)
      : this(pAllocator, Module1.CreateGraphDataBufferList((StApi.IStSpecificTypeAllocator*)pAllocator))
    {
    }

    /// <summary>
    /// Keeps the allocator and the releasable view of the new native list.
    /// </summary>
    private unsafe CStGraphDataBufferListResizable(CStAllocatorSpecificTypeNative* pAllocator, StApi.IStGraphDataBufferListResizableReleasable* pIStGraphDataBufferListResizable) : base((IntPtr)pIStGraphDataBufferListResizable)
    {
      m_pCStAllocatorSpecificTypeNative = pAllocator;
      m_pIStGraphDataBufferListResizable = pIStGraphDataBufferListResizable;
    }

    /// <summary>
    /// Releases the native object, then its allocator, once; a second call finds the pointers
    /// null and does nothing.
    /// </summary>
    private unsafe void ReleaseUnmanagedMemory()
    {
      if (m_pIStGraphDataBufferListResizable != null)
      {
        m_pIStGraphDataBufferListResizable->Release();
      }
      m_pIStGraphDataBufferListResizable = null;
      if (m_pCStAllocatorSpecificTypeNative != null)
      {
        Module1.DestroySpecificTypeAllocatorNative(m_pCStAllocatorSpecificTypeNative);
      }
      m_pCStAllocatorSpecificTypeNative = null;
    }

    private void finalize() => ReleaseUnmanagedMemory();

    public unsafe bool IsLoadSupported(eStGraphDataFileFormat graphDataFileFormat)
    {
      CheckStatus();
      bool supported = m_pIStGraphDataBufferListResizable->IsLoadSupported((int)graphDataFileFormat);
      GC.KeepAlive(this);
      return supported;
    }

    /// <summary>
    /// Replaces the list's graphs with those of a file saved as CSV or in the raw format.
    /// </summary>
    public unsafe void Load(string fileName)
    {
      CheckStatus();
      try
      {
        m_pIStGraphDataBufferListResizable->Load(fileName);
        GC.KeepAlive(this);
      }
      catch (StApi.GenTLException e)
      {
        throw Module1.ToManagedException(e);
      }
    }

    /// <summary>
    /// Makes the list hold componentCount buffers: the first ones stay, new ones are empty.
    /// </summary>
    public unsafe void CreateBufferList(uint componentCount)
    {
      CheckStatus();
      m_pIStGraphDataBufferListResizable->CreateBufferList(componentCount);
      GC.KeepAlive(this);
    }

    public unsafe void CopyGraphDataBufferList(IStGraphDataBufferList graphDataBufferList)
    {
      CheckStatus();
      try
      {
        m_pIStGraphDataBufferListResizable->CopyGraphDataBufferList(Module1.ToNativeGraphDataBufferList(graphDataBufferList.Handle));
        GC.KeepAlive(this);
      }
      catch (StApi.GenTLException e)
      {
        throw Module1.ToManagedException(e);
      }
    }

    public unsafe IStGraphDataBufferResizable GetIStGraphDataBufferResizable(uint index)
    {
      CheckStatus();
      try
      {
        IStGraphDataBufferResizable buffer = new CStGraphDataBufferResizableInside((IntPtr)m_pIStGraphDataBufferListResizable->GetIStGraphDataBufferResizable(index));
        GC.KeepAlive(this);
        return buffer;
      }
      catch (StApi.GenTLException e)
      {
        throw Module1.ToManagedException(e);
      }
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
