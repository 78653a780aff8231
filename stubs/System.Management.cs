// Stand-in for System.Management (WMI), whose Mono build throws NotImplementedException for every
// query. Answers the three classes CommonFunction asks about from this machine:
// Win32_Processor (ProcessorId, AddressWidth) and Win32_BaseBoard (SerialNumber).
namespace System.Management
{
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public class ConnectionOptions
    {
    }

    public class ManagementScope
    {
        /// <summary>
        /// This constructor ignores the path and options, so every query answers from this machine
        /// whatever scope is passed; WMI's ManagementScope connects to the named namespace.
        /// </summary>
        public ManagementScope(string path, ConnectionOptions options)
        {
        }
    }

    public class ObjectQuery
    {
        internal string QueryString;

        public ObjectQuery(string query)
        {
            QueryString = query;
        }
    }

    public class ManagementObjectSearcher
    {
        private ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.query = query;
        }

        /// <summary>
        /// "select ... from CLASS": every instance of CLASS, with all its properties.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            // Only the word after "from" is used and any where clause is ignored, so all instances
            // come back, whereas WMI returns only those matching the where clause.
            string[] words = query.QueryString.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => w.Equals("from", StringComparison.OrdinalIgnoreCase));
            return new ManagementClass(words[from + 1]).GetInstances();
        }
    }

    public class ManagementClass
    {
        private string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            switch (path.ToLowerInvariant())
            {
                case "win32_processor":
                    // One instance per physical processor, as WMI gives.
                    foreach (Dictionary<string, string> cpu in CpuInfo().GroupBy(c => c.ContainsKey("physical id") ? c["physical id"] : "").Select(g => g.First()))
                    {
                        ManagementObject mo = new ManagementObject();
                        mo.Values["ProcessorId"] = ProcessorId(cpu);
                        mo.Values["AddressWidth"] = (ushort)(Environment.Is64BitOperatingSystem ? 64 : 32);
                        list.Add(mo);
                    }
                    break;
                case "win32_baseboard":
                    {
                        ManagementObject mo = new ManagementObject();
                        mo.Values["SerialNumber"] = BoardSerial();
                        list.Add(mo);
                    }
                    break;
            }
            return new ManagementObjectCollection(list);
        }

        /// <summary>
        /// The blocks of /proc/cpuinfo, one per logical processor.
        /// </summary>
        private static List<Dictionary<string, string>> CpuInfo()
        {
            List<Dictionary<string, string>> cpus = new List<Dictionary<string, string>>();
            Dictionary<string, string> cpu = null;
            foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
            {
                int colon = line.IndexOf(':');
                if (colon < 0)
                {
                    cpu = null;
                    continue;
                }
                if (cpu == null)
                {
                    cpu = new Dictionary<string, string>();
                    cpus.Add(cpu);
                }
                cpu[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
            }
            return cpus;
        }

        /// <summary>
        /// The processor's identification numbers (x86: family, model, stepping; ARM: implementer,
        /// architecture, variant, part, revision) in hex, padded to 16 digits like WMI's ProcessorId.
        /// </summary>
        private static string ProcessorId(Dictionary<string, string> cpu)
        {
            string id = "";
            foreach (string key in new string[] { "cpu family", "model", "stepping", "CPU implementer", "CPU architecture", "CPU variant", "CPU part", "CPU revision" })
            {
                string value;
                long n;
                if (!cpu.TryGetValue(key, out value))
                    continue;
                if (value.StartsWith("0x"))
                    id += Convert.ToInt64(value.Substring(2), 16).ToString("X");
                else if (long.TryParse(value, out n))
                    id += n.ToString("X");
            }
            // The digits come from /proc/cpuinfo fields, not from the CPUID values WMI reports, so
            // the result need not match the ProcessorId Windows gives for the same processor.
            return id.PadLeft(16, '0');
        }

        /// <summary>
        /// The board's serial from DMI; where the machine has none readable, its machine id.
        /// </summary>
        private static string BoardSerial()
        {
            string serial = "";
            try
            {
                serial = File.ReadAllText("/sys/class/dmi/id/board_serial").Trim();
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            if (serial == "")
                serial = File.ReadAllText("/etc/machine-id").Trim();
            return serial;
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private List<ManagementObject> list;

        internal ManagementObjectCollection(List<ManagementObject> list)
        {
            this.list = list;
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        internal Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException here, while WMI throws
            // ManagementException.
            get { return Values[propertyName]; }
        }

        public PropertyDataCollection Properties
        {
            get { return new PropertyDataCollection(Values); }
        }
    }

    public class PropertyDataCollection
    {
        private Dictionary<string, object> values;

        internal PropertyDataCollection(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public PropertyData this[string propertyName]
        {
            get { return new PropertyData(values[propertyName]); }
        }
    }

    public class PropertyData
    {
        private object value;

        internal PropertyData(object value)
        {
            this.value = value;
        }

        public object Value
        {
            get { return value; }
        }
    }
}
