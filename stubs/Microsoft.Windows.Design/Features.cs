// Stand-in for the XAML designer's extensibility API (Microsoft.Windows.Design), which no registry here serves:
// the feature attribute and the default initializer that a drop from the toolbox runs.
namespace Microsoft.Windows.Design.Features
{
    using System;

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class FeatureAttribute : Attribute
    {
        public FeatureAttribute(Type featureProviderType)
        {
            FeatureProviderType = featureProviderType;
        }

        public Type FeatureProviderType { get; }
    }
}

namespace Microsoft.Windows.Design.Model
{
    using System;

    public class ModelItem
    {
        public ModelItem(Type itemType)
        {
            ItemType = itemType;
        }

        public Type ItemType { get; }
    }

    public abstract class DefaultInitializer
    {
        public abstract void InitializeDefaults(ModelItem item);
    }
}
