namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Caller-provided allocator for typed arrays; the context returned by Allocate is passed back
    /// unchanged to Deallocate with the same type and count.
    /// </summary>
    public interface IStSpecificTypeAllocatorManaged
    {
        /// <summary>
        /// Returns an array holding count elements of the given number type.
        /// </summary>
        object Allocate(eStNumberDataType numberDataType, uint count, out object context);
        void Deallocate(eStNumberDataType numberDataType, uint count, object context);
        /// <summary>
        /// Called when this allocator is deregistered.
        /// </summary>
        void OnDeregister();
    }
}
