// Stand-in for the XAML designer's extensibility API (Microsoft.Windows.Design), which no registry here serves:
// the toolbox attributes that the design assembly adds and the designer host reads.
namespace Microsoft.Windows.Design
{
    using System;

    public enum ToolboxBrowsableBehavior
    {
        AddedByDefault = 0,
        CanBeAdded = 1,
        Disabled = 2
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ToolboxBrowsableAttribute : Attribute
    {
        public static readonly ToolboxBrowsableAttribute Yes = new ToolboxBrowsableAttribute(true);
        public static readonly ToolboxBrowsableAttribute No = new ToolboxBrowsableAttribute(false);

        /// <summary>
        /// Private in this stub, while the designer library's bool constructor is public.
        /// </summary>
        private ToolboxBrowsableAttribute(bool browsable)
        {
            Browsable = browsable;
        }

        public ToolboxBrowsableAttribute(ToolboxBrowsableBehavior behavior)
            : this(behavior == ToolboxBrowsableBehavior.AddedByDefault)
        {
            Behavior = behavior;
        }

        public bool Browsable { get; }

        public ToolboxBrowsableBehavior? Behavior { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ToolboxCategoryAttribute : Attribute
    {
        public ToolboxCategoryAttribute(string categoryPath)
        {
            CategoryPath = categoryPath;
        }

        public string CategoryPath { get; }
    }
}
