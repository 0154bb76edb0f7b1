using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Owns the devices it holds: disposing the array disposes every registered device, so a device
	/// must not be disposed separately while still registered.
	/// </summary>
	public partial class CStDeviceArray : System.Collections.Generic.IEnumerable<CStDevice>, System.IDisposable
	{
		/// <summary>
		/// list of registered devices
		/// </summary>
		private System.Collections.Generic.List<CStDevice> m_List;
        /// <summary>Initializes a new instance of the <see cref="CStDeviceArray"/> class.</summary>
		public CStDeviceArray()
		{
			m_List = new System.Collections.Generic.List<CStDevice>();
		}
		private void DisposeItems()
		{
			// Always removes index 0 until empty, so the loop ends even though each removal shifts
			// the remaining items down; an empty list skips the loop.
			while (GetSize() != 0)
			{
				CStDevice item = Deregister(0);
				// Null entries can be registered, since Register does not check its argument, so
				// they are skipped rather than disposed.
				if (item != null)
				{
					((System.IDisposable)item).Dispose();
				}
			}
			// Keeps this object reachable until the loop is done, so a finalizer cannot run on it
			// mid-call.
			System.GC.KeepAlive(this);
		}
		private void ReleaseItems()
		{
			DisposeItems();
		}
		/// <summary>
		/// Get size of this array
		/// </summary>
		/// <returns>Size of this array as an unsigned 32bit integer</returns>
		public uint GetSize()
		{
			int arraySize = m_List.Count;
			System.GC.KeepAlive(this);
			return (uint)arraySize;
		}
		/// <summary>
		/// CStDevice array indexer
		/// </summary>
		/// <param name="index">index of array</param>
		/// <returns>found object</returns>
		public CStDevice this[uint index]
		{
			get
			{
				if ((uint)m_List.Count <= index)
				{
					throw new System.IndexOutOfRangeException();
				}
				CStDevice item = m_List[(int)index];
				System.GC.KeepAlive(this);
				return item;
			}
		}
		/// <summary>
		/// calls AcquisitionStart() for every devices in array
		/// </summary>
		public void AcquisitionStart()
        {
            // GetSize is read on each pass, so a device registered or removed during the loop
            // changes how far it goes.
            for(uint i = 0; i < this.GetSize(); ++i)
            {
                this[i].AcquisitionStart();
            }
            System.GC.KeepAlive(this);
        }

		public System.Collections.Generic.IEnumerator<CStDevice> GetEnumerator()
		{
            // The cast boxes the List enumerator; it still throws if the list is changed while
            // enumerating.
            System.Collections.Generic.IEnumerator<CStDevice> ret = (System.Collections.Generic.IEnumerator<CStDevice>)m_List.GetEnumerator();
			System.GC.KeepAlive(this);
            return ret;
		}
		protected virtual System.Collections.IEnumerator GetEnumeratorImpl()
		{
			System.Collections.IEnumerator ret = (System.Collections.IEnumerator)m_List.GetEnumerator();
			System.GC.KeepAlive(this);
			return ret;
		}

		/// <summary>
		/// Managed and finalizer disposal both end in DisposeCore.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			// Both branches end up in DisposeItems, so the devices are disposed the same way with
			// or without disposing.
			if (disposing)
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
