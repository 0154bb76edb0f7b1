using StApi;
namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Allocates plain managed arrays, so the garbage collector owns the memory and Deallocate has
    /// nothing to free.
    /// </summary>
    internal class CStAllocatorManaged : IStAllocatorManaged
    {
        /// <summary>Allocates a buffer for transferring of size "size".</summary>
        /// <param name="size">Number of bytes to allocate.</param>
        /// <param name="context">Variable for storage of information context, which could be required for deallocation.</param>
        /// <returns>The allocated buffer.</returns>
        public virtual System.Byte[] Allocate(uint size, out object context)
        {
			// No context is needed to free a managed array, so it is always null.
			context = null;
            // A size of zero gives an empty array; the array is zero-filled.
            byte[] buf = new byte[size];
			return buf;
		}
        /// <summary>Deallocates a buffer of size "size", which has been allocated with <see cref="Allocate"/>.</summary>
        /// <param name="size">Size of buffer to deallocate.</param>
        /// <param name="context">Object of (un-)managed information allocated in <see cref="Allocate"/> method, which could be required for deallocation.</param>
        public virtual void Deallocate(uint size, object context)
        {
		}
		/// <summary>Deallocates the private memory that was used to store the interface referenced by StAllocator.</summary>
		public virtual void OnDeregister()
		{
		}
	}
}
