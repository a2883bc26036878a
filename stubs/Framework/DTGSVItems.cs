// Stand-in for a view's access to the items of the maker's framework library (not to be had):
// DTGSVItem is one registered item, DTGSVItems registers items for its view at the item manager
// and reads and writes their values, starts sequences and serves the device description's
// enumerations, menu data, observe objects and general section.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGSVItem
    {
        public DTGSVItem(string itemName, DataTypeId dataType, int groupHandle, bool shadow)
        {
            ItemName = itemName;
            DataType = dataType;
            GroupHandle = groupHandle;
            Shadow = shadow;
        }

        public string ItemName { get; private set; }
        public DataTypeId DataType { get; private set; }
        public int ItemHandle { get; internal set; }
        public int GroupHandle { get; internal set; }
        public bool Shadow { get; private set; }
        public DTGSVItemType ItemType { get; set; }

        public event EventHandler<ValueChangedEventArgs> ValueChanged;

        public void RaiseEvent(object value, int stateInfo, bool shadow)
        {
            if (ValueChanged != null)
                ValueChanged(this, new ValueChangedEventArgs(value));
        }

        /// <summary>A registered item counts as true.</summary>
        public static implicit operator bool(DTGSVItem item)
        {
            return !ReferenceEquals(item, null);
        }
    }

    public class DTGSVItems : IDisposable
    {
        private readonly int viewHandle;
        /// <summary>Registrations by item name, the latest last: an item may be registered more than once.</summary>
        private readonly Dictionary<string, List<DTGSVItem>> registered = new Dictionary<string, List<DTGSVItem>>(StringComparer.OrdinalIgnoreCase);

        public DTGSVItems(IAppletItemManager appletItemManager, int viewHandle)
        {
            AppletItemManager = appletItemManager;
            this.viewHandle = viewHandle;
        }

        public IAppletItemManager AppletItemManager { get; private set; }

        internal AppletItemManager Manager
        {
            get { return (AppletItemManager)AppletItemManager; }
        }

        #region Registration
        public DTGSVItem Register(DataTypeId dataType, string itemName)
        {
            return Register(dataType, itemName, false, 0, DTGSVItemType.Normal);
        }

        public DTGSVItem Register(DataTypeId dataType, string itemName, bool shadow)
        {
            return Register(dataType, itemName, shadow, 0, DTGSVItemType.Normal);
        }

        public DTGSVItem Register(DataTypeId dataType, string itemName, bool shadow, int groupHandle)
        {
            return Register(dataType, itemName, shadow, groupHandle, DTGSVItemType.Normal);
        }

        public DTGSVItem Register(DataTypeId dataType, string itemName, bool shadow, DTGSVItemType itemType)
        {
            return Register(dataType, itemName, shadow, 0, itemType);
        }

        public DTGSVItem Register(DataTypeId dataType, string itemName, bool shadow, int groupHandle, short cycleTime, DTGSVItemType itemType)
        {
            return Register(dataType, itemName, shadow, groupHandle, itemType);
        }

        public DTGSVItem Register(DataTypeId dataType, string itemName, bool shadow, int groupHandle, DTGSVItemType itemType)
        {
            var item = new DTGSVItem(itemName, dataType, groupHandle, shadow) { ItemType = itemType };
            return Register(item) ? item : null;
        }

        public bool Register(DTGSVItem item)
        {
            int handle = 0;
            if (item != null)
                Manager.ReadDirect(item.ItemName, item.ItemType);
            if (item == null || AppletItemManager.fncRegisterViewAtAppletItem(item.ItemName, item.Shadow, viewHandle, ref handle, 0, 0) != GeneralCodes.OK)
                return false;
            var appletItem = Manager.Find(handle);
            item.ItemHandle = handle;
            if (item.GroupHandle == 0)
                item.GroupHandle = appletItem.Group;
            if (appletItem.Kind == DTGSVItemType.DTGSVITypeRecord || appletItem.Kind == DTGSVItemType.DTGSVITypeSequence)
                item.ItemType = appletItem.Kind;
            List<DTGSVItem> list;
            if (!registered.TryGetValue(item.ItemName, out list))
                registered[item.ItemName] = list = new List<DTGSVItem>();
            list.Add(item);
            // A notification-only item's value reaches its view by notification: at once.
            var view = Manager.GetView(viewHandle);
            if (item.ItemType == DTGSVItemType.NOTIFicationOnly && view != null)
                view.NotifyChanged(handle, false, 0, 0);
            return true;
        }

        public void UnRegister(DTGSVItem item)
        {
            if (item == null)
                return;
            List<DTGSVItem> list;
            if (!registered.TryGetValue(item.ItemName, out list) || !list.Remove(item))
                return;
            AppletItemManager.fncUnRegisterViewAtAppletItem(viewHandle, item.ItemHandle, item.Shadow);
            if (list.Count == 0)
                registered.Remove(item.ItemName);
        }

        /// <summary>Registers the frame's own items a screen follows.</summary>
        public bool RegisterFDTItems()
        {
            foreach (string name in new[] { "&&private&&Connect", "&&private&&CountryCode", "&&private&&UserLevel", "&&private_Fdt&&Locked", "&&private&&CurrentSource" })
                Register(DataTypeId.DATA_BIN_T, name, false, DTGSVItemType.PRIVATE);
            return true;
        }

        public DTGSVItem GetItemByName(string itemName)
        {
            List<DTGSVItem> list;
            return itemName != null && registered.TryGetValue(itemName, out list) ? list[list.Count - 1] : null;
        }

        public DTGSVItem GetItemByHandle(int appletItemHandle)
        {
            return registered.Values.Select(l => l[l.Count - 1]).FirstOrDefault(i => i.ItemHandle == appletItemHandle);
        }
        #endregion

        #region Values
        public object GetItemCurrentValue(string itemName)
        {
            return Manager.GetValue(itemName, false);
        }

        public object GetItemCurrentValue(string itemName, bool shadow)
        {
            return Manager.GetValue(itemName, shadow);
        }

        public object GetItemCurrentValue(string itemName, bool shadow, DTGSVItemType itemType)
        {
            Manager.ReadDirect(itemName, itemType);
            return Manager.GetValue(itemName, shadow);
        }

        public object GetItemCurrentValue(DTGSVItem item)
        {
            return item == null ? null : Manager.GetValue(item.ItemName, item.Shadow);
        }

        public object GetItemOldValue(string itemName)
        {
            var item = Manager.Find(itemName);
            return item == null ? null : item.Old;
        }

        public GeneralCodes PutItemValue(string itemName, object value)
        {
            return Manager.PutValue(itemName, value);
        }
        #endregion

        #region Device description
        /// <summary>The enumeration as "code=text" pairs separated by ';'.</summary>
        public string FncEnumFromDdm2String(string itemName)
        {
            var list = Enumeration(itemName);
            var text = new StringBuilder();
            foreach (var pair in list)
                text.Append(pair.Key.ToString(CultureInfo.InvariantCulture)).Append('=').Append(pair.Value).Append(';');
            return text.ToString();
        }

        public int FncEnumValFromPos(string itemName, int position)
        {
            var list = Enumeration(itemName);
            return position >= 0 && position < list.Count ? list[position].Key : -1;
        }

        /// <summary>The enumeration of that name, or the one of the item of that name.</summary>
        public List<KeyValuePair<int, string>> Enumeration(string name)
        {
            var dd = Manager.Description;
            List<KeyValuePair<int, string>> list;
            ItemDefinition def;
            if (name != null && dd.Enumerations.TryGetValue(name, out list))
                return list;
            if (name != null && dd.Items.TryGetValue(name, out def) && def.Enumeration != null && dd.Enumerations.TryGetValue(def.Enumeration, out list))
                return list;
            return new List<KeyValuePair<int, string>>();
        }

        /// <summary>The unit the device description gives the item; empty when it gives none.</summary>
        public string UnitOf(string itemName)
        {
            ItemDefinition def;
            if (itemName != null && Manager.Description.Items.TryGetValue(itemName, out def))
                return def.Unit ?? string.Empty;
            return string.Empty;
        }

        public Hashtable GetNormalMenuData(string menuName)
        {
            var table = new Hashtable();
            MenuDefinition menu;
            if (menuName != null && Manager.Description.Menus.TryGetValue(menuName, out menu))
            {
                table["Caption"] = menu.Caption;
                table["Sections"] = menu.Sections;
                table["FunctionName"] = menu.FunctionName;
            }
            return table;
        }

        public bool CheckForMenuItem(string sectionName)
        {
            return sectionName != null && Manager.Description.Menus.ContainsKey(sectionName.Trim());
        }

        public string GetGeneralSectionData(string key)
        {
            string value;
            return Manager.Description.General.TryGetValue(key, out value) ? value : string.Empty;
        }

        /// <summary>The objects the observe page shows; read-only mode adds its own.</summary>
        public ObserveObject_struct[] GetObserveObjects()
        {
            var dd = Manager.Description;
            var names = new List<string>(dd.ObserveObjects);
            if (Convert.ToInt32(Manager.GetValue(HartDevice.READ_ONLY_MODE, false) ?? 0) != 0)
                names.AddRange(dd.ObserveObjectsReadOnly);
            return names.Select(n => new ObserveObject_struct { DisplaySVDObject = n }).ToArray();
        }

        public string FetchHelpFileName()
        {
            return GetGeneralSectionData("HelpFile");
        }
        #endregion

        #region Datasets and sequences
        /// <summary>Takes the instance dataset last saved to the database back as current values.</summary>
        public GeneralCodes LoadFromDatabase(string path)
        {
            return Manager.LoadDatabase();
        }

        /// <summary>Takes the device's values (as last read) as current values.</summary>
        public GeneralCodes LoadFromDevice(string path)
        {
            return Manager.LoadDeviceValues();
        }

        public void SaveToDatabase(string path)
        {
            Manager.SaveDatabase();
        }

        public void CompareDeviceAndInstanceDataset()
        {
            Manager.CompareDatasets();
        }

        /// <summary>Asks the frame to connect.</summary>
        public void Connect(string parameter)
        {
            if (Manager.ConnectRequest != null)
                Manager.ConnectRequest(parameter);
        }

        /// <summary>Asks the frame to close the screen of that invoke id.</summary>
        public void CloseActivex(string invokeId)
        {
            if (Manager.CloseActivex != null)
                Manager.CloseActivex(invokeId);
        }

        public GeneralCodes StartSequence(string sequenceName)
        {
            return Manager.Sequences.Start(sequenceName);
        }

        public void StartAdjust(string sequenceName)
        {
            Manager.Sequences.Adjust(sequenceName);
        }

        public void Dispose()
        {
            foreach (var item in registered.Values.SelectMany(l => l).ToList())
                UnRegister(item);
        }
        #endregion
    }
}
