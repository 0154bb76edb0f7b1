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

		public unsafe eStGraphDataType GraphDataType
		{
			get
			{
				eStGraphDataType value = (eStGraphDataType)m_pIStGraphData->GetGraphDataType();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe eStNumberDataType NumberDataType
		{
			get
			{
				eStNumberDataType value = (eStNumberDataType)m_pIStGraphData->GetNumberDataType();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe uint DataCount
		{
			get
			{
				uint value = m_pIStGraphData->GetDataCount();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		/// <summary>
		/// The entries: an array of the number data type (from the allocator that the filter or
		/// list was given), or null while there are none.
		/// </summary>
		public unsafe object GetDataArray()
		{
			object data = m_pIStGraphData->GetDataArray();
			System.GC.KeepAlive(this);
			return data;
		}

		public unsafe object UserContext
		{
			get
			{
				object value = m_pIStGraphData->GetUserContext();
				System.GC.KeepAlive(this);
				return value;
			}
		}

		public unsafe uint GetGraphDataInfoUint32(eStGraphDataInfoUint32 graphDataInfo)
		{
			try
			{
				uint value = m_pIStGraphData->GetGraphDataInfoUint32((int)graphDataInfo);
				System.GC.KeepAlive(this);
				return value;
			}
			catch (StApi.GenTLException e)
			{
				throw Module1.ToManagedException(e);
			}
		}

		public unsafe double GetGraphDataInfoFloat64(eStGraphDataInfoFloat64 graphDataInfoF)
		{
			try
			{
				double value = m_pIStGraphData->GetGraphDataInfoFloat64((int)graphDataInfoF);
				System.GC.KeepAlive(this);
				return value;
			}
			catch (StApi.GenTLException e)
			{
				throw Module1.ToManagedException(e);
			}
		}
	}
}
