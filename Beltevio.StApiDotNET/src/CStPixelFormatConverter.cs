using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStPixelFormatConverter インスタンスを表すクラス
  /// </summary>
  public partial class CStPixelFormatConverter : CStConverter, IStPixelFormatConverter, IDisposable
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
    /// Creates the native pixel format converter.
    /// </summary>
    public unsafe CStPixelFormatConverter() : this(Module1.CreateConverter((StApi.EStConverterType_t)eStConverterType.PixelFormat))
    {
    }

    /// <summary>
    /// Keeps the releasable view of the new native object and its typed view.
    /// </summary>
    private unsafe CStPixelFormatConverter(StApi.IStConverterReleasable* pIStConverterReleasable) : base((IntPtr)pIStConverterReleasable)
    {
      m_pIStConverterReleasable = pIStConverterReleasable;
      m_pIStPixelFormatConverter = (StApi.IStPixelFormatConverter*)pIStConverterReleasable;
    }

    /// <summary>
    /// Releases the native object once; a second call finds the pointers null and does nothing.
    /// </summary>
    private unsafe void finalize()
    {
      if (m_pIStConverterReleasable != null)
      {
        m_pIStConverterReleasable->Release();
      }
      m_pIStConverterReleasable = null;
      m_pIStPixelFormatConverter = null;
    }

    /// <summary>
    /// The converter's members over the same native converter, once it is known not to be disposed.
    /// </summary>
    private unsafe CStPixelFormatConverterInside Inside
    {
      get
      {
        CheckStatus();
        return new CStPixelFormatConverterInside((IntPtr)m_pIStPixelFormatConverter);
      }
    }

    public eStPixelFormatNamingConvention DestinationPixelFormat
    {
      get { return Inside.DestinationPixelFormat; }
      set { Inside.DestinationPixelFormat = value; }
    }

    public bool ReverseY
    {
      get { return Inside.ReverseY; }
      set { Inside.ReverseY = value; }
    }

    public eStBayerInterpolationMethod BayerInterpolationMethod
    {
      get { return Inside.BayerInterpolationMethod; }
      set { Inside.BayerInterpolationMethod = value; }
    }

    public double GammaValue
    {
      get { return Inside.GammaValue; }
      set { Inside.GammaValue = value; }
    }

    public bool DestinationPixelFormatNodeLock
    {
      get { return Inside.DestinationPixelFormatNodeLock; }
      set { Inside.DestinationPixelFormatNodeLock = value; }
    }

    /// <summary>
    /// The finalizer path uses a separate cleanup routine from explicit disposal.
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
      // Explicit disposal and finalization both release the converter through finalize.
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize(this);
      // Keeps this wrapper alive until SuppressFinalize has finished.
      GC.KeepAlive(this);
    }

    #endregion

  }
}
