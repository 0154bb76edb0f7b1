using System;

namespace Beltevio.GenApiDotNET
{
    /// <summary>
    /// Handler called when a node changes; param holds the user parameters given at registration.
    /// </summary>
    public delegate void NodeEventHandler(INode node, object[] param);

    /// <summary>
    /// When a node callback runs, relative to the node map's lock.
    /// </summary>
    public enum eCallbackType
    {
        PostInsideLock = 1,
        PostOutsideLock = 2
    }

    /// <summary>
    /// Who should see a feature.
    /// </summary>
    public enum eVisibility
    {
        Beginner = 0,
        Expert = 1,
        Guru = 2,
        Invisible = 3
    }

    /// <summary>
    /// A node of a node map.
    /// </summary>
    public interface INode : IDisposable
    {
        string DisplayName { get; }
        IntPtr Handle { get; }
        NodeMap NodeMap { get; }
        IntPtr RegisterCallbackMethod(NodeEventHandler handler, object[] param, eCallbackType callbackType);
        IntPtr RegisterCallbackMethod(NodeEventHandler handler);
    }

    /// <summary>
    /// The nodes of a device or module, by name.
    /// </summary>
    public interface INodeMap
    {
        IntPtr Handle { get; }
        INode this[string name] { get; }
        TNode GetNode<TNode>(string name) where TNode : INode;
    }

    /// <summary>
    /// The device a node map describes.
    /// </summary>
    public interface IDeviceInfo
    {
    }

    public interface IInteger : INode
    {
        long Value { get; set; }
    }

    public interface IFloat : INode
    {
        double Value { get; set; }
    }

    public interface IString : INode
    {
        string Value { get; set; }
    }

    public interface IBool : INode
    {
        bool Value { get; set; }
    }

    public interface IEnum : INode
    {
        long IntValue { get; set; }
        string StringValue { get; set; }
    }

    public interface IEnumEntry : INode
    {
        string Symbolic { get; }
        long Value { get; }
    }

    public interface IRegister : INode
    {
    }

    public interface IPort : INode
    {
    }
}

namespace Beltevio.GenApiDotNET.Native
{
    /// <summary>
    /// Native side of a CNodeCallback: the GenApi callback registered on the node, then the GCHandle
    /// of the CNodeCallback that it raises.
    /// </summary>
    internal struct NodeUpdatedHelper
    {
        internal GenApi_3_4_Beltevio.CNodeCallback NodeCallback;
        internal CallbackHandle Target;
    }
}
