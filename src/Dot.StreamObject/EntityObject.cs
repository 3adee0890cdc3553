// EntityObject: base of the mapped entities. EntityMap (internal) holds, per entity type, its
// table and the properties mapped to that table's columns.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Dot.StreamObject
{
    public abstract class EntityObject
    {
        /// <summary>True once the row was read from (or written to) the database.</summary>
        public bool Verified
        {
            get { return _Verified; }
            set { _Verified = value; }
        }
        private bool _Verified = false;

        /// <summary>Primary-key values as last read or written; UPDATE/DELETE address the row by them.</summary>
        internal Dictionary<string, object> objKeys = null;
    }

    internal class EntityMap
    {
        private static readonly ConcurrentDictionary<Type, EntityMap> objCache = new ConcurrentDictionary<Type, EntityMap>();

        public Type EntityType;
        public string TableName;
        public List<PropertyInfo> Properties = new List<PropertyInfo>();
        public List<string> Columns = new List<string>();

        public static EntityMap For(Type type)
        {
            if (type == null || type.IsAbstract || !typeof(EntityObject).IsAssignableFrom(type))
                throw new ArgumentException("Not an entity type: " + type);
            return objCache.GetOrAdd(type, Build);
        }

        /// <summary>The entity's table is the TableName most of its mapped properties name.</summary>
        private static EntityMap Build(Type type)
        {
            var objMapped = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                .Select(p => new { Property = p, Mapping = (AttributeMapping)Attribute.GetCustomAttribute(p, typeof(AttributeMapping)) })
                .Where(x => x.Mapping != null && x.Mapping.TableName != "" && x.Mapping.ColumnName != "")
                .ToList();
            if (objMapped.Count == 0) throw new ArgumentException("Entity " + type.Name + " maps no column");
            EntityMap objMap = new EntityMap();
            objMap.EntityType = type;
            objMap.TableName = objMapped.GroupBy(x => x.Mapping.TableName, StringComparer.OrdinalIgnoreCase)
                .OrderByDescending(g => g.Count()).First().Key;
            foreach (var x in objMapped.Where(x => string.Equals(x.Mapping.TableName, objMap.TableName, StringComparison.OrdinalIgnoreCase)))
            {
                objMap.Properties.Add(x.Property);
                objMap.Columns.Add(x.Mapping.ColumnName);
            }
            return objMap;
        }

        public PropertyInfo Property(string column)
        {
            int i = Columns.FindIndex(c => string.Equals(c, column, StringComparison.OrdinalIgnoreCase));
            return i < 0 ? null : Properties[i];
        }
    }
}
