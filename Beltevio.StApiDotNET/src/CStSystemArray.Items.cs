using StApi;
namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// A list of the GenTL Producer.
    /// </summary>
    public partial class CStSystemArray : System.Collections.Generic.IEnumerable<CStSystem>, System.IDisposable
    {
        /// <summary>
        /// The array owns the systems it holds and disposes them when it is disposed.
        /// </summary>
        private System.Collections.Generic.List<CStSystem> m_List;

        private void DisposeItems()
        {
            // Always removes index 0 until empty; empty lists skip the loop.
            while (GetSize() != 0)
            {
                CStSystem item = Deregister(0);
                // Null entries can be registered, so they are skipped instead of disposed.
                if (item != null)
                {
                    ((System.IDisposable)item).Dispose();
                }
            }
            System.GC.KeepAlive(this);
        }

        private void ReleaseItems()
        {
            DisposeItems();
        }

        /// <summary>
        /// Gets the number of registered <see cref="CStSystem"/> objects.
        /// </summary>
        /// <returns>The number of registered <see cref="CStSystem"/> objects.</returns>
        public uint GetSize()
        {
            int arraySize = m_List.Count;
            System.GC.KeepAlive(this);
            return (uint)arraySize;
        }

        /// <summary>
        /// Gets the <see cref="CStSystem"/> object with the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The <see cref="CStSystem"/> object.</returns>
        public CStSystem this[uint index]
        {
            get
            {
                // Same bounds rule as Deregister.
                if ((uint)m_List.Count <= index)
                {
                    throw new System.IndexOutOfRangeException();
                }
                CStSystem item = m_List[(int)index];
                System.GC.KeepAlive(this);
                return item;
            }
        }


		/// <summary>
		/// {IEnumerable<T>} の実装
		/// </summary>
		public System.Collections.Generic.IEnumerator<CStSystem> GetEnumerator()
		{
            // Boxed List enumerator; changing the list while enumerating throws.
            System.Collections.Generic.IEnumerator<CStSystem> ret = (System.Collections.Generic.IEnumerator<CStSystem>)m_List.GetEnumerator();
			System.GC.KeepAlive(this);
            return ret;
		}
		/// <summary>
		/// GetEnumeratorの派生クラスを定義するための内部メソッド
		/// </summary>
		protected virtual System.Collections.IEnumerator GetEnumeratorImpl()
		{
			System.Collections.IEnumerator ret = (System.Collections.IEnumerator)m_List.GetEnumerator();
			System.GC.KeepAlive(this);
			return ret;
		}
	}

}
