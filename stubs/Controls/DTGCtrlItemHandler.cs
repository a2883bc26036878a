// Stand-in for the maker's framework library control DTGCtrlItemHandler (not to be had): binds the
// DTG controls on a screen to their items. Register makes it a view at the item manager, finds
// every DTGLabelTextUnit, DTGLblCmbUnit, DTGCheckBox and DTGLabel in the container (and in the
// pages added to it later) that names an item, shows the item's value and writes what the user
// enters back to the item's current value. A DTGTrend that names its item gets the handler's items
// to sample, with the container as the resource of its captions.
// It keeps the items the user changed for CommitDataChanges/DiscardDataChanges.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGCtrlItemHandler : UserControl, IView
    {
        private const string LIMIT = "&&ObjectLimit&&";

        /// <summary>One control bound to its item (and unit item, and for a combo its limit list).</summary>
        private sealed class Binding
        {
            public Control Control;
            public string Item;
            public string Unit;
            public string Limit;
            /// <summary>For a combo: the code of each entry shown.</summary>
            public List<int> Codes = new List<int>();
            /// <summary>Takes the handler's event handlers off the control again.</summary>
            public Action Detach;
        }

        private readonly List<Binding> bindings = new List<Binding>();
        /// <summary>The containers whose controls added later are bound too (a page a screen adds).</summary>
        private readonly List<Control> followed = new List<Control>();
        /// <summary>The items the user changed, with their value from before the first change.</summary>
        private readonly Dictionary<string, object> changed = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private IAppletItemManager manager;
        private int viewHandle;
        private DTGSVItems items;
        private IResource resource;
        private bool showing;

        public bool RegisterStatus { get; set; }

        /// <summary>Registers as a view and binds the controls found in the container.</summary>
        public void Register(IAppletItemManager appletItemManager, Control container)
        {
            UnRegister();
            if (appletItemManager == null || container == null)
                return;
            manager = appletItemManager;
            // fncRegisterView calls SetAppletItemManagRef, which gives the view handle.
            manager.fncRegisterView(this);
            items = new DTGSVItems(manager, viewHandle);
            resource = container as IResource;
            Bind(container);
            RegisterStatus = true;
        }

        public void UnRegister()
        {
            foreach (Binding binding in bindings)
                binding.Detach();
            bindings.Clear();
            foreach (Control container in followed)
                container.ControlAdded -= OnControlAdded;
            followed.Clear();
            if (items != null)
                items.Dispose();
            if (manager != null)
                manager.fncUnRegisterView(this);
            items = null;
            manager = null;
            RegisterStatus = false;
        }

        /// <summary>The user's changes stay: the list of changed items is cleared.</summary>
        public void CommitDataChanges()
        {
            changed.Clear();
        }

        /// <summary>Puts back the values the changed items had before the user changed them.</summary>
        public void DiscardDataChanges()
        {
            var before = changed.ToList();
            changed.Clear();
            if (items == null)
                return;
            foreach (KeyValuePair<string, object> entry in before)
                items.PutItemValue(entry.Key, entry.Value);
        }

        public DataState ControlDataModifiedStatus()
        {
            return changed.Count > 0 ? DataState.Modified : DataState.Clean;
        }

        #region Binding
        private void Bind(Control container)
        {
            container.ControlAdded += OnControlAdded;
            followed.Add(container);
            foreach (Control control in container.Controls)
                BindOne(control);
        }

        private void BindOne(Control control)
        {
            Binding binding = null;
            if (control is DTGLabelTextUnit)
                binding = BindText((DTGLabelTextUnit)control);
            else if (control is DTGLblCmbUnit)
                binding = BindCombo((DTGLblCmbUnit)control);
            else if (control is DTGCheckBox)
                binding = BindCheck((DTGCheckBox)control);
            else if (control is DTGLabel)
                binding = BindLabel((DTGLabel)control);
            else if (control is DTGTrend)
                binding = BindTrend((DTGTrend)control);
            else
                Bind(control);
            if (binding != null)
            {
                bindings.Add(binding);
                ShowValue(binding);
            }
        }

        /// <summary>A control added to the screen after Register (a page) is bound as it comes.</summary>
        private void OnControlAdded(object sender, ControlEventArgs e)
        {
            BindOne(e.Control);
        }

        /// <summary>Registers the item; false when there is no such item.</summary>
        private bool RegisterItem(string name)
        {
            return !string.IsNullOrEmpty(name) && (items.GetItemByName(name) != null || items.Register(DataTypeId.Double, name) != null);
        }

        private Binding NewBinding(Control control, string item, string unit)
        {
            if (!RegisterItem(item))
                return null;
            return new Binding { Control = control, Item = item, Unit = RegisterItem(unit) ? unit : null, Detach = () => { } };
        }

        private Binding BindText(DTGLabelTextUnit control)
        {
            Binding binding = NewBinding(control, control.ObjectNameText, control.ObjectNameUnit);
            if (binding == null)
                return null;
            TextBox box = control.InnerTextBox;
            EventHandler leave = (sender, e) => WriteText(binding);
            KeyEventHandler key = (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    WriteText(binding);
            };
            box.Leave += leave;
            box.KeyDown += key;
            binding.Detach = () =>
            {
                box.Leave -= leave;
                box.KeyDown -= key;
            };
            return binding;
        }

        private Binding BindCombo(DTGLblCmbUnit control)
        {
            Binding binding = NewBinding(control, control.ObjectNameCombo, control.ObjectNameUnit);
            if (binding == null)
                return null;
            if (items.Enumeration(binding.Item).Count > 0 && RegisterItem(LIMIT + binding.Item))
                binding.Limit = LIMIT + binding.Item;
            ComboBox combo = control.InnerComboBox;
            // Mono raises no SelectionChangeCommitted for a choice by keys: a change not made in ShowValue is the user's.
            EventHandler selected = (sender, e) =>
            {
                int index = combo.SelectedIndex;
                if (!showing && index >= 0 && index < binding.Codes.Count)
                    Write(binding, binding.Codes[index]);
            };
            combo.SelectedIndexChanged += selected;
            binding.Detach = () => combo.SelectedIndexChanged -= selected;
            return binding;
        }

        private Binding BindCheck(DTGCheckBox control)
        {
            Binding binding = NewBinding(control, control.ObjectNameCheck, null);
            if (binding == null)
                return null;
            CheckBox box = control.InnerCheckBox;
            EventHandler checkedChanged = (sender, e) =>
            {
                if (!showing)
                    Write(binding, box.Checked ? 1 : 0);
            };
            box.CheckedChanged += checkedChanged;
            binding.Detach = () => box.CheckedChanged -= checkedChanged;
            return binding;
        }

        private Binding BindLabel(DTGLabel control)
        {
            return NewBinding(control, control.ObjectNameLabel, null);
        }

        private Binding BindTrend(DTGTrend control)
        {
            Binding binding = NewBinding(control, control.ObjectNameTrend, null);
            if (binding == null)
                return null;
            control.Sample(items, resource);
            binding.Detach = () => control.Sample(null, null);
            return binding;
        }
        #endregion

        #region Showing values
        /// <summary>Shows the binding's item (and unit) in its control.</summary>
        private void ShowValue(Binding binding)
        {
            if (items == null)
                return;
            object value = items.GetItemCurrentValue(binding.Item);
            showing = true;
            try
            {
                var text = binding.Control as DTGLabelTextUnit;
                var combo = binding.Control as DTGLblCmbUnit;
                var check = binding.Control as DTGCheckBox;
                var label = binding.Control as DTGLabel;
                if (text != null)
                {
                    TextBox box = text.InnerTextBox;
                    // What the user is typing is not overwritten by a change from elsewhere.
                    if (!(box.Focused && box.Modified))
                    {
                        box.Text = ItemText.Show(items, binding.Item, value, text.SetPrecision);
                        box.Modified = false;
                    }
                    if (binding.Unit != null)
                        text.CaptionUnit = UnitText(binding.Unit);
                }
                else if (combo != null)
                {
                    ShowCombo(binding, combo.InnerComboBox, value);
                    if (binding.Unit != null)
                        combo.CaptionUnit = UnitText(binding.Unit);
                }
                else if (check != null)
                {
                    int code;
                    bool on = ItemText.TryCode(value, out code) ? code != 0 : value is bool && (bool)value;
                    check.CheckState = on ? CheckState.Checked : CheckState.Unchecked;
                }
                else if (label != null)
                {
                    label.Caption = ItemText.Show(items, binding.Item, value, label.SetPrecision);
                }
            }
            finally
            {
                showing = false;
            }
        }

        /// <summary>Offers the enumeration's entries the limit list allows (slot 255) and selects the value.</summary>
        private void ShowCombo(Binding binding, ComboBox combo, object value)
        {
            int[] allowed = binding.Limit == null ? null : items.GetItemCurrentValue(binding.Limit) as int[];
            List<KeyValuePair<int, string>> entries = items.Enumeration(binding.Item);
            var offered = entries.Where((entry, i) => allowed == null || (i < allowed.Length && allowed[i] == 255)).ToList();
            // The list is filled again only when the entries offered changed.
            if (!offered.Select(e => e.Key).SequenceEqual(binding.Codes) || combo.Items.Count != offered.Count)
            {
                binding.Codes.Clear();
                binding.Codes.AddRange(offered.Select(e => e.Key));
                combo.BeginUpdate();
                combo.Items.Clear();
                combo.Items.AddRange(offered.Select(e => (object)e.Value).ToArray());
                combo.EndUpdate();
            }
            int code;
            combo.SelectedIndex = ItemText.TryCode(value, out code) ? binding.Codes.IndexOf(code) : -1;
        }

        /// <summary>The unit item's enumeration text, or its value.</summary>
        private string UnitText(string unitItem)
        {
            return ItemText.Show(items, unitItem, items.GetItemCurrentValue(unitItem), 0);
        }
        #endregion

        #region Writing values
        /// <summary>Writes what the user typed; a value that is not accepted is replaced by the item's value.</summary>
        private void WriteText(Binding binding)
        {
            var control = (DTGLabelTextUnit)binding.Control;
            TextBox box = control.InnerTextBox;
            if (items == null || control.ReadOnly || !box.Modified)
                return;
            object current = items.GetItemCurrentValue(binding.Item);
            string typed = box.Text.Trim();
            KeyValuePair<int, string> entry = items.Enumeration(binding.Item).FirstOrDefault(e => string.Equals(e.Value, typed, StringComparison.CurrentCultureIgnoreCase));
            double number;
            box.Modified = false;
            if (current is string)
                Write(binding, box.Text);
            else if (entry.Value != null)
                Write(binding, entry.Key);
            else if (ItemText.TryParse(typed, out number) && InLimits(control, number))
                Write(binding, number);
            else
                ShowValue(binding);
        }

        private static bool InLimits(DTGLabelTextUnit control, double number)
        {
            double limit;
            if (!string.IsNullOrEmpty(control.MinLimt) && ItemText.TryParse(control.MinLimt, out limit) && number < limit)
                return false;
            if (!string.IsNullOrEmpty(control.MaxLimt) && ItemText.TryParse(control.MaxLimt, out limit) && number > limit)
                return false;
            return true;
        }

        /// <summary>Writes the item's current value and notes the value it had before the user's first change.</summary>
        private void Write(Binding binding, object value)
        {
            if (items == null)
                return;
            object before = items.GetItemCurrentValue(binding.Item);
            // A value the user entered reaches the views as a raw value.
            if (items.Manager.PutValue(binding.Item, value, (int)StateInfo.DTGSVItemStateRawValue) != GeneralCodes.OK)
            {
                ShowValue(binding);
                return;
            }
            object original = changed.ContainsKey(binding.Item) ? changed[binding.Item] : before;
            if (Equals(original, items.GetItemCurrentValue(binding.Item)))
                changed.Remove(binding.Item);
            else
                changed[binding.Item] = original;
            // The item manager notifies only on a change; show the value as the item holds it.
            ShowValue(binding);
        }
        #endregion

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
            UnRegister();
            return ViewResult.OK;
        }

        /// <summary>Shows the changed item again in every control bound to it.</summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => ((IView)this).NotifyChanged(lAppletItemHandle, bShadowValue, lStateInfo, lUserlong)));
                return ViewResult.OK;
            }
            DTGSVItem item = items == null ? null : items.GetItemByHandle(lAppletItemHandle);
            if (item == null)
                return ViewResult.OK;
            foreach (Binding binding in bindings.ToList())
            {
                if (Same(binding.Item, item.ItemName) || Same(binding.Unit, item.ItemName) || Same(binding.Limit, item.ItemName))
                    ShowValue(binding);
            }
            return ViewResult.OK;
        }

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            viewHandle = lViewHandle;
            manager = clsAppletItemManager;
            return ViewResult.OK;
        }

        private static bool Same(string a, string b)
        {
            return a != null && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}
