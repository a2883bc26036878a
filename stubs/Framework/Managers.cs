// Stand-in for the sequence, record and menu managers of the maker's framework library (not to be
// had). Each works for one view through its DTGSVItems: a sequence or record is an item whose value
// is its state; the view forwards that item's change to RaiseEvent, which raises the state event.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGSequence
    {
        private readonly DTGSVItems items;

        internal DTGSequence(string identifier, DTGSVItems items)
        {
            Identifier = identifier;
            this.items = items;
        }

        public string Identifier { get; private set; }

        public event EventHandler<SequenceStateEventArgs> SequenceStateChanged;

        /// <summary>SEQACTION_NONE lets the sequence go on; DTGSEQ_CANCEL aborts it.</summary>
        public void DOAction(Sequence action)
        {
            items.Manager.Sequences.Action(Identifier, action);
        }

        public GeneralCodes Force()
        {
            return items.Manager.Sequences.Start(Identifier);
        }

        public void RaiseEvent(string itemName, object value, int stateInfo, bool shadow)
        {
            if (SequenceStateChanged != null)
                SequenceStateChanged(this, new SequenceStateEventArgs((Sequence)Convert.ToInt32(value)));
        }
    }

    public class DTGSequenceManager
    {
        private readonly DTGSVItems items;
        private readonly List<DTGSequence> sequences = new List<DTGSequence>();

        public DTGSequenceManager(DTGSVItems items)
        {
            this.items = items;
        }

        public DTGSequence RegisterSequence(string identifier, int options)
        {
            var sequence = GetSequenceByIdentifier(identifier);
            if (sequence != null)
                return sequence;
            if (identifier == null || !items.Manager.Description.Sequences.ContainsKey(identifier)
                || items.Register(DataTypeId.Int32, identifier, false, DTGSVItemType.DTGSVITypeSequence) == null)
                return null;
            sequence = new DTGSequence(identifier, items);
            sequences.Add(sequence);
            return sequence;
        }

        public List<DTGSequence> FetchAllRegisteredSequences()
        {
            return new List<DTGSequence>(sequences);
        }

        /// <summary>Sequence names are case-sensitive.</summary>
        public DTGSequence GetSequenceByIdentifier(string identifier)
        {
            return sequences.FirstOrDefault(s => s.Identifier == identifier);
        }
    }

    public class DTGRecord
    {
        private readonly DTGSVItems items;

        internal DTGRecord(string identifier, DTGSVItems items)
        {
            Identifier = identifier;
            this.items = items;
        }

        public string Identifier { get; private set; }

        public event EventHandler<RecordStateEventArgs> RecordStateChanged;

        /// <summary>The view's answer to a failed record: go on (OK), or retry/abort (ABORTSEQUENCE).</summary>
        public void DoAction(RecordState action)
        {
            items.Manager.Sequences.RecordAction(action);
        }

        public RecordState FetchRecordState()
        {
            return items.Manager.Sequences.StateOf(Identifier);
        }

        /// <summary>Command number, HART response code and device status byte of the last answer.</summary>
        public int[] GetRecordResponseCode()
        {
            return items.Manager.Sequences.ResponseOf(Identifier);
        }

        public void RaiseEvent(string itemName, object value, int stateInfo, bool shadow)
        {
            if (RecordStateChanged != null)
                RecordStateChanged(this, new RecordStateEventArgs((RecordState)Convert.ToInt32(value)));
        }
    }

    public class DTGRecordManager
    {
        private readonly DTGSVItems items;
        private readonly List<DTGRecord> records = new List<DTGRecord>();

        public DTGRecordManager(DTGSVItems items)
        {
            this.items = items;
        }

        public void RegisterAllRecords()
        {
            foreach (string name in items.Manager.Description.Records.Keys)
            {
                if (GetRecordByIdentifier(name) == null && items.Register(DataTypeId.Int32, name, false, DTGSVItemType.DTGSVITypeRecord) != null)
                    records.Add(new DTGRecord(name, items));
            }
        }

        public List<DTGRecord> FetchAllRegisteredRecords()
        {
            return new List<DTGRecord>(records);
        }

        public DTGRecord GetRecordByIdentifier(string identifier)
        {
            return records.FirstOrDefault(r => string.Equals(r.Identifier, identifier, StringComparison.OrdinalIgnoreCase));
        }

        public void UnRegisterRecord(string identifier)
        {
            var record = GetRecordByIdentifier(identifier);
            if (record == null)
                return;
            records.Remove(record);
            items.UnRegister(items.GetItemByName(identifier));
        }
    }

    public class DTGMenu
    {
        internal DTGMenu(MenuDefinition definition)
        {
            Caption = definition.Caption;
            Sections = (definition.Sections ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
        }

        public string Caption { get; private set; }
        public string[] Sections { get; private set; }
    }

    /// <summary>Keeps the DTM's menus in the item manager, where the frame shows them.</summary>
    public class DTGMenuManager
    {
        private readonly DTGSVItems items;

        public DTGMenuManager(DTGSVItems items)
        {
            this.items = items;
        }

        public void AddMenu(string menuName, MenuType menuType)
        {
            var menus = items.Manager.Menus;
            var entry = menus.FirstOrDefault(m => m.Name == menuName);
            if (entry == null)
                menus.Add(entry = new MenuEntry { Name = menuName });
            entry.Type = menuType;
            entry.Enabled = menuType == MenuType.MENUPOS_MAIN || menuType == MenuType.MENUPOS_CONNECT;
            items.Manager.OnMenusChanged();
        }

        /// <summary>Connect menus while disconnected, the others while connected; main menus always.</summary>
        public void EnableDisableMenus(ConnectState state)
        {
            bool connected = state == ConnectState.CONNECTSTATE_CONNECT;
            foreach (var entry in items.Manager.Menus)
            {
                if (entry.Type == MenuType.MENUPOS_CONNECT)
                    entry.Enabled = !connected;
                else if (entry.Type == MenuType.MENUPOS_DISCONNECT)
                    entry.Enabled = connected;
            }
            items.Manager.OnMenusChanged();
        }

        public DTGMenu GetMenu(string menuIdentifier)
        {
            MenuDefinition definition;
            return menuIdentifier != null && items.Manager.Description.Menus.TryGetValue(menuIdentifier, out definition) ? new DTGMenu(definition) : null;
        }
    }
}
