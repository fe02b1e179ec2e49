// Stand-in for the System.Management (WMI) library: answers the small WQL subset the program sends
// ("SELECT a, b FROM Class [WHERE x = v AND y <> 'w']") from this machine's installed printers
// (Win32_Printer) and network interfaces (Win32_NetworkAdapter).
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; }
    }

    public class PropertyDataCollection : IEnumerable<PropertyData>
    {
        readonly List<PropertyData> _items;
        internal PropertyDataCollection(IEnumerable<PropertyData> items) { _items = items.ToList(); }
        public int Count => _items.Count;
        public PropertyData this[string name] =>
            _items.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
            ?? throw new ManagementException("Not found");
        public IEnumerator<PropertyData> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ManagementBaseObject : IDisposable
    {
        internal ManagementBaseObject(IEnumerable<PropertyData> props) { Properties = new PropertyDataCollection(props); }
        public PropertyDataCollection Properties { get; }
        public object this[string propertyName] => GetPropertyValue(propertyName);
        public object GetPropertyValue(string propertyName) => Properties[propertyName].Value;
        public void Dispose() { }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(IEnumerable<PropertyData> props) : base(props) { }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementObject>, IDisposable
    {
        readonly List<ManagementObject> _rows;
        internal ManagementObjectCollection(List<ManagementObject> rows) { _rows = rows; }
        public int Count => _rows.Count;
        public IEnumerator<ManagementObject> GetEnumerator() => _rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public void Dispose() { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        static readonly Regex Select = new Regex(@"^\s*SELECT\s+(.+?)\s+FROM\s+(\w+)(?:\s+WHERE\s+(.+?))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex Condition = new Regex(@"^\s*(\w+)\s*(=|<>|!=)\s*(?:'([^']*)'|(\S+))\s*$");
        readonly string _query;

        public ManagementObjectSearcher(string queryString) { _query = queryString; }

        /// <summary>
        /// Get throws here for a bad query or class. System.Management by default runs the query as
        /// the returned collection is enumerated, so there such errors come from the foreach.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            var m = Select.Match(_query ?? "");
            if (!m.Success) throw new ManagementException("Invalid query");
            List<Dictionary<string, object>> rows;
            switch (m.Groups[2].Value.ToLowerInvariant())
            {
                case "win32_printer": rows = Printers(); break;
                case "win32_networkadapter": rows = Adapters(); break;
                default: throw new ManagementException("Invalid class");
            }
            var columns = m.Groups[1].Value.Split(',').Select(c => c.Trim()).ToList();
            var conditions = m.Groups[3].Success
                ? Regex.Split(m.Groups[3].Value, @"\s+AND\s+", RegexOptions.IgnoreCase).Select(c => Condition.Match(c)).ToList()
                : new List<Match>();
            if (conditions.Any(c => !c.Success)) throw new ManagementException("Invalid query");
            var result = new List<ManagementObject>();
            foreach (var row in rows)
            {
                if (!conditions.All(c => Matches(row, c))) continue;
                // A selected column that the WMI class has but this stub does not fill is dropped
                // without error. Reading it from the row then throws ManagementException instead
                // of giving a value.
                var props = row.Where(p => columns.Contains("*") || columns.Contains(p.Key, StringComparer.OrdinalIgnoreCase));
                result.Add(new ManagementObject(props.Select(p => new PropertyData(p.Key, p.Value))));
            }
            return new ManagementObjectCollection(result);
        }

        static bool Matches(Dictionary<string, object> row, Match c)
        {
            var key = row.Keys.FirstOrDefault(k => string.Equals(k, c.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
            if (key == null) throw new ManagementException("Invalid query");
            var literal = c.Groups[3].Success ? c.Groups[3].Value : c.Groups[4].Value;
            var value = row[key];
            bool equal = value != null && string.Equals(Convert.ToString(value), literal, StringComparison.OrdinalIgnoreCase);
            // WQL: a comparison with a NULL property is never true.
            return value != null && (c.Groups[2].Value == "=" ? equal : !equal);
        }

        static List<Dictionary<string, object>> Printers()
        {
            var defaultName = new PrinterSettings().PrinterName;
            var rows = new List<Dictionary<string, object>>();
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                var ps = new PrinterSettings { PrinterName = name };
                var caps = new List<short>();
                if (ps.IsValid)
                {
                    if (ps.SupportsColor) caps.Add(2);   // Color Printing
                    if (ps.CanDuplex) caps.Add(3);       // Duplex Printing
                    if (ps.MaximumCopies > 1) caps.Add(4); // Copies
                }
                // Status and error state come only from PrinterSettings.IsValid, so a printer
                // shows only as idle or offline, never as printing or in an error, as WMI can
                // report. Capabilities hold at most codes 2, 3 and 4.
                rows.Add(new Dictionary<string, object>
                {
                    ["Name"] = name,
                    ["Default"] = name == defaultName,
                    ["PrinterStatus"] = (ushort)(ps.IsValid ? 3 : 7),      // Idle / Offline
                    ["DetectedErrorState"] = (ushort)(ps.IsValid ? 0 : 9), // Unknown (no error) / Offline
                    ["WorkOffline"] = !ps.IsValid,
                    ["Capabilities"] = caps.ToArray(),
                });
            }
            return rows;
        }

        static List<Dictionary<string, object>> Adapters()
        {
            var rows = new List<Dictionary<string, object>>();
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                var bytes = nic.GetPhysicalAddress().GetAddressBytes();
                var mac = bytes.Length == 0 || bytes.All(b => b == 0) ? null : string.Join(":", bytes.Select(b => b.ToString("X2")));
                bool software = nic.NetworkInterfaceType == NetworkInterfaceType.Loopback || nic.NetworkInterfaceType == NetworkInterfaceType.Tunnel;
                // On Linux a device backed by hardware has a "device" link in sysfs; others are virtual.
                bool physical = !software && (!Directory.Exists("/sys/class/net") || Directory.Exists("/sys/class/net/" + nic.Name + "/device"));
                // Name holds the NetworkInterface name, which on Windows is the connection name
                // that WMI keeps in NetConnectionID. NetConnectionStatus here is only ever 2 or 7.
                rows.Add(new Dictionary<string, object>
                {
                    ["Name"] = nic.Name,
                    ["Description"] = physical ? nic.Description : nic.Description + " (Virtual)",
                    ["MACAddress"] = mac,
                    ["AdapterTypeID"] = software || mac == null ? null : (object)(ushort)0, // Ethernet 802.3
                    ["NetConnectionStatus"] = (ushort)(nic.OperationalStatus == OperationalStatus.Up ? 2 : 7), // Connected / Media disconnected
                    ["PhysicalAdapter"] = physical,
                });
            }
            return rows;
        }

        public void Dispose() { }
    }
}
