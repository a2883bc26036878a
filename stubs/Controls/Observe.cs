// Stand-in for the maker's framework library control Observe (not to be had): a list of the
// device's variables to watch. Init registers it as a view and registers the items named by the
// observe objects; each shows in one row with its text, its value and its unit, and a row is
// refreshed whenever its item changes. Disposed, it leaves the item manager.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class Observe : UserControl, IView
    {
        private readonly ListView list;
        /// <summary>The row of each item, by item name.</summary>
        private readonly Dictionary<string, ListViewItem> rows = new Dictionary<string, ListViewItem>(StringComparer.OrdinalIgnoreCase);
        private IAppletItemManager manager;
        private int viewHandle;
        private DTGSVItems items;

        public Observe()
        {
            list = new ListView { Name = "ObserveList", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.Nonclickable };
            list.Columns.Add("Name", 220);
            list.Columns.Add("Value", 120, HorizontalAlignment.Right);
            list.Columns.Add("Unit", 80);
            Controls.Add(list);
        }

        public string ObjectNameObserve { get; set; }

        /// <summary>Shows the observe objects' items; a second call starts over.</summary>
        public void Init(IAppletItemManager appletItemManager, IResource resource, ObserveObject_struct[] observeObjects)
        {
            if (manager != null)
                manager.fncUnRegisterView(this);
            manager = null;
            items = null;
            rows.Clear();
            list.Items.Clear();
            if (appletItemManager == null)
                return;
            manager = appletItemManager;
            // fncRegisterView calls SetAppletItemManagRef, which gives the view handle.
            manager.fncRegisterView(this);
            items = new DTGSVItems(manager, viewHandle);
            foreach (ObserveObject_struct observeObject in observeObjects ?? new ObserveObject_struct[0])
            {
                string name = observeObject.DisplaySVDObject;
                if (string.IsNullOrEmpty(name) || rows.ContainsKey(name) || items.Register(DataTypeId.Double, name) == null)
                    continue;
                string text = resource == null ? name : resource.GetTextFromResource(name);
                var row = new ListViewItem(new[] { string.IsNullOrEmpty(text) ? name : text, string.Empty, items.UnitOf(name) }) { Name = name };
                rows[name] = row;
                list.Items.Add(row);
                ShowValue(name);
            }
        }

        /// <summary>A disposed observe control leaves the item manager.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && manager != null)
                manager.fncUnRegisterView(this);
            manager = null;
            base.Dispose(disposing);
        }

        private void ShowValue(string name)
        {
            ListViewItem row;
            if (items != null && rows.TryGetValue(name, out row))
                row.SubItems[1].Text = ItemText.Show(items, name, items.GetItemCurrentValue(name), 2);
        }

        #region IView
        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        ViewResult IView.Destroy()
        {
            if (manager != null)
                manager.fncUnRegisterView(this);
            manager = null;
            items = null;
            return ViewResult.OK;
        }

        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => ((IView)this).NotifyChanged(lAppletItemHandle, bShadowValue, lStateInfo, lUserlong)));
                return ViewResult.OK;
            }
            DTGSVItem item = items == null ? null : items.GetItemByHandle(lAppletItemHandle);
            if (item != null)
                ShowValue(item.ItemName);
            return ViewResult.OK;
        }

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            viewHandle = lViewHandle;
            manager = clsAppletItemManager;
            return ViewResult.OK;
        }
        #endregion
    }
}
