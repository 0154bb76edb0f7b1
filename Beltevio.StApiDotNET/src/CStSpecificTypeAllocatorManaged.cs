/*
 * Supplies managed arrays when the native side asks for memory of a given number type. Allocate
 * maps each eStNumberDataType to a typed array of count elements. Deallocate does nothing, because
 * the arrays are left for the garbage collector to reclaim once they are unreferenced.
 */
using System;

namespace Beltevio.StApiDotNET
{
  /// <summary>
  /// CStSpecificTypeAllocatorManaged インスタンスを表すクラス
  /// </summary>
  internal partial class CStSpecificTypeAllocatorManaged : IStSpecificTypeAllocatorManaged
  {

    #region メンバ変数
    #endregion


    #region フィールド
    #endregion


    #region プロパティ
    #endregion


    #region コンストラクタ・デストラクタ

    #endregion


    #region メソッド

    // データ領域を確保
    /// <summary>
    ///  メモリ確保
    /// </summary>
    /// <param name="numberDataType">確保する要素のデータ型</param>
    /// <param name="count">確保する要素の数</param>
    /// <param name="context">メモリ解放時に受け取るコンテキスト</param>
    public virtual System.Object Allocate(eStNumberDataType numberDataType, uint count, out System.Object context)
    {
      // No context is needed, because Deallocate ignores it.
      context = null;

      // Ten element types are mapped. UInt16 with count 4 gives a ushort[4] of 8 bytes.
      switch (numberDataType)
      {
      case eStNumberDataType.Byte:
        // A count of 0 gives an empty array, not null.
        return new byte[count];
      case eStNumberDataType.SByte:
        return new SByte[count];
      case eStNumberDataType.UInt16:
        return new UInt16[count];
      case eStNumberDataType.Int16:
        return new Int16[count];
      case eStNumberDataType.UInt32:
        return new UInt32[count];
      case eStNumberDataType.Int32:
        return new Int32[count];
      case eStNumberDataType.UInt64:
        return new UInt64[count];
      case eStNumberDataType.Int64:
        return new Int64[count];
      case eStNumberDataType.Single:
        return new float[count];
      case eStNumberDataType.Double:
        return new double[count];

      default:
        break;
      }
      // An unmapped type returns null rather than throwing.
      return null;
    }

    // データ領域を解放
    /// <summary>
    ///  メモリ解放
    /// </summary>
    /// <param name="numberDataType">解放する要素のデータ型</param>
    /// <param name="count">解放する要素の数</param>
    /// <param name="context">メモリ確保時に返したコンテキスト</param>
    public virtual void Deallocate(eStNumberDataType numberDataType, uint count, System.Object context)
    {
    }

    #endregion

  }
}
