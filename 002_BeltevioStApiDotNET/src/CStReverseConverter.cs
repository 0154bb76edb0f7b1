using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStReverseConverter インスタンスを表すクラス
  /// </summary>
  public partial class CStReverseConverter : CStConverter, IStReverseConverter, IDisposable
  {

    #region メンバ変数

    /// <summary>
    /// Pointer to the IStConverterReleasable interface.
    /// </summary>
    private unsafe StApi.IStConverterReleasable* m_pIStConverterReleasable = null;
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
    /// Creates the native reverse converter.
    /// </summary>
    public unsafe CStReverseConverter() : this(Module1.CreateConverter((StApi.EStConverterType_t)eStConverterType.Reverse))
    {
    }

    /// <summary>
    /// Keeps the releasable view of the new native object and its typed view.
    /// </summary>
    private unsafe CStReverseConverter(StApi.IStConverterReleasable* pIStConverterReleasable) : base((IntPtr)pIStConverterReleasable)
    {
      m_pIStConverterReleasable = pIStConverterReleasable;
      m_pIStReverseConverter = (StApi.IStReverseConverter*)pIStConverterReleasable;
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
      m_pIStReverseConverter = null;
    }

    public bool ReverseX
    {
      get { throw new System.NotImplementedException("convert"); }
      set { throw new System.NotImplementedException("convert"); }
    }

    public bool ReverseY
    {
      get { throw new System.NotImplementedException("convert"); }
      set { throw new System.NotImplementedException("convert"); }
    }

    public eStRotationMode RotationMode
    {
      get { throw new System.NotImplementedException("convert"); }
      set { throw new System.NotImplementedException("convert"); }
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
      // Both Dispose paths release the converter through finalize.
      Dispose(true);
      // GC.SuppressFinalize(Object)
      GC.SuppressFinalize(this);
      // Keeps this wrapper alive until SuppressFinalize has finished.
      GC.KeepAlive(this);
    }

    #endregion
  }
}
