namespace Beltevio.StApiDotNET
{
    /// <summary>
    ///  StApi アロケータ (C# Handle) クラス
    /// 
    ///  関連              IStAllocatorManaged
    /// </summary>
    internal class CStAllocatorManaged : IStAllocatorManaged
    {
        #region メンバメソッド

        /// <summary>
        ///  メモリ確保
        /// </summary>
        /// <param name="size">確保するメモリのサイズ</param>
        /// <param name="context">メモリ解放時に受け取るコンテキスト</param>
        /// <returns>確保したメモリの先頭を示す物理アドレス</returns>
        public virtual byte[] Allocate( uint size, out object context )
        {
            // No context is needed because the managed array is reclaimed by the garbage
            // collector.
            context = null;
            // A size of zero yields an empty array rather than null.
            return new byte[size];
        }

        /// <summary>
        ///  メモリ解放
        /// </summary>
        /// <param name="size">解放するメモリのサイズ</param>
        /// <param name="context">メモリ確保時に返したコンテキスト</param>
        public virtual void  Deallocate( uint size, object context )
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
