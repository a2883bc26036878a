using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;

namespace Dtm.Tests
{
    /// <summary>Starts the program as a user does: a new frame, which loads the DTM.</summary>
    internal static class Start
    {
        public static FrameWindow Frame()
        {
            Dlg.Answer = DialogResult.OK;
            Dlg.Shown.Clear();
            return new FrameWindow();
        }

        public static FrameWindow Connected()
        {
            var frame = Frame();
            frame.Connect();
            return frame;
        }
    }

    /// <summary>What a user does on a screen the frame opened.</summary>
    internal static class Ui
    {
        public const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Runs the DTM menu and returns the window of the screen it opened.</summary>
        public static Form Open(FrameWindow frame, string menu)
        {
            frame.Show();
            frame.OpenMenu(menu);
            return frame.Screens.Values.Single();
        }

        public static T Find<T>(Control parent, string name = null) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child is T && (name == null || child.Name == name) ? (T)child : Find<T>(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));

        public static void Raise(object control, Type type, string method, EventArgs e) => type.GetMethod(method, Hidden, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

        /// <summary>The user clicks the tree node of that text (mouse down and up on it).</summary>
        public static void Click(Form host, string text)
        {
            Application.DoEvents();
            TreeNode node = Nodes(Find<TreeView>(host).Nodes).First(n => n.Text == text);
            var e = new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 3, node.Bounds.Y + 3, 0);
            Raise(node.TreeView, typeof(Control), "OnMouseDown", e);
            Raise(node.TreeView, typeof(Control), "OnMouseUp", e);
        }
    }
}
