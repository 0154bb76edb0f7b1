using StApi;
namespace Beltevio.StApiDotNET
{
	/// <summary>
	/// Borrowed native pointer; never released here.
	/// </summary>
	internal class CStGraphData : IStGraphData
	{
		/// <summary>
		/// Borrowed pointer; never released here, so the native graph data must outlive the
		/// wrapper.
		/// </summary>
		private unsafe StApi.IStGraphData* m_pIStGraphData;
		/// <summary>
		/// Initializes a new instance of the <see cref="CStGraphData"/> class.
		/// </summary>
        /// <param name="handle">The handle is a <see cref="StApi.IStGraphData"/> object.</param>
        /// <exception cref="System.InvalidCastException">
		/// Thrown when cannot construct the derived class of the <see cref="IStObject"/>.
		/// </exception>
        public unsafe CStGraphData(System.IntPtr handle)
        {
            StApi.IStGraphData* p = (StApi.IStGraphData*)(handle.ToPointer());
            m_pIStGraphData = p;
            // A null handle throws InvalidCastException.
            if (p == null)
            {
                throw new System.InvalidCastException("The given handle is not a valid IStGraphData object");
            }
		}

		public eStGraphDataType GraphDataType
		{
			get { throw new System.NotImplementedException("filters-2"); }
		}

		public eStNumberDataType NumberDataType
		{
			get { throw new System.NotImplementedException("filters-2"); }
		}

		public uint DataCount
		{
			get { throw new System.NotImplementedException("filters-2"); }
		}

		public object GetDataArray()
		{
			throw new System.NotImplementedException("filters-2");
		}

		public object UserContext
		{
			get { throw new System.NotImplementedException("filters-2"); }
		}

		public uint GetGraphDataInfoUint32(eStGraphDataInfoUint32 graphDataInfo)
		{
			throw new System.NotImplementedException("filters-2");
		}

		public double GetGraphDataInfoFloat64(eStGraphDataInfoFloat64 graphDataInfoF)
		{
			throw new System.NotImplementedException("filters-2");
		}
	}
}
