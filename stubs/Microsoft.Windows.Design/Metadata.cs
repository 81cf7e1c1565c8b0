// Stand-in for the XAML designer's extensibility API (Microsoft.Windows.Design), which no registry here serves:
// only the members that the design assembly and the designer host call.
namespace Microsoft.Windows.Design.Metadata
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public interface IProvideAttributeTable
    {
        AttributeTable AttributeTable { get; }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ProvideMetadataAttribute : Attribute
    {
        public ProvideMetadataAttribute(Type metadataProviderType)
        {
            MetadataProviderType = metadataProviderType;
        }

        public Type MetadataProviderType { get; }
    }

    /// <summary>
    /// Holds only what the AddCustomAttributes calls add; the library's builder also has
    /// AddCallback, AddTable and ValidateTable, which this stub lacks.
    /// </summary>
    public class AttributeTableBuilder
    {
        private readonly Dictionary<Type, List<Attribute>> _typeAttributes = new Dictionary<Type, List<Attribute>>();
        private readonly Dictionary<(Type, string), List<Attribute>> _memberAttributes = new Dictionary<(Type, string), List<Attribute>>();

        public void AddCustomAttributes(Type type, params Attribute[] attributes)
        {
            Add(_typeAttributes, type, attributes);
        }

        public void AddCustomAttributes(Type ownerType, string memberName, params Attribute[] attributes)
        {
            Add(_memberAttributes, (ownerType, memberName), attributes);
        }

        public AttributeTable CreateTable()
        {
            return new AttributeTable(_typeAttributes.ToDictionary(entry => entry.Key, entry => entry.Value.ToArray()),
                _memberAttributes.ToDictionary(entry => entry.Key, entry => entry.Value.ToArray()));
        }

        private static void Add<TKey>(Dictionary<TKey, List<Attribute>> attributes, TKey key, Attribute[] added)
        {
            if (!attributes.TryGetValue(key, out List<Attribute> list))
            {
                attributes[key] = list = new List<Attribute>();
            }
            list.AddRange(added);
        }
    }

    public sealed class AttributeTable
    {
        private readonly Dictionary<Type, Attribute[]> _typeAttributes;
        private readonly Dictionary<(Type, string), Attribute[]> _memberAttributes;

        internal AttributeTable(Dictionary<Type, Attribute[]> typeAttributes, Dictionary<(Type, string), Attribute[]> memberAttributes)
        {
            _typeAttributes = typeAttributes;
            _memberAttributes = memberAttributes;
        }

        public IEnumerable<Type> AttributedTypes
        {
            get { return _typeAttributes.Keys.Union(_memberAttributes.Keys.Select(key => key.Item1)); }
        }

        public IEnumerable<Attribute> GetCustomAttributes(Type type)
        {
            return _typeAttributes.TryGetValue(type, out Attribute[] attributes) ? attributes : Array.Empty<Attribute>();
        }

        public IEnumerable<Attribute> GetCustomAttributes(Type ownerType, string memberName)
        {
            return _memberAttributes.TryGetValue((ownerType, memberName), out Attribute[] attributes) ? attributes : Array.Empty<Attribute>();
        }
    }
}
