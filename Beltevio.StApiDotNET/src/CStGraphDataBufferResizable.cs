using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStGraphDataBufferResizable インスタンスを表すクラス
  /// </summary>
  public partial class CStGraphDataBufferResizable : CStGraphDataBuffer, IStGraphDataBufferResizable, IDisposable
  {

    #region メンバ変数

    /// <summary>
    /// Holds the releasable interface, so this subclass owns its native buffer unlike the base
    /// class.
    /// </summary>
    private unsafe StApi.IStGraphDataBufferResizableReleasable* m_pIStGraphDataBufferResizable = null;

    #endregion


    #region フィールド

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
      // Disposal runs finalize alone; the other resource-owning classes use this same path with no
      // extra steps.
      finalize();
    }

    /// <summary>
    /// Takes over a native resizable graph data buffer; Dispose releases it.
    /// </summary>
    internal unsafe CStGraphDataBufferResizable(StApi.IStGraphDataBufferResizableReleasable* pIStGraphDataBufferResizable) : base((IntPtr)pIStGraphDataBufferResizable)
    {
      m_pIStGraphDataBufferResizable = pIStGraphDataBufferResizable;
    }

    /// <summary>
    /// Releases the native object once; a second call finds the pointers null and does nothing.
    /// </summary>
    private unsafe void finalize()
    {
      if (m_pIStGraphDataBufferResizable != null)
      {
        m_pIStGraphDataBufferResizable->Release();
      }
      m_pIStGraphDataBufferResizable = null;
    }

    /// <summary>
    /// The borrowing twin that holds the members' one body.
    /// </summary>
    private unsafe CStGraphDataBufferResizableInside Inside
    {
      get
      {
        CheckStatus();
        return new CStGraphDataBufferResizableInside((IntPtr)m_pIStGraphDataBufferResizable);
      }
    }

    public void CopyGraphData(IStGraphDataBuffer graphDataBuffer)
    {
      Inside.CopyGraphData(graphDataBuffer);
    }

    public void Resize(eStNumberDataType numberDataType, uint dataCount)
    {
      Inside.Resize(numberDataType, dataCount);
    }

    public void SetGraphDataInfoUint32(eStGraphDataInfoUint32 graphDataInfo, uint value)
    {
      Inside.SetGraphDataInfoUint32(graphDataInfo, value);
    }

    public void SetGraphDataInfoFloat64(eStGraphDataInfoFloat64 graphDataInfoF, double value)
    {
      Inside.SetGraphDataInfoFloat64(graphDataInfoF, value);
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
    /// CStGraphDataBufferResizable デストラクタ
    /// </summary>
    public void Dispose()
    {
      // Both Dispose branches call finalize, so explicit disposal and finalization release the
      // native buffer in the same way.
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize( this );
      // Keeps this wrapper reachable until SuppressFinalize has returned, so the finalizer cannot
      // start during Dispose.
      GC.KeepAlive( this );
    }

    #endregion

  }
}
