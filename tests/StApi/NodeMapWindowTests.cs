/*
 * Drives the node-map window through its Windows Forms tree. A camera's Root node is registered
 * under the caption Camera, and the window is shown modeless. The helpers then find the TreeView
 * among the window's controls to read feature labels or edit one as a user would. The tests check
 * that edits reach the camera's node map and that a refused edit reaches the registered callback.
 * They also check that visibility, text filters and favourite lists change which features are
 * listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Beltevio.GenApiDotNET;
using Beltevio.StApiDotNET;
using Xunit;

namespace Tests.StApi
{
    public class NodeMapWindowTests
    {
        /// <summary>
        /// Walks every control below the window's handle, each before its children, and expects
        /// exactly one TreeView; Single throws on none or several.
        /// </summary>
        static TreeView Tree(IStWnd window)
        {
            IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => All(c).Prepend(c));
            return All(Control.FromHandle(window.GetWindowHandle())).OfType<TreeView>().Single();
        }

        /// <summary>
        /// Flattens the tree depth-first, each node before its children, so labels come out in
        /// display order.
        /// </summary>
        static IEnumerable<TreeNode> Items(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => Items(n.Nodes).Prepend(n));

        /// <summary>The labels of the features shown below the captions.</summary>
        static string[] Shown(IStWnd window) => Items(Tree(window).Nodes).Where(n => n.Parent != null).Select(n => n.Text).ToArray();

        /// <summary>Edits a feature's label in the tree as the user does (Mono's edit box is a child of the tree).</summary>
        static void Type(IStWnd window, string feature, string label)
        {
            TreeView tree = Tree(window);
            // Matches the label by feature name plus a colon, as in Width: 64; Single throws if
            // none or several match.
            TreeNode item = Items(tree.Nodes).Single(n => n.Text.StartsWith(feature + ":"));
            item.BeginEdit();
            tree.Controls.OfType<TextBox>().Single().Text = label;
            // EndEdit(false) commits the typed text instead of cancelling it.
            item.EndEdit(false);
        }

        /// <summary>A shown window of the first camera's features, with the camera's node map.</summary>
        static void WithCamera(Action<CStNodeMapDisplayWnd, INodeMap> test)
        {
            using (new CStApiAutoInit())
            using (CStSystem system = CStApiDotNet.CreateStSystem())
            using (CStDevice device = AcquireTests.OpenCamera(system, 64, 48))
            using (var window = new CStNodeMapDisplayWnd())
            {
                INodeMap nodeMap = device.GetRemoteIStPort().GetINodeMap();
                // The caption Camera becomes the single top-level node, which Shown leaves out.
                window.RegisterINode(nodeMap["Root"], "Camera");
                window.Show(eStWindowMode.Modaless);
                test(window, nodeMap);
            }
        }

        [Fact]
        public void TreeListsTheCameraFeaturesAndWritesAnEditedValue()
        {
            WithCamera((window, nodeMap) =>
            {
                Assert.Equal("Camera", Tree(window).Nodes.Cast<TreeNode>().Single().Text);
                Assert.Contains("Width: 64", Shown(window));
                Assert.Contains("PixelFormat: Mono8", Shown(window));

                Type(window, "Width", "Width: 128");
                Assert.Equal(128, nodeMap.GetNode<IInteger>("Width").Value);
                Assert.Contains("Width: 128", Shown(window));
            });
        }

        [Fact]
        public void FilterAndVisibilityHideTheRightFeatures()
        {
            WithCamera((window, nodeMap) =>
            {
                // PayloadSize is hidden at the default visibility and listed once Expert is
                // chosen.
                Assert.DoesNotContain(Shown(window), f => f.StartsWith("PayloadSize"));
                window.Visibility = eVisibility.Expert;
                Assert.Contains("PayloadSize: 3072", Shown(window));

                // The plain filter gain lists Gain, so matching here ignores case.
                window.FilterText = "gain";
                Assert.Equal(new[] { "Gain: 0" }, Shown(window));
                window.EnableRegularExpression = true;
                // As a regular expression the anchors keep exactly OffsetX and OffsetY.
                window.FilterText = "^Offset[XY]$";
                Assert.Equal(new[] { "OffsetX: 0", "OffsetY: 0" }, Shown(window));
                window.EnableFilter = false;
                Assert.Contains("Width: 64", Shown(window));
            });
        }

        [Fact]
        public void RefusedEditShowsTheErrorAndLeavesTheNode()
        {
            WithCamera((window, nodeMap) =>
            {
                var errors = new List<string>();
                window.RegisterCallbackMethod((p, param) =>
                {
                    if (p is IStCallbackParamStApiGUIEventBaseWndError error)
                    {
                        errors.Add(error.GetException().Message);
                    }
                });
                // 70 is refused by the camera: the node keeps 64, the label returns to 64, and the
                // error message reaches the callback.
                Type(window, "Width", "Width: 70");
                Assert.Equal(64, nodeMap.GetNode<IInteger>("Width").Value);
                Assert.Contains("Width: 64", Shown(window));
                Assert.Contains("steps of 16", errors.Single());
            });
        }

        [Fact]
        public void FavouritesChangeWhatIsShown()
        {
            WithCamera((window, nodeMap) =>
            {
                // List 2 is named and given Width and Height, and the mask Favorites_02 shows just
                // those; list index 16 throws.
                window.SetFavoriteListName(2, "Image size");
                window.RegisterFavoriteNode(nodeMap["Width"], 2);
                window.RegisterFavoriteNode(nodeMap["Height"], 2);
                window.DisplayNodeMaskType = eStDisplayNodeMaskType.Favorites_02;
                Assert.Equal(new[] { "Width: 64", "Height: 48" }, Shown(window));
                window.UnregisterFavoriteNode(nodeMap["Width"], 2);
                Assert.Equal(new[] { "Height: 48" }, Shown(window));
                Assert.Equal("Image size", window.GetFavoriteListName(2));
                Assert.Throws<CStGenTLErrorException>(() => window.RegisterFavoriteNode(nodeMap["Gain"], 16));
            });
        }
    }
}
