// Stand-in for the System.Management (WMI) members AnchiseFunction.CPU_ID / DISK_SN call (Mono's throw
// NotImplementedException): Win32_Processor.ProcessorId and the volume serial of the system drive C:,
// answered from what Linux shows (/proc/cpuinfo, /sys/devices/system/cpu, statfs of the root file system).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.Management
{
    public class PropertyData
    {
        public object Value { get; internal set; }
    }

    public class PropertyDataCollection
    {
        internal readonly Dictionary<string, PropertyData> Items = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        public PropertyData this[string propertyName] { get { return Items[propertyName]; } }
    }

    public class ManagementBaseObject
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();

        public object this[string propertyName] { get { return Properties[propertyName].Value; } }

        internal void Set(string name, object value)
        {
            Properties.Items[name] = new PropertyData { Value = value };
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        private readonly string path;

        public ManagementObject(string path)
        {
            this.path = path;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int statfs(string path, byte[] buf);

        /// <summary>Fills the properties of the object the path names. The system drive C: is the root file system.</summary>
        public void Get()
        {
            if (!path.Replace(" ", "").Equals("Win32_LogicalDisk.DeviceID=\"C:\"", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Not found: " + path);
            // struct statfs on 64-bit Linux: seven 8-byte fields, then f_fsid (two ints), the file system's id.
            byte[] buf = new byte[256];
            if (statfs("/", buf) != 0)
                throw new IOException("statfs / failed, errno " + Marshal.GetLastWin32Error());
            Set("VolumeSerialNumber", BitConverter.ToUInt32(buf, 56).ToString("X8") + BitConverter.ToUInt32(buf, 60).ToString("X8"));
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        internal readonly List<ManagementObject> Items = new List<ManagementObject>();

        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class ManagementClass
    {
        // Linux names of the CPUID leaf 1 EDX feature bits, bit 0 first ("" = reserved).
        private static readonly string[] EdxFlags = { "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", "", "sep", "mtrr", "pge", "mca", "cmov",
            "pat", "pse36", "pn", "clflush", "", "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe" };

        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        /// <summary>Win32_Processor: one instance per physical processor package.</summary>
        public ManagementObjectCollection GetInstances()
        {
            if (!path.Equals("Win32_Processor", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Invalid class: " + path);
            ManagementObjectCollection moc = new ManagementObjectCollection();
            HashSet<string> packages = new HashSet<string>();
            foreach (string block in File.ReadAllText("/proc/cpuinfo").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                Dictionary<string, string> cpu = new Dictionary<string, string>();
                foreach (string line in block.Split('\n').Where(l => l.Contains(":")))
                    cpu[line.Substring(0, line.IndexOf(':')).Trim()] = line.Substring(line.IndexOf(':') + 1).Trim();
                if (!cpu.ContainsKey("processor") || !packages.Add(cpu.ContainsKey("physical id") ? cpu["physical id"] : "0"))
                    continue;
                ManagementObject mo = new ManagementObject("Win32_Processor");
                string midr = "/sys/devices/system/cpu/cpu" + cpu["processor"] + "/regs/identification/midr_el1";
                if (cpu.ContainsKey("flags"))
                {
                    // x86: CPUID leaf 1 EDX (features) and EAX (signature), as Windows shows ProcessorId.
                    HashSet<string> flags = new HashSet<string>(cpu["flags"].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                    uint edx = 0;
                    for (int bit = 0; bit < 32; bit++)
                        if (flags.Contains(EdxFlags[bit]))
                            edx |= 1u << bit;
                    int family = int.Parse(cpu["cpu family"]), model = int.Parse(cpu["model"]), stepping = int.Parse(cpu["stepping"]);
                    int eax = stepping | (model & 0xF) << 4 | Math.Min(family, 0xF) << 8 | (model >> 4) << 16 | Math.Max(0, family - 0xF) << 20;
                    mo.Set("ProcessorId", edx.ToString("X8") + eax.ToString("X8"));
                }
                else if (File.Exists(midr))
                {
                    // ARM: the Main ID Register (implementer, variant, part, revision).
                    mo.Set("ProcessorId", Convert.ToUInt64(File.ReadAllText(midr).Trim(), 16).ToString("X16"));
                }
                moc.Items.Add(mo);
            }
            return moc;
        }
    }
}
