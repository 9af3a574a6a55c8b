// WMI の代替（stand-in）: MpMon と MpMonConfig が呼ぶ System.Management のメンバーだけを持つ。
// 名前空間 root\CIMV2 のみを扱い、値は Cimv2.cs が呼ばれるたびにこのマシンから読む。
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>
    /// Imitates the few System.Management members the callers use, for namespace root\CIMV2 only,
    /// building classes and instances from the Cimv2 table.
    /// </summary>
    public enum CimType
    {
        SInt8, UInt8, SInt16, UInt16, SInt32, UInt32, SInt64, UInt64, Real32, Real64, String
    }

    public class PropertyData
    {
        public string Name { get; private set; }
        public CimType Type { get; private set; }
        internal object Value;

        internal PropertyData(string name, CimType type, object value)
        {
            Name = name;
            Type = type;
            Value = value;
        }
    }

    public class PropertyDataCollection : List<PropertyData>
    {
        public PropertyData this[string propertyName]
        {
            get {
                foreach (PropertyData pd in this) {
                    if (string.Equals(pd.Name, propertyName, StringComparison.OrdinalIgnoreCase)) {
                        return pd;
                    }
                }
                // A missing name throws ArgumentException here, where System.Management throws
                // ManagementException.
                throw new ArgumentException("プロパティが見つかりません: " + propertyName);
            }
        }
    }

    public class QualifierData
    {
        public string Name { get; private set; }

        internal QualifierData(string name)
        {
            Name = name;
        }
    }

    public class ManagementPath
    {
        public string ClassName { get; private set; }

        internal ManagementPath(string className)
        {
            ClassName = className;
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObject
    {
        public PropertyDataCollection Properties { get; private set; }

        internal ManagementObject(PropertyDataCollection properties)
        {
            Properties = properties;
        }

        public object this[string propertyName]
        {
            get { return Properties[propertyName].Value; }
        }
    }

    public class ManagementClass : ManagementObject
    {
        private Cimv2.ClassDefinition definition;

        public ManagementPath Path { get; private set; }
        public List<QualifierData> Qualifiers { get; private set; }

        /// <summary>
        /// 名前空間 root\CIMV2 そのもの
        /// </summary>
        public ManagementClass() : base(new PropertyDataCollection())
        {
            Path = new ManagementPath(null);
            Qualifiers = new List<QualifierData>();
        }

        public ManagementClass(string className) : base(new PropertyDataCollection())
        {
            definition = Cimv2.Find(className);
            Path = new ManagementPath(definition.Name);
            Qualifiers = new List<QualifierData>();
            foreach (string q in definition.Qualifiers) {
                Qualifiers.Add(new QualifierData(q));
            }
            for (int i = 0; i < definition.PropertyNames.Length; i++) {
                Properties.Add(new PropertyData(definition.PropertyNames[i], definition.PropertyTypes[i], null));
            }
        }

        public ManagementObjectCollection GetSubclasses()
        {
            ManagementObjectCollection moc = new ManagementObjectCollection();
            foreach (Cimv2.ClassDefinition def in Cimv2.Classes) {
                if (def.Parent == Path.ClassName) {
                    moc.Add(new ManagementClass(def.Name));
                }
            }
            return moc;
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection moc = new ManagementObjectCollection();
            foreach (object[] values in definition.ReadInstances()) {
                PropertyDataCollection pdc = new PropertyDataCollection();
                for (int i = 0; i < values.Length; i++) {
                    pdc.Add(new PropertyData(definition.PropertyNames[i], definition.PropertyTypes[i], values[i]));
                }
                moc.Add(new ManagementObject(pdc));
            }
            return moc;
        }
    }

    public class ManagementObjectSearcher
    {
        private string scope;
        private string query;

        public ManagementObjectSearcher(string scope, string query)
        {
            this.scope = scope;
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            // Any other scope throws here, where WMI connects to the namespace given.
            if (!string.Equals(scope, @"root\CIMV2", StringComparison.OrdinalIgnoreCase)) {
                throw new ArgumentException("扱えない名前空間です: " + scope);
            }
            // Only the form SELECT * FROM with one class name is accepted, whereas WMI takes full
            // WQL with column lists and WHERE clauses.
            Match m = Regex.Match(query, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!m.Success) {
                throw new ArgumentException("扱えない問い合わせです: " + query);
            }
            return new ManagementClass(m.Groups[1].Value).GetInstances();
        }
    }
}
