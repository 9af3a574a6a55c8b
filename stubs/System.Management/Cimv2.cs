// WMI の代替（stand-in）: root\CIMV2 のクラス定義と、そのインスタンスの値をこのマシンの /proc から読む。
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    /// <summary>
    /// Holds the class table served as root\CIMV2: GetSubclasses follows Parent, and GetInstances
    /// calls ReadInstances, which rereads /proc each time, with row values in PropertyNames order.
    /// </summary>
    internal static class Cimv2
    {
        internal class ClassDefinition
        {
            internal string Name;
            internal string Parent;
            internal string[] Qualifiers;
            internal string[] PropertyNames;
            internal CimType[] PropertyTypes;
            internal Func<List<object[]>> ReadInstances;
        }

        /// <summary>
        /// Both Win32 classes name CIM_LogicalElement as their direct parent, unlike WMI, where
        /// CIM_OperatingSystem and CIM_Process come between.
        /// </summary>
        internal static readonly ClassDefinition[] Classes = {
            new ClassDefinition {
                Name = "CIM_LogicalElement", Parent = null, Qualifiers = new string[] { "abstract" },
                PropertyNames = new string[0], PropertyTypes = new CimType[0],
                ReadInstances = () => new List<object[]>()
            },
            new ClassDefinition {
                Name = "Win32_OperatingSystem", Parent = "CIM_LogicalElement", Qualifiers = new string[] { "dynamic" },
                PropertyNames = new string[] { "Caption", "FreePhysicalMemory", "TotalVisibleMemorySize" },
                PropertyTypes = new CimType[] { CimType.String, CimType.UInt64, CimType.UInt64 },
                ReadInstances = ReadOperatingSystem
            },
            new ClassDefinition {
                Name = "Win32_Process", Parent = "CIM_LogicalElement", Qualifiers = new string[] { "dynamic" },
                PropertyNames = new string[] { "Name", "ProcessId", "ThreadCount", "WorkingSetSize" },
                PropertyTypes = new CimType[] { CimType.String, CimType.UInt32, CimType.UInt32, CimType.UInt64 },
                ReadInstances = ReadProcesses
            },
        };

        internal static ClassDefinition Find(string className)
        {
            foreach (ClassDefinition def in Classes) {
                if (string.Equals(def.Name, className, StringComparison.OrdinalIgnoreCase)) {
                    return def;
                }
            }
            throw new ArgumentException("クラスが見つかりません: " + className);
        }

        /// <summary>
        /// "名前:  値" 形式の行の値（無ければ null）
        /// </summary>
        private static string Text(string[] lines, string name)
        {
            foreach (string line in lines) {
                if (line.StartsWith(name + ":")) {
                    return line.Substring(name.Length + 1).Trim();
                }
            }
            return null;
        }

        /// <summary>
        /// "名前:  値 kB" 形式の行の数値（無ければ 0）
        /// </summary>
        private static ulong Field(string[] lines, string name)
        {
            string text = Text(lines, name);
            return text == null ? 0 : Convert.ToUInt64(text.Split(' ')[0]);
        }

        private static List<object[]> ReadOperatingSystem()
        {
            string[] meminfo = File.ReadAllLines("/proc/meminfo");
            List<object[]> instances = new List<object[]>();
            instances.Add(new object[] { Environment.OSVersion.VersionString, Field(meminfo, "MemAvailable"), Field(meminfo, "MemTotal") });
            return instances;
        }

        private static List<object[]> ReadProcesses()
        {
            List<uint> ids = new List<uint>();
            foreach (string dir in Directory.GetDirectories("/proc")) {
                uint id;
                if (uint.TryParse(Path.GetFileName(dir), out id)) {
                    ids.Add(id);
                }
            }
            ids.Sort();
            List<object[]> instances = new List<object[]>();
            foreach (uint id in ids) {
                string[] status;
                try {
                    status = File.ReadAllLines("/proc/" + id + "/status");
                } catch (IOException) {
                    ////　読む間に終了したプロセスは除く
                    continue;
                }
                // VmRSS is in kB, so multiplying by 1024 gives bytes, as WMI's WorkingSetSize
                // does.
                instances.Add(new object[] { Text(status, "Name"), id, (uint)Field(status, "Threads"), Field(status, "VmRSS") * 1024 });
            }
            return instances;
        }
    }
}
