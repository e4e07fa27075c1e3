// Stand-in for the members of System.Management that ALBEVAN calls; the instances come from the
// text repository described in Repository.cs.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace System.Management
{
    public class ManagementObject : IDisposable
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public void Dispose()
        {
            Values.Clear();
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                return Values.TryGetValue(propertyName, out value) ? value : null;
            }
        }

        public PropertyDataCollection Properties
        {
            get { return new PropertyDataCollection(this); }
        }
    }

    public class PropertyDataCollection
    {
        private readonly ManagementObject owner;

        internal PropertyDataCollection(ManagementObject owner)
        {
            this.owner = owner;
        }

        public PropertyData this[string propertyName]
        {
            get { return new PropertyData(owner[propertyName]); }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementObject>, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public void Dispose()
        {
            items.Clear();
        }

        public IEnumerator<ManagementObject> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ManagementClass : IDisposable
    {
        private readonly string className;

        public ManagementClass(string path)
        {
            className = path;
        }

        /// <summary>
        /// The repository is read afresh at each query, so there is nothing held to release.
        /// </summary>
        public void Dispose()
        {
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(Repository.Instances(className));
        }
    }

    public class ManagementScope
    {
        /// <summary>
        /// The repository holds every namespace's classes, so the path is not needed.
        /// </summary>
        public ManagementScope(string path)
        {
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; private set; }

        /// <summary>
        /// The class of a query of the form "Select * from CLASS".
        /// </summary>
        internal string ClassName
        {
            get
            {
                string[] words = QueryString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int from = Array.FindIndex(words, w => string.Equals(w, "from", StringComparison.OrdinalIgnoreCase));
                return words[from + 1];
            }
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        /// <summary>
        /// As for ManagementClass, nothing is held between queries.
        /// </summary>
        public void Dispose()
        {
        }

        public ManagementScope Scope { get; set; }

        public ObjectQuery Query { get; set; }

        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection(Repository.Instances(Query.ClassName));
        }
    }

    public static class ManagementDateTimeConverter
    {
        /// <summary>
        /// Reads DMTF text, yyyymmddHHMMSS.mmmmmm followed by a sign and the offset from UTC in
        /// minutes, and gives the same moment in local time.
        /// </summary>
        public static DateTime ToDateTime(string dmtfDate)
        {
            DateTime at = DateTime.ParseExact(dmtfDate.Substring(0, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            at = at.AddTicks(long.Parse(dmtfDate.Substring(15, 6), CultureInfo.InvariantCulture) * 10);
            int offset = int.Parse(dmtfDate.Substring(22), CultureInfo.InvariantCulture);
            if (dmtfDate[21] == '-')
            {
                offset = -offset;
            }
            return DateTime.SpecifyKind(at.AddMinutes(-offset), DateTimeKind.Utc).ToLocalTime();
        }
    }
}
