using System;

namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi アロケータ (C# Handle) クラス
    /// 
    ///  関連      IStSpecificTypeAllocatorManaged
    /// </summary>
    internal partial class CStSpecificTypeAllocatorManaged : IStSpecificTypeAllocatorManaged
    {
        #region メンバメソッド

        /// <summary>
        ///  削除通知
        /// </summary>
        public virtual void OnDeregister()
        {
        }

        #endregion
    }
}
