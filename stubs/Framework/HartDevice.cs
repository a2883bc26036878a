// Stand-in for the HART field device (a device is not rebuilt): it holds the device's variable
// values. A read record answers with them, a write record stores them. Write protection, HART
// revision and read-only mode are its own variables, set from the frame's device settings.
using System;
using System.Collections.Generic;

namespace DRAVEVIO.DTM500.Library
{
    public sealed class HartDevice
    {
        public const string WRITE_PROTECTION = "WRITE_PROTECTION_SOFTWARE";
        public const string READ_ONLY_MODE = "HART_READ_ONLY_MODE";
        public const string HART_REVISION = "CMD_REV";

        /// <summary>HART response code "write protected".</summary>
        public const int RC_WRITE_PROTECTED = 7;
        /// <summary>HART response code "device busy".</summary>
        public const int RC_BUSY = 32;

        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The device answers this many requests with "busy" before it answers again.</summary>
        public int BusyAnswers { get; set; }

        public HartDevice(DeviceDescription dd)
        {
            foreach (var def in dd.Items.Values)
                values[def.Name] = dd.DefaultValue(def);
            values[HART_REVISION] = 5.0;
        }

        public object this[string name]
        {
            get { object v; return values.TryGetValue(name, out v) ? v : null; }
            set { values[name] = value; }
        }

        public bool WriteProtected
        {
            get { return Convert.ToBoolean(this[WRITE_PROTECTION] ?? false); }
            set { this[WRITE_PROTECTION] = value ? 1 : 0; }
        }

        public int HartRevision
        {
            get { return Convert.ToInt32(this[HART_REVISION] ?? 5); }
            set { this[HART_REVISION] = (double)value; }
        }

        public bool ReadOnlyMode
        {
            get { return Convert.ToInt32(this[READ_ONLY_MODE] ?? 0) != 0; }
            set { this[READ_ONLY_MODE] = value ? 1 : 0; }
        }

        /// <summary>Answers a read command: the response bytes and the variables' values.</summary>
        public int[] Read(RecordDefinition record, IDictionary<string, object> answer)
        {
            int rc = Answer();
            if (rc == 0)
            {
                foreach (string name in record.Items)
                    answer[name] = this[name];
            }
            return new[] { record.Command, rc, 0 };
        }

        /// <summary>Answers a write command: stores the values unless the device is protected.</summary>
        public int[] Write(RecordDefinition record, IDictionary<string, object> request)
        {
            int rc = Answer();
            if (rc == 0 && WriteProtected)
                rc = RC_WRITE_PROTECTED;
            if (rc == 0)
            {
                foreach (var pair in request)
                    values[pair.Key] = pair.Value;
            }
            return new[] { record.Command, rc, 0 };
        }

        private int Answer()
        {
            if (BusyAnswers > 0)
            {
                BusyAnswers--;
                return RC_BUSY;
            }
            return 0;
        }
    }
}
