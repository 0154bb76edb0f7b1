namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// One acquisition buffer, exposing its owning stream, port, status, image and chunk node map.
    /// </summary>
    public interface IStStreamBuffer : IStRegisterCallback, IStEventCtrl
    {
        /// <summary>
        /// Gets an IStDataStream object that holds IStStreamBuffer objects.
        /// </summary>
        /// <returns>An IStDataStream object</returns>
        IStDataStream GetIStDataStream();

        /// <summary>
        /// Gets an IStPort object of data stream module.
        /// </summary>
        /// <returns>An IStPort object of data stream module.</returns>
        IStPort GetIStPort();

        /// <summary>
        /// Gets a buffer information.
        /// </summary>
        /// <returns>An IStStreamBufferInfo.</returns>
        IStStreamBufferInfo GetIStStreamBufferInfo();

        /// <summary>
        /// Gets an IStImage object.
        /// </summary>
        /// <returns>An IStImage object.</returns>
        IStImage GetIStImage();

        /// <summary>
        /// Gets an GenApi compatible INodeMap object for IStStreamBuffer object for chunk data.
        /// </summary>
        /// <returns>A INodeMap object for IStStreamBuffer object for chunk data</returns>
        Beltevio.GenApiDotNET.INodeMap GetChunkINodeMap();
    }
}
