/*
 * Reads per-component pixel values from a native object that it neither creates nor releases. The
 * constructor refuses a zero handle. The indexed readers return a component's value as an integer
 * or a double, or return its kind, and turn GenTL failures into managed exceptions. Count gives
 * the number of components.
 */
using System;

namespace Beltevio.StApiDotNET
{

  /// <summary>
  /// CStPixelComponentValue インスタンスを表すクラス
  /// </summary>
  internal class CStPixelComponentValue : IStPixelComponentValue
  {

    #region メンバ変数

    /// <summary>
    /// Borrowed pointer; nothing in this class releases it.
    /// </summary>
    private unsafe StApi.IStPixelComponentValue* m_pIStPixelComponentValue = null;

    #endregion


    #region プロパティ
    #endregion


    #region コンストラクタ・デストラクタ

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="handle">IStPixelComponentValueハンドル</param>
    public unsafe CStPixelComponentValue(IntPtr handle)
    {
      StApi.IStPixelComponentValue* pIStPixelComponentValue = (StApi.IStPixelComponentValue*) handle.ToPointer();
      m_pIStPixelComponentValue = pIStPixelComponentValue;

      if (pIStPixelComponentValue == null)
      {
        throw new InvalidCastException(
                  "The given handle is not a valid IStPixelComponentValue object" );
      }
    }

    #endregion


    #region メソッド
    public unsafe uint Count
    {
      get
      {
        // No try block: unlike the indexed readers, a failure here is not translated.
        uint value = m_pIStPixelComponentValue->GetCount();
        GC.KeepAlive(this);
        return value;
      }
    }

    public unsafe long GetValue(uint index)
    {
      try
      {
        long value = m_pIStPixelComponentValue->GetValue(index);
        GC.KeepAlive(this);
        return value;
      }
      catch (StApi.GenTLException e)
      {
        throw Module1.ToManagedException(e);
      }
    }

    public unsafe eStPixelComponent GetPixelComponent(uint index)
    {
      try
      {
        // The native component id is mapped to the managed enum by ToManagedPixelComponent rather
        // than by a cast.
        eStPixelComponent value = Module1.ToManagedPixelComponent(m_pIStPixelComponentValue->GetPixelComponent(index));
        GC.KeepAlive(this);
        return value;
      }
      catch (StApi.GenTLException e)
      {
        throw Module1.ToManagedException(e);
      }
    }

    public unsafe double GetValueF(uint index)
    {
      try
      {
        double value = m_pIStPixelComponentValue->GetValueF(index);
        GC.KeepAlive(this);
        return value;
      }
      catch (StApi.GenTLException e)
      {
        throw Module1.ToManagedException(e);
      }
    }
    #endregion

  }
}
