/*
 * Tests the Beltevio.GenApiDotNET wrappers against an in-process node map built from the Stand
 * types. Each test gets a fresh host NodeMap that holds one node of every kind, and map wraps that
 * host's native handle. A write through a wrapper can therefore be checked by reading the host
 * node directly, and the other way round. The tests cover lookup, the wrapper type chosen for each
 * node kind, typed reads and writes, enumerations, callbacks, exceptions raised by failing calls,
 * and the refusal of disposed wrappers and zero handles. Dispose releases the host after each
 * test.
 */
using System;
using System.Collections.Generic;
using Beltevio.GenApiDotNET;
using Xunit;
using Stand = GenApi;

namespace Tests.GenApi
{
    public class NodeMapTests : IDisposable
    {
        /// <summary>
        /// Width gets 640 followed by 16, 4096 and 16, and the failure test depends on 5000 and 650
        /// being refused for it. SensorWidth is made read-only so that a write to it fails.
        /// </summary>
        readonly Stand.NodeMap host = new Stand.NodeMap(
            new Stand.IntegerNode("Width", 640, 16, 4096, 16) { DisplayName = "Image Width" },
            new Stand.IntegerNode("SensorWidth", 4096) { AccessMode = Stand.EAccessMode.RO },
            new Stand.FloatNode("Gain", 0, 0, 24),
            new Stand.StringNode("DeviceUserID", "cam"),
            new Stand.BooleanNode("ReverseX", false),
            new Stand.EnumerationNode("PixelFormat", "Mono8", "Mono16", "BayerRG8"),
            new Stand.CommandNode("AcquisitionStart"),
            new Stand.CategoryNode("Root"),
            new Stand.PortNode("Device"),
            new Stand.RegisterNode("LUTValueAll"),
            new Stand.IntRegNode("TimestampReg", 0),
            new Stand.FloatRegNode("TemperatureReg", 40),
            new Stand.StringRegNode("DeviceVersionReg", "1.0"));
        readonly NodeMap map;

        public NodeMapTests()
        {
            // Only the handle is passed, so map and host look at the same native nodes.
            map = new NodeMap(host.Handle);
        }

        public void Dispose() => host.Dispose();

        [Fact]
        public void LooksUpFeaturesByNameAsTypedNodes()
        {
            // GetNode<T> returns the node already typed as the requested interface. DisplayName
            // comes from the setting made on the host node.
            IInteger width = map.GetNode<IInteger>("Width");
            Assert.Equal(640, width.Value);
            Assert.Equal("Image Width", width.DisplayName);
            // The indexer returns the concrete wrapper, here FloatNode for a float feature.
            Assert.IsType<FloatNode>(map["Gain"]);
            // A node keeps a way back to its map: its NodeMap has the same handle as map.
            Assert.Equal(map.Handle, width.NodeMap.Handle);
        }

        [Fact]
        public void NodeFactoryPicksTheWrapperOfEachKind()
        {
            // EnumEntry_PixelFormat_Mono16 was never declared in host, yet it exists: the entries
            // of an enumeration are reachable as nodes named EnumEntry_<enumeration>_<symbol>. The
            // register-backed kinds (IntReg, FloatReg, StringReg) must get their own wrapper
            // types, not the plain value ones.
            var expected = new Dictionary<string, Type>
            {
                ["Width"] = typeof(IntegerNode), ["TimestampReg"] = typeof(IntRegNode),
                ["Gain"] = typeof(FloatNode), ["TemperatureReg"] = typeof(FloatRegNode),
                ["DeviceUserID"] = typeof(StringNode), ["DeviceVersionReg"] = typeof(StringRegNode),
                ["ReverseX"] = typeof(BoolNode), ["PixelFormat"] = typeof(EnumNode),
                ["EnumEntry_PixelFormat_Mono16"] = typeof(EnumEntryNode), ["AcquisitionStart"] = typeof(CommandNode),
                ["Root"] = typeof(CategoryNode), ["Device"] = typeof(PortNode), ["LUTValueAll"] = typeof(RegisterNode),
            };
            foreach (var pair in expected)
            {
                // GetType is compared exactly, so a subclass of the expected wrapper would fail.
                Assert.Equal(pair.Value, map[pair.Key].GetType());
            }
        }

