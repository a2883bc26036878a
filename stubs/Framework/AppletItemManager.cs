// Stand-in for the applet item manager of the maker's framework library (not to be had). It holds
// every item of the device description with its current value (the DTM's), shadow value (the
// device's as last read), old value and registrations; hands out item handles per view; calls
// NotifyChanged on every view registered on an item when it changes (on the views registered on
// its shadow value when only the device's value changes, and on a view it registers, for each
// item the view registered, with the item's current value); runs sequences and their
// records against the device stand-in; keeps the DTM's menus for the frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DRAVEVIO.DTM500.Library
{
    public sealed class AppletItem
    {
        public int Handle;
        public string Name;
        public string Type;
        public int Group;
        public DTGSVItemType Kind;
        public object Current;
        public object Shadow;
        public object Old;
        /// <summary>View handle to the user long each registered view gave.</summary>
        public readonly Dictionary<int, int> Views = new Dictionary<int, int>();
        /// <summary>View handle to the number of times the view registered the item.</summary>
        public readonly Dictionary<int, int> Registrations = new Dictionary<int, int>();
        /// <summary>The views registered on the shadow value (the device's).</summary>
        public readonly HashSet<int> ShadowViews = new HashSet<int>();
    }

    public sealed class MenuEntry
    {
        public string Name;
        public MenuType Type;
        public bool Enabled;
    }

    public sealed class AppletItemManager : IAppletItemManager, ISequence
    {
        private readonly Dictionary<string, AppletItem> items = new Dictionary<string, AppletItem>(StringComparer.OrdinalIgnoreCase);
        private readonly List<AppletItem> itemsByHandle = new List<AppletItem> { null };
        private readonly Dictionary<int, IView> views = new Dictionary<int, IView>();
        private int nextViewHandle = 1;

        public AppletItemManager(DeviceDescription dd, HartDevice device)
        {
            Description = dd;
            Device = device;
            Sequences = new SequenceEngine(this);
            Menus = new List<MenuEntry>();
            foreach (var def in dd.Items.Values)
                AddItem(def.Name, def.Type, def.Group, DTGSVItemType.Normal, dd.DefaultValue(def));
            foreach (var rec in dd.Records.Values)
                AddItem(rec.Name, "int", 0, DTGSVItemType.DTGSVITypeRecord, (int)RecordState.RECSTATE_OK);
            foreach (var seq in dd.Sequences.Keys)
                AddItem(seq, "int", 0, DTGSVItemType.DTGSVITypeSequence, (int)Sequence.SEQSTATE_OK);
        }

        public DeviceDescription Description { get; private set; }
        public HartDevice Device { get; private set; }
        public SequenceEngine Sequences { get; private set; }
        /// <summary>The DTM's menus as the start-always view added them, for the frame to show.</summary>
        public List<MenuEntry> Menus { get; private set; }
        /// <summary>Raised after a value written by the DTM or the frame changed, for the frame.</summary>
        public event Action<AppletItem> ValueChanged;
        /// <summary>Raised when a menu is added or its state changes.</summary>
        public event EventHandler MenusChanged;

        private AppletItem AddItem(string name, string type, int group, DTGSVItemType kind, object value)
        {
            var item = new AppletItem { Handle = itemsByHandle.Count, Name = name, Type = type, Group = group, Kind = kind, Current = value, Shadow = value, Old = value };
            items[name] = item;
            itemsByHandle.Add(item);
            return item;
        }

        /// <summary>
        /// The item of that name (case does not matter). The framework's own items (names that
        /// start with &amp;&amp;) come into being when first asked for; a limit list starts with
        /// every choice of its item allowed, and the project manager's items (tag name, address,
        /// descriptor) hold nothing until the frame sets them.
        /// </summary>
        public AppletItem Find(string name)
        {
            AppletItem item;
            if (name == null)
                return null;
            if (items.TryGetValue(name, out item))
                return item;
            if (!name.StartsWith("&&", StringComparison.Ordinal))
                return null;
            object initial = name.StartsWith("&&private_PM&&", StringComparison.OrdinalIgnoreCase) ? null : (object)0;
            const string LIMIT = "&&ObjectLimit&&";
            if (name.StartsWith(LIMIT, StringComparison.OrdinalIgnoreCase))
            {
                ItemDefinition def;
                List<KeyValuePair<int, string>> list;
                initial = null;
                if (Description.Items.TryGetValue(name.Substring(LIMIT.Length), out def) && !string.IsNullOrEmpty(def.Enumeration)
                    && Description.Enumerations.TryGetValue(def.Enumeration, out list))
                    initial = Enumerable.Repeat(255, list.Count).ToArray();
                return AddItem(name, "intarray", 0, DTGSVItemType.PrivateSVDItem, initial);
            }
            return AddItem(name, "any", 0, DTGSVItemType.PrivateSVDItem, initial);
        }

        public AppletItem Find(int handle)
        {
            return handle > 0 && handle < itemsByHandle.Count ? itemsByHandle[handle] : null;
        }

        public object GetValue(string name, bool shadow)
        {
            var item = Find(name);
            if (item == null)
                return null;
            return shadow ? item.Shadow : item.Current;
        }

        /// <summary>Writes the DTM's (current) value and notifies the item's views when it changed.</summary>
        public GeneralCodes PutValue(string name, object value)
        {
            return PutValue(name, value, 0);
        }

        public GeneralCodes PutValue(string name, object value, int stateInfo)
        {
            var item = Find(name);
            if (item == null)
                return GeneralCodes.InvalidArguments;
            object converted;
            try
            {
                converted = DeviceDescription.ConvertTo(item.Type, value);
            }
            catch (FormatException)
            {
                return GeneralCodes.invalidDataType;
            }
            catch (InvalidCastException)
            {
                return GeneralCodes.invalidDataType;
            }
            if (SameValue(item.Current, converted) && stateInfo == 0)
                return GeneralCodes.OK;
            item.Old = item.Current;
            item.Current = converted;
            // The framework's own items have no device value: their shadow is the value itself.
            if (item.Kind == DTGSVItemType.PrivateSVDItem)
                item.Shadow = converted;
            Notify(item, false, stateInfo);
            if (ValueChanged != null)
                ValueChanged(item);
            return GeneralCodes.OK;
        }

        /// <summary>A value read from the device: current and shadow both take it.</summary>
        public void PutDeviceValue(string name, object value)
        {
            var item = Find(name);
            if (item == null)
                return;
            object converted = DeviceDescription.ConvertTo(item.Type, value);
            bool changed = !SameValue(item.Current, converted);
            if (changed)
            {
                item.Shadow = converted;
                item.Old = item.Current;
                item.Current = converted;
                Notify(item, false, 0);
            }
            else
            {
                PutShadow(item, converted);
            }
        }

        /// <summary>The device's value changed alone: the views registered on the shadow value hear of it.</summary>
        public void PutShadow(AppletItem item, object value)
        {
            if (SameValue(item.Shadow, value))
                return;
            item.Shadow = value;
            foreach (int viewHandle in item.ShadowViews.ToList())
            {
                IView view;
                int userLong;
                if (views.TryGetValue(viewHandle, out view) && item.Views.TryGetValue(viewHandle, out userLong))
                    view.NotifyChanged(item.Handle, true, 0, userLong);
            }
        }

        /// <summary>
        /// An item of the device asked for as DirectConnection or Online while the device is
        /// connected: its shadow value is read from the device first.
        /// </summary>
        public void ReadDirect(string name, DTGSVItemType itemType)
        {
            var item = Find(name);
            if ((itemType == DTGSVItemType.DirectConnection || itemType == DTGSVItemType.Online) && item != null && item.Kind == DTGSVItemType.Normal
                && Convert.ToInt32(GetValue("&&private&&Connect", false)) == (int)ConnectState.ConnectionOn)
                Sequences.Read(item);
        }

        private static bool SameValue(object a, object b)
        {
            if (a is int[] || b is int[])
                return a is int[] && b is int[] && ((int[])a).SequenceEqual((int[])b);
            return Equals(a, b);
        }

        /// <summary>Calls NotifyChanged on every view registered on the item.</summary>
        public void Notify(AppletItem item, bool shadow, int stateInfo)
        {
            foreach (var registration in item.Views.ToList())
            {
                IView view;
                if (views.TryGetValue(registration.Key, out view))
                    view.NotifyChanged(item.Handle, shadow, stateInfo, registration.Value);
            }
        }

        public IView GetView(int viewHandle)
        {
            IView view;
            return views.TryGetValue(viewHandle, out view) ? view : null;
        }

        public void OnMenusChanged()
        {
            if (MenusChanged != null)
                MenusChanged(this, EventArgs.Empty);
        }

        /// <summary>The frame's handlers for a screen's connect and close requests.</summary>
        public Action<string> ConnectRequest { get; set; }
        public Action<string> CloseActivex { get; set; }

        #region Instance dataset
        private Dictionary<string, object> database;

        public void SaveDatabase()
        {
            database = items.Values.Where(i => i.Kind == DTGSVItemType.Normal).ToDictionary(i => i.Name, i => i.Current, StringComparer.OrdinalIgnoreCase);
        }

        public GeneralCodes LoadDatabase()
        {
            if (database == null)
                SaveDatabase();
            foreach (var pair in database)
                PutValue(pair.Key, pair.Value);
            return GeneralCodes.OK;
        }

        public GeneralCodes LoadDeviceValues()
        {
            foreach (var item in items.Values.Where(i => i.Kind == DTGSVItemType.Normal).ToList())
                PutValue(item.Name, item.Shadow);
            return GeneralCodes.OK;
        }

        /// <summary>Names of the items whose value differs from the device's.</summary>
        public List<string> CompareDatasets()
        {
            return items.Values.Where(i => i.Kind == DTGSVItemType.Normal && !SameValue(i.Current, i.Shadow)).Select(i => i.Name).ToList();
        }
        #endregion

        #region IAppletItemManager
        public GeneralCodes fncRegisterView(IView view)
        {
            int handle = nextViewHandle++;
            views[handle] = view;
            view.SetAppletItemManagRef(handle, this);
            // The new view is told the current value of each item it registered.
            foreach (var item in itemsByHandle.Skip(1).Where(i => i.Views.ContainsKey(handle)).ToList())
                view.NotifyChanged(item.Handle, false, 0, item.Views[handle]);
            return GeneralCodes.OK;
        }

        public void fncUnRegisterView(IView view)
        {
            foreach (var pair in views.Where(p => ReferenceEquals(p.Value, view)).ToList())
            {
                views.Remove(pair.Key);
                foreach (var item in itemsByHandle.Skip(1))
                {
                    item.Views.Remove(pair.Key);
                    item.Registrations.Remove(pair.Key);
                    item.ShadowViews.Remove(pair.Key);
                }
            }
        }

        public GeneralCodes fncStartFormbyRef(ref IView view, string formName)
        {
            return GeneralCodes.OK;
        }

        public GeneralCodes fncRegisterViewAtAppletItem(string itemName, bool shadow, int viewHandle, ref int appletItemHandle, int userLong, short cycleTime)
        {
            var item = Find(itemName);
            if (item == null)
                return GeneralCodes.InvalidArguments;
            int count;
            item.Registrations.TryGetValue(viewHandle, out count);
            item.Registrations[viewHandle] = count + 1;
            if (count == 0)
                item.Views[viewHandle] = userLong;
            if (shadow)
                item.ShadowViews.Add(viewHandle);
            appletItemHandle = item.Handle;
            return GeneralCodes.OK;
        }

        public int fncUnRegisterViewAtAppletItem(int viewHandle, int appletItemHandle, bool shadow)
        {
            var item = Find(appletItemHandle);
            if (item == null)
                return (int)GeneralCodes.InvalidArguments;
            // A view that registered the item more than once keeps it until the last unregistration.
            int count;
            item.Registrations.TryGetValue(viewHandle, out count);
            if (count > 1)
            {
                item.Registrations[viewHandle] = count - 1;
            }
            else
            {
                item.Registrations.Remove(viewHandle);
                item.Views.Remove(viewHandle);
                item.ShadowViews.Remove(viewHandle);
            }
            return (int)GeneralCodes.OK;
        }

        public GeneralCodes fncGetAsString(int appletItemHandle, ref string value, bool shadow)
        {
            var item = Find(appletItemHandle);
            if (item == null)
                return GeneralCodes.InvalidArguments;
            value = Convert.ToString(shadow ? item.Shadow : item.Current, CultureInfo.InvariantCulture);
            return GeneralCodes.OK;
        }

        public GeneralCodes fncGetBoolean(int appletItemHandle, ref bool value, bool shadow)
        {
            var item = Find(appletItemHandle);
            if (item == null)
                return GeneralCodes.InvalidArguments;
            value = Convert.ToBoolean(shadow ? item.Shadow : item.Current, CultureInfo.InvariantCulture);
            return GeneralCodes.OK;
        }

        public GeneralCodes fncGetUInt(int appletItemHandle, ref double value, bool shadow)
        {
            var item = Find(appletItemHandle);
            if (item == null)
                return GeneralCodes.InvalidArguments;
            value = Convert.ToDouble(shadow ? item.Shadow : item.Current, CultureInfo.InvariantCulture);
            return GeneralCodes.OK;
        }

        public GeneralCodes fncGetUIntValue(int appletItemHandle, ref double value)
        {
            return fncGetUInt(appletItemHandle, ref value, false);
        }

        public GeneralCodes fncPutStringValue(int appletItemHandle, string value)
        {
            var item = Find(appletItemHandle);
            return item == null ? GeneralCodes.InvalidArguments : PutValue(item.Name, value);
        }

        public GeneralCodes fncPutValueAsString(int appletItemHandle, string value)
        {
            return fncPutStringValue(appletItemHandle, value);
        }

        public GeneralCodes GetItemHandle(string itemName, out int appletItemHandle)
        {
            var item = Find(itemName);
            appletItemHandle = item == null ? 0 : item.Handle;
            return item == null ? GeneralCodes.InvalidArguments : GeneralCodes.OK;
        }

        public ISequence GetISequenceInstance
        {
            get { return this; }
        }
        #endregion

        #region ISequence
        public void GetAllRecordsOfSequence(string sequenceName, out List<string> records)
        {
            List<string> list;
            records = Description.Sequences.TryGetValue(sequenceName, out list) ? new List<string>(list) : new List<string>();
        }

        public void AddRecordsToSequence(string sequenceName, List<string> records, SequenceType sequenceType)
        {
            List<string> list;
            if (!Description.Sequences.TryGetValue(sequenceName, out list))
                return;
            foreach (string record in records)
            {
                if (!list.Contains(record))
                    list.Add(record);
            }
        }
        #endregion
    }
}
