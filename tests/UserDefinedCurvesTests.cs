/*
 * Drives the Parameterize screen's user curve page through its WinForms controls as a user would:
 * clicks on tree nodes, typing into grid cells, key presses, copy and paste, and button clicks.
 * Protected event methods are raised through reflection, and controls are found by name at any
 * depth under the screen. Curve n shows FIXPOINT_TABLE(n-1), whose row r maps to the items VALUE
 * r_x and VALUE r_y. The grids are checked against the DTM's items, the simulated device, the
 * sequence history and the dialogs in Dlg.Shown.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using GALRENEX;
using Xunit;

namespace Dtm.Tests
{
    /// <summary>The user defined curves page of Parameterize: five fixpoint tables and the CVD coefficients.</summary>
    public class UserDefinedCurvesTests
    {
        /// <summary>
        /// Text of the tree node that shows the CVD coefficients in place of a table.
        /// </summary>
        private const string CVD = "Callendar-Van Dusen coefficients";

        /// <summary>Opens Parameterize from the frame's menu and shows a page by a click on its tree node.</summary>
        private static Control Show(FrameWindow frame, string page)
        {
            // The newest screen is taken as the last entry of frame.Screens, and its first control
            // is where the tests search for named controls.
            frame.OpenMenu("Parameterize");
            Control screen = frame.Screens.Values.Last().Controls[0];
            Select(screen, page);
            return screen;
        }

        private static void Select(Control screen, string page)
        {
            var tree = (TreeView)Find(screen, "InnerTreeView");
            // Nodes at every depth are searched, and First throws if no node has that text;
            // OnNodeMouseClick is protected, so it is invoked by reflection with a left single
            // click at point 0, 0.
            TreeNode node = All(tree.Nodes).First(n => n.Text == page);
            Raise(tree, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        private static TreeNode[] All(TreeNodeCollection nodes)
        {
            // Flattens the tree in pre-order: each node, then its descendants, then its next
            // sibling.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(All(n.Nodes))).ToArray();
        }

        private static Control Find(Control parent, string name)
        {
            // Searches all descendants; First throws InvalidOperationException when no control has
            // that name.
            return parent.Controls.Find(name, true).First();
        }

        private static void Raise(Control control, string method, object args)
        {
            // Looks up a non-public instance method by name; when none matches, GetMethod returns
            // null and the call throws NullReferenceException, and an exception from the handler
            // comes back wrapped in TargetInvocationException.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new[] { args });
        }

        /// <summary>Types a text into a cell as the user does: begin edit, enter, end edit.</summary>
        private static void Type(DataGridView grid, int column, int row, string text)
        {
            // EndEdit commits the text, so the grid's own parsing and item writing run as they do
            // after a user's edit.
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        private static object Item(FrameWindow frame, string name)
        {
            return frame.ItemManager.GetValue(name, false);
        }

        private static void Click(Control screen, string button)
        {
            ((Button)Find(screen, button)).PerformClick();
        }

        private static string Text(FrameWindow frame, string id)
        {
            // Loads the resource text through the always view, so expected messages match the
            // language the view uses.
            return ((IAlwaysView)frame.AlwaysView).LoadResString(id);
        }

        [Fact]
        public void TablesShowTheDevicesPointsAndEditingCopyAndPasteWriteTheirItems()
        {
            using (var frame = Start.Connected())
            {
                // Row index 31 is the 32nd row, whose header reads "32"; the device value 777.5 is
                // shown as the string "777.50".
                frame.Device["FIXPOINT_TABLE2_VALUE31_y"] = 777.5;
                frame.Device["CVD_A_S3"] = 0.0039;
                frame.LoadFromDevice();
                Control screen = Show(frame, "Curve 3");
                var grid = (DataGridView)Find(screen, "grdUserCurve3");
                Assert.True(grid.Visible);
                Assert.Equal(32, grid.RowCount);
                Assert.Equal("Input (Ω)", grid.Columns[0].HeaderText);
                Assert.Equal("Output (°C)", grid.Columns[1].HeaderText);
                Assert.Equal("32", grid.Rows[31].HeaderCell.Value);
                Assert.Equal("777.50", grid[1, 31].Value);

                // An x of 105.5 in row 5 is written to VALUE5_x; the text "abc" in y is not taken,
                // so VALUE5_y and the cell keep 77.92.
                Type(grid, 0, 5, "105.5");
                Assert.Equal(105.5, Item(frame, "FIXPOINT_TABLE2_VALUE5_x"));
                Type(grid, 1, 5, "abc");
                Assert.Equal(77.92, Item(frame, "FIXPOINT_TABLE2_VALUE5_y"));
                Assert.Equal("77.92", grid[1, 5].Value);
                // A letter key in the editing control is marked handled, so it never reaches the
                // text.
                grid.BeginEdit(true);
                var letter = new KeyPressEventArgs('a');
                Raise(grid.EditingControl, "OnKeyPress", letter);
                Assert.True(letter.Handled);
                grid.CancelEdit();
                // Under language 1031 a point key in an empty cell is swallowed too; 1033 is set
                // again before the copy and paste.
                frame.SetLanguage(1031);
                grid.BeginEdit(true);
                grid.EditingControl.Text = "";
                var point = new KeyPressEventArgs('.');
                Raise(grid.EditingControl, "OnKeyPress", point);
                Assert.True(point.Handled);
                grid.CancelEdit();
                frame.SetLanguage(1033);

                // Row 5's two cells are copied with Ctrl+C and pasted with Ctrl+V at row 20,
                // column 0, which writes both values into VALUE20_x and VALUE20_y.
                grid.ClearSelection();
                grid[0, 5].Selected = grid[1, 5].Selected = true;
                Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
                grid.ClearSelection();
                grid.CurrentCell = grid[0, 20];
                Raise(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.V));
                Assert.Equal(105.5, Item(frame, "FIXPOINT_TABLE2_VALUE20_x"));
                Assert.Equal(77.92, Item(frame, "FIXPOINT_TABLE2_VALUE20_y"));

                // Selecting the CVD node hides the grid and shows the coefficient group on the
                // same screen; each coefficient control holds a TextBox child, where CVD_A_S3
                // appears as "0.0039".
                Select(screen, CVD);
                Assert.True(Find(screen, "gbCvdCoeff").Visible && !grid.Visible);
                Assert.Single(frame.Screens);
                Assert.Equal("0.0039", Find(Find(screen, "dtgLTUCVD_A_3"), "TextBox").Text);
                Assert.Equal("100.00", Find(Find(screen, "dtgLTUCVD_R0_5"), "TextBox").Text);
            }
        }

        [Fact]
        public void SortOrdersByInputSaveWritesTheTablesLoadReadsThem()
        {
            using (var frame = Start.Connected())
            {
                Control screen = Show(frame, "Curve 5");
                var grid = (DataGridView)Find(screen, "grdUserCurve5");
                // The sort moves the pair typed into row 0 to row 31 and its items VALUE31_x and
                // VALUE31_y, while row 0 then holds the number 90.0 and keeps the header "1".
                Type(grid, 0, 0, "395");
                Type(grid, 1, 0, "800");
                Click(screen, "btnSortRows5");
                Assert.Equal(90.0, grid[0, 0].Value);
                Assert.Equal("1", grid.Rows[0].HeaderCell.Value);
                Assert.Equal(395.0, Item(frame, "FIXPOINT_TABLE4_VALUE31_x"));
                Assert.Equal(800.0, Item(frame, "FIXPOINT_TABLE4_VALUE31_y"));

                // Saving runs DOWNLOAD_FIXPOINT_OBJECTS and puts the sorted value on the device;
                // loading runs UPLOAD_FIXPOINT_OBJECTS and refreshes the first table, where a
                // VALUE0_y of -60 shows as "-60.00".
                Click(screen, "btnSavetoDevice");
                Assert.Contains("DOWNLOAD_FIXPOINT_OBJECTS", frame.ItemManager.Sequences.History);
                Assert.Equal(395.0, frame.Device["FIXPOINT_TABLE4_VALUE31_x"]);

                frame.Device["FIXPOINT_TABLE0_VALUE0_y"] = -60.0;
                Click(screen, "btnLoadfromDevice");
                Assert.Contains("UPLOAD_FIXPOINT_OBJECTS", frame.ItemManager.Sequences.History);
                Assert.Equal("-60.00", ((DataGridView)Find(screen, "grdUserCurve1"))[1, 0].Value);
            }
        }

        /// <summary>ValidateGrid: success, an input defined twice, outputs not monotone; save writes only valid tables.</summary>
        [Theory]
        [InlineData(0, "90", "DTM_VALIDATION_SUCCEEDED")]
        [InlineData(0, "80", "DTM_DOUBLE_DEFINE")]
        [InlineData(1, "-60", "DTM_VALUES_NOT_MONOTONE")]
        public void ValidateReportsTheTablesStateAndSaveWritesOnlyValidTables(int column, string entry, string message)
        {
            // Each row puts one entry into row 1 of Curve 2: "90" as input passes, "80" as input
            // repeats an input, and "-60" as output breaks the order of the outputs. The validate
            // dialog shows the bare message, and a refused save shows it after "Curve 2:" and runs
            // no download.
            using (var frame = Start.Connected())
            {
                Control screen = Show(frame, "Curve 2");
                Type((DataGridView)Find(screen, "grdUserCurve2"), column, 1, entry);
                Click(screen, "btnValidateTable2");
                Assert.Equal(Text(frame, message), Dlg.Shown.Last().Value);

                Click(screen, "btnSavetoDevice");
                bool valid = message == "DTM_VALIDATION_SUCCEEDED";
                Assert.Equal(valid, frame.ItemManager.Sequences.History.Contains("DOWNLOAD_FIXPOINT_OBJECTS"));
                if (!valid)
                {
                    Assert.Equal("Curve 2:" + Text(frame, message), Dlg.Shown.Last().Value);
                }
            }
        }

        /// <summary>CheckAcess / IsFDTLocked: user level, read-only mode, connection and lock.</summary>
        [Theory]
        [InlineData(SV4USER.MAINTENANCE, false, false, false, true, true, true, true)]
        [InlineData(SV4USER.OPERATOR, false, false, false, true, false, false, false)]
        [InlineData(SV4USER.ADVANCED, true, false, false, false, false, false, false)]
        [InlineData(SV4USER.ADVANCED, false, true, false, false, false, true, true)]
        [InlineData(SV4USER.ADVANCED, false, false, true, true, false, true, true)]
        public void ButtonsAndGridsFollowUserLevelReadOnlyModeConnectionAndLock(SV4USER level, bool readOnlyMode, bool disconnect, bool locked,
            bool load, bool save, bool sort, bool edit)
        {
            // Rows: maintenance enables everything, operator only load, read-only mode nothing, a
            // disconnect leaves sort, validate and editing, and the lock disables only save.
            // Disconnect and lock happen after the page is shown, so the controls must follow
            // later changes; sort counts as enabled only when both sort and validate are.
            using (var frame = Start.Connected())
            {
                frame.SetUserLevel(level);
                frame.Device.ReadOnlyMode = readOnlyMode;
                frame.LoadFromDevice();
                Control screen = Show(frame, "Curve 1");
                if (disconnect)
                {
                    frame.OpenMenu("Disconnect");
                }
                if (locked)
                {
                    frame.ItemManager.PutValue("&&private_Fdt&&Locked", true);
                }
                var grid = (DataGridView)Find(screen, "grdUserCurve1");
                Assert.Equal(load, Find(screen, "btnLoadfromDevice").Enabled);
                Assert.Equal(save, Find(screen, "btnSavetoDevice").Enabled);
                Assert.Equal(sort, Find(screen, "btnSortRows1").Enabled && Find(screen, "btnValidateTable1").Enabled);
                Assert.Equal(edit, grid.Enabled && !grid.ReadOnly);
            }
        }
    }
}
