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

    public unsafe bool ReverseX
    {
      get
      {
        CheckStatus();
        bool value = m_pIStReverseConverter->GetReverseX();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        m_pIStReverseConverter->SetReverseX(value);
        GC.KeepAlive(this);
      }
    }

    public unsafe bool ReverseY
    {
      get
      {
        CheckStatus();
        bool value = m_pIStReverseConverter->GetReverseY();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        m_pIStReverseConverter->SetReverseY(value);
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// A quarter turn swaps the width and height of the converted image.
    /// </summary>
    public unsafe eStRotationMode RotationMode
    {
      get
      {
        CheckStatus();
        eStRotationMode value = (eStRotationMode)m_pIStReverseConverter->GetRotationMode();
        GC.KeepAlive(this);
        return value;
      }
      set
      {
        CheckStatus();
        try
        {
          m_pIStReverseConverter->SetRotationMode((int)value);
          GC.KeepAlive(this);
        }
        catch (StApi.GenTLException e)
        {
          throw Module1.ToManagedException(e);
        }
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
