using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi アロケータ (C# Handle) クラス
    /// 
    ///  関連      IStSpecificTypeAllocatorManaged
    /// </summary>
    internal class CStSpecificTypeAllocatorManaged : IStSpecificTypeAllocatorManaged
    {
        #region メンバメソッド

        /// <summary>
        ///  メモリ確保
        /// </summary>
        /// <param name="numberDataType">確保する要素のデータ型</param>
        /// <param name="count">確保する要素の数</param>
        /// <param name="context">メモリ解放時に受け取るコンテキスト</param>
        public virtual object Allocate( eStNumberDataType numberDataType, uint count, out object context )
        {
            // No context is needed; the returned arrays are reclaimed by the garbage collector.
            context = null;

            // Each data type maps to an array of the matching managed element type, so the element
            // size follows the type: count 4 of Int32 is 16 bytes.
            switch ( numberDataType )
            {
                case eStNumberDataType.Byte:
                    return new byte[count];
                case eStNumberDataType.SByte:
                    return new sbyte[count];
                case eStNumberDataType.Int16:
                    return new Int16[count];
                case eStNumberDataType.Int32:
                    return new Int32[count];
                case eStNumberDataType.Int64:
                    return new Int64[count];
                case eStNumberDataType.UInt16:
                    return new UInt16[count];
                case eStNumberDataType.UInt32:
                    return new UInt32[count];
                case eStNumberDataType.UInt64:
                    return new UInt64[count];
                case eStNumberDataType.Single:
                    return new Single[count];
                case eStNumberDataType.Double:
                    return new Double[count];
            }

            // Returns null for any data type not listed, so callers must handle a null allocation.
            return null;
        }

        /// <summary>
        ///  メモリ解放
        /// </summary>
        /// <param name="numberDataType">解放する要素のデータ型</param>
        /// <param name="count">解放する要素の数</param>
        /// <param name="context">メモリ確保時に返したコンテキスト</param>
        public virtual void Deallocate( eStNumberDataType numberDataType, uint count, object context )
        {
        }

        /// <summary>
        ///  削除通知
        /// </summary>
        public virtual void OnDeregister()
        {
        }

        #endregion
    }
}
