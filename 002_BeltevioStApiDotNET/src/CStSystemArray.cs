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

        /// <summary>Initializes a new instance of the <see cref="CStSystemArray"/> class.</summary>
        public CStSystemArray()
        {
            m_List = new System.Collections.Generic.List<CStSystem>();
        }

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
        /// Creates first <see cref="CStDevice"/> of device that matches the specified conditions, and
        /// passes back the <see cref="CStDevice"/> object.
        /// </summary>
        /// <returns><see cref="CStDevice"/> associated with device that matches the specified conditions.</returns>
        /// <exception cref="System.InvalidOperationException">
        /// Thrown when the object is already disposed.
        /// </exception>
        public CStDevice CreateFirstStDevice()
        {
            // Opens the first matching device with CONTROL access.
            return CreateFirstStDevice(eDeviceAccessFlags.CONTROL);
        }

        /// <summary>
        /// Registers the new instance of the <see cref="CStSystem"/> object.
        /// </summary>
        /// <param name="item">New <see cref="CStSystem"/> object.</param>
        /// <returns>The number of <see cref="CStSystem"/> objects registered so far.</returns>
        public uint Register(CStSystem item)
        {
            // Null and duplicates are accepted, and a duplicate would be disposed twice.
            m_List.Add(item);
            int arraySize = m_List.Count;
            System.GC.KeepAlive(this);
            return (uint)arraySize;
        }

        /// <summary>
        /// Deregisters the <see cref="CStSystem"/> object.
        /// </summary>
        /// <param name="index">The index of the <see cref="CStSystem"/> object to be deregistered.</param>
        /// <returns>The removed <see cref="CStSystem"/> object.</returns>
        public CStSystem Deregister(uint index)
        {
            // The uint compare rejects any index at or past the end with IndexOutOfRangeException.
            if ((uint)m_List.Count <= index)
            {
                throw new System.IndexOutOfRangeException();
            }
            CStSystem item = m_List[(int)index];
            // Later items shift down one place, so stored indexes past this one go stale.
            m_List.RemoveAt((int)index);
            System.GC.KeepAlive(this);
            return item;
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


		public System.Collections.Generic.IEnumerator<CStSystem> GetEnumerator()
		{
            // Boxed List enumerator; changing the list while enumerating throws.
            System.Collections.Generic.IEnumerator<CStSystem> ret = (System.Collections.Generic.IEnumerator<CStSystem>)m_List.GetEnumerator();
			System.GC.KeepAlive(this);
            return ret;
		}
		protected virtual System.Collections.IEnumerator GetEnumeratorImpl()
		{
			System.Collections.IEnumerator ret = (System.Collections.IEnumerator)m_List.GetEnumerator();
			System.GC.KeepAlive(this);
			return ret;
		}
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumeratorImpl();
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Both paths dispose every system, so the result is the same either way.
			if(disposing)
			{
				this.ReleaseItems();
            }
            else
            {
                this.DisposeItems();
            }
		}
		public	 void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
	}

}
