namespace Beltevio.StApiDotNET
{
    /// <summary>
    /// Gives access to a module's register port, its description file URLs and its GenApi node map.
    /// </summary>
    public interface IStPort
    {
        /// <summary>
        /// Gets a port URL count.
        /// </summary>
        uint PortURLCount { get; }

        /// <summary>
        /// Gets and sets the port URL index.
        /// </summary>
        uint PortURLIndex { get; set; }

        /// <summary>
        /// Gets a IStPortURLInfo object.
        /// </summary>
        /// <returns>An IStPortURLInfo object.</returns>
        IStPortURLInfo GetIStPortURLInfo();

        /// <summary>
        /// Gets a GenApi compatible INodeMap object.
        /// </summary>
        /// <returns>A GenApi compatible INodeMap object.</returns>
        Beltevio.GenApiDotNET.INodeMap GetINodeMap();

        /// <summary>
        /// Gets a IStPortInfo object.
        /// </summary>
        /// <returns>An IStPortInfo object.</returns>
        IStPortInfo GetIStPortInfo();

        /// <summary>
        /// Name of the XML description file that the node map is built from.
        /// </summary>
        string XMLFileName { get; }

        /// <summary>
        /// Writes the XML description file to the given path.
        /// </summary>
        void SaveXMLFile(string fileName);
    }
}