        [Fact]
        public void ReadsAndWritesIntegerFloatStringAndBooleanValues()
        {
            var width = map.GetNode<IntegerNode>("Width");
            // The host node is read back directly, which proves the write reached the native node
            // and not just the wrapper.
            width.op_Assign(1024);
            Assert.Equal(1024, ((Stand.IntegerNode)host.GetNode("Width")).Value);
            // The implicit conversion to long reads the current value.
            long asLong = width;
            Assert.Equal(1024, asLong);

            var gain = map.GetNode<FloatNode>("Gain");
            gain.Value = 6.5;
            Assert.Equal(6.5, (double)gain);

            var user = map.GetNode<StringNode>("DeviceUserID");
            user.op_Assign("left");
            Assert.Equal("left", ((Stand.StringNode)host.GetNode("DeviceUserID")).Value);
            Assert.Equal("left", (string)user);

            var reverse = map.GetNode<IBool>("ReverseX");
            reverse.Value = true;
            // The cast to BoolNode is converted again to bool for Assert.True.
            Assert.True((BoolNode)reverse);

            var reg = map.GetNode<IntRegNode>("TimestampReg");
            reg.Value = 77;
            Assert.Equal(77, (long)reg);
        }

        [Fact]
        public void EnumerationsReadAndWriteByNumberOrSymbol()
        {
            var format = map.GetNode<EnumNode>("PixelFormat");
            format.op_Assign("BayerRG8");
            // Entries are numbered by position from 0: Mono8 is 0, Mono16 is 1 and BayerRG8 is 2.
            Assert.Equal(2, (long)format);
            format.IntValue = 1;
            Assert.Equal("Mono16", (string)format);
            Assert.Equal("Mono16", ((Stand.EnumerationNode)host.GetNode("PixelFormat")).StringValue);

            var entry = map.GetNode<IEnumEntry>("EnumEntry_PixelFormat_BayerRG8");
            Assert.Equal("BayerRG8", entry.Symbolic);
            Assert.Equal(2, entry.Value);

            // Both an unknown symbol and an integer with no entry are refused, and neither failed
            // write changes the value, which stays Mono16.
            Assert.Throws<InvalidArgumentException>(() => format.StringValue = "RGB8");
            Assert.Throws<InvalidArgumentException>(() => format.IntValue = 9);
            Assert.Equal("Mono16", format.StringValue);
        }

        [Fact]
        public void CallbackIsRaisedWithItsParametersOncePerChangeAndNotAfterRelease()
        {
            var width = map.GetNode<IntegerNode>("Width");
            var seen = new List<object[]>();
            INode raisedBy = null;
            // The object array given at registration is handed back as param on every call. node
            // is the wrapper the callback was registered on.
            width.RegisterCallbackMethod((node, param) => { raisedBy = node; seen.Add(param); }, new object[] { "tag" });

            ((Stand.IntegerNode)host.GetNode("Width")).Value = 32;
            // One change made on the host and one made through the wrapper each raise the callback
            // once, so two calls are counted.
            width.Value = 48;
            Assert.Equal(2, seen.Count);
            Assert.Equal("tag", seen[0][0]);
            Assert.Same(width, raisedBy);

            // Disposing the wrapper drops its callback, so the later change on the host adds no
            // call.
            width.Dispose();
            ((Stand.IntegerNode)host.GetNode("Width")).Value = 64;
            Assert.Equal(2, seen.Count);
        }

        [Fact]
        public void FailuresReachTheCallerAsGenericExceptionsWithDescriptionAndSource()
        {
            var width = map.GetNode<IntegerNode>("Width");
            // 5000 is above the 4096 given to the host node. 650 is below it but is not a multiple
            // of 16, and it is refused as well. The exception carries a description that names the
            // feature, plus the source file and line where it was raised.
            var range = Assert.Throws<OutOfRangeException>(() => width.Value = 5000);
            Assert.Contains("Width", range.Description);
            Assert.EndsWith("NodeMap.cs", range.SourceFileName);
            Assert.True(range.SourceLine > 0);
            Assert.Throws<OutOfRangeException>(() => width.Value = 650);

            // SensorWidth is read-only, so a write to it gives AccessException instead.
            var access = Assert.Throws<AccessException>(() => map.GetNode<IInteger>("SensorWidth").Value = 1);
            Assert.Contains("not writable", access.Description);

            // An unknown name makes the indexer throw InvalidArgumentException, and that type
            // derives from GenericException.
            Assert.IsAssignableFrom<GenericException>(Assert.Throws<InvalidArgumentException>(() => map["NoSuchFeature"]));
            // None of the refused writes changed Width.
            Assert.Equal(640, width.Value);
        }

        [Fact]
        public void DisposedNodeAndZeroHandlesAreRefused()
        {
            var width = map.GetNode<IntegerNode>("Width");
            width.Dispose();
            // After Dispose the wrapper refuses both its value and its handle.
            Assert.Throws<InvalidOperationException>(() => width.Value);
            Assert.Throws<InvalidOperationException>(() => width.Handle);

            // The constructors already refuse a zero handle, with InvalidCastException.
            Assert.Throws<InvalidCastException>(() => new NodeMap(IntPtr.Zero));
            Assert.Throws<InvalidCastException>(() => new IntegerNode(map.Handle, IntPtr.Zero));
        }
    }
}
