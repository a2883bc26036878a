// Stand-in for the sequence and record handling of the maker's framework library (not to be had).
// A sequence runs its records in order against the HART device stand-in; its state is the value
// of the sequence's item (ACTIVE_READ / ACTIVE_WRITE / ACTIVE_ADJUST / OK / ABORTED), and a record
// that fails sets its record item to a communication error and waits for the view's DoAction.
// Work is queued: a sequence started while another runs starts after it.
// An item read on its own (a direct-connection or online item) goes through the read record that
// holds it, into the item's shadow value.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVEVIO.DTM500.Library
{
    public sealed class SequenceEngine
    {
        /// <summary>Tries of one record before the sequence gives up on it.</summary>
        private const int MAX_TRIES = 20;

        private readonly AppletItemManager manager;
        private readonly Queue<Action> work = new Queue<Action>();
        private readonly HashSet<string> cancelled = new HashSet<string>();
        private readonly Dictionary<string, int[]> responses = new Dictionary<string, int[]>(StringComparer.OrdinalIgnoreCase);
        private RecordState? recordAction;
        private bool draining;

        public SequenceEngine(AppletItemManager manager)
        {
            this.manager = manager;
        }

        /// <summary>Names of the sequences run so far, in order, with their outcome.</summary>
        public List<string> History { get; } = new List<string>();

        public GeneralCodes Start(string sequenceName)
        {
            if (sequenceName == null || !manager.Description.Sequences.ContainsKey(sequenceName))
                return GeneralCodes.InvalidArguments;
            Enqueue(() => Run(sequenceName));
            return GeneralCodes.OK;
        }

        /// <summary>The adjust step the view asks for after a read.</summary>
        public void Adjust(string sequenceName)
        {
            Enqueue(() =>
            {
                SetState(sequenceName, Sequence.SEQSTATE_ACTIVE_ADJUST);
                SetState(sequenceName, Sequence.SEQSTATE_OK);
            });
        }

        public void Action(string sequenceName, Sequence action)
        {
            if (action == Sequence.DTGSEQ_CANCEL || action == Sequence.CloseDevice)
                cancelled.Add(sequenceName);
        }

        public void RecordAction(RecordState action)
        {
            recordAction = action;
        }

        public RecordState StateOf(string recordName)
        {
            var item = manager.Find(recordName);
            return item == null ? RecordState.RECSTATE_OK : (RecordState)Convert.ToInt32(item.Current);
        }

        public int[] ResponseOf(string recordName)
        {
            int[] response;
            return responses.TryGetValue(recordName, out response) ? (int[])response.Clone() : new int[3];
        }

        /// <summary>Reads one item through the read record that holds it into the item's shadow value.</summary>
        public void Read(AppletItem item)
        {
            var record = manager.Description.Records.Values.FirstOrDefault(r => !r.Write && r.Items.Contains(item.Name, StringComparer.OrdinalIgnoreCase));
            if (record == null)
                return;
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            object value;
            if (manager.Device.Read(record, values)[1] == 0 && values.TryGetValue(item.Name, out value))
                manager.PutShadow(item, DeviceDescription.ConvertTo(item.Type, value));
        }

        private void Enqueue(Action action)
        {
            work.Enqueue(action);
            if (draining)
                return;
            draining = true;
            try
            {
                while (work.Count > 0)
                    work.Dequeue()();
            }
            finally
            {
                draining = false;
            }
        }

        private void SetState(string sequenceName, Sequence state)
        {
            var item = manager.Find(sequenceName);
            item.Old = item.Current;
            item.Current = (int)state;
            manager.Notify(item, false, 0);
        }

        private void Run(string sequenceName)
        {
            cancelled.Remove(sequenceName);
            bool? writing = null;
            foreach (string recordName in manager.Description.Sequences[sequenceName])
            {
                RecordDefinition record;
                if (!manager.Description.Records.TryGetValue(recordName, out record))
                    continue;
                if (writing != record.Write)
                {
                    writing = record.Write;
                    SetState(sequenceName, record.Write ? Sequence.SEQSTATE_ACTIVE_WRITE : Sequence.SEQSTATE_ACTIVE_READ);
                }
                if (cancelled.Contains(sequenceName) || !RunRecord(sequenceName, record))
                {
                    History.Add(sequenceName + " aborted");
                    SetState(sequenceName, Sequence.SEQSTATE_ABORTED);
                    return;
                }
            }
            History.Add(sequenceName);
            SetState(sequenceName, Sequence.SEQSTATE_OK);
        }

        private bool RunRecord(string sequenceName, RecordDefinition record)
        {
            for (int attempt = 1; ; attempt++)
            {
                var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                if (record.Write)
                {
                    foreach (string name in record.Items)
                        values[name] = manager.GetValue(name, false);
                }
                int[] response = record.Write ? manager.Device.Write(record, values) : manager.Device.Read(record, values);
                responses[record.Name] = response;
                var recordItem = manager.Find(record.Name);
                if (response[1] == 0)
                {
                    recordItem.Current = (int)RecordState.RECSTATE_OK;
                    foreach (var pair in values)
                    {
                        if (record.Write)
                        {
                            var item = manager.Find(pair.Key);
                            if (item != null)
                                manager.PutShadow(item, item.Current);
                        }
                        else
                        {
                            manager.PutDeviceValue(pair.Key, pair.Value);
                        }
                    }
                    return true;
                }
                recordAction = null;
                recordItem.Old = recordItem.Current;
                recordItem.Current = (int)(record.Write ? RecordState.RECSTATE_COMMERROR_DOWNLOAD : RecordState.RECSTATE_COMMERROR);
                manager.Notify(recordItem, false, 0);
                if (cancelled.Contains(sequenceName) || recordAction == null)
                    return false;
                if (recordAction == RecordState.RECSTATE_OK)
                    return true;
                if (attempt >= MAX_TRIES)
                    return false;
            }
        }
    }
}
