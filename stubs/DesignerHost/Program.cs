// Stand-in for the XAML designer (Visual Studio, Blend) that loads the design assembly: it reads the attribute table,
// prints the toolbox and the property grid, and creates each control that the toolbox shows, as a drop would.
namespace DesignerHost
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using Microsoft.Windows.Design;
    using Microsoft.Windows.Design.Features;
    using Microsoft.Windows.Design.Metadata;
    using Microsoft.Windows.Design.Model;

    internal static class Program
    {
        private static void Main()
        {
            Assembly designAssembly = Assembly.Load(new AssemblyName("OlapDesign"));
            foreach (ProvideMetadataAttribute provider in designAssembly.GetCustomAttributes<ProvideMetadataAttribute>())
            {
                AttributeTable table = ((IProvideAttributeTable)Activator.CreateInstance(provider.MetadataProviderType)).AttributeTable;
                Type[] types = table.AttributedTypes.ToArray();
                Console.WriteLine("Toolbox (" + System.Diagnostics.Process.GetCurrentProcess().MainModule.ModuleName + "):");
                foreach (Type type in types)
                {
                    ToolboxBrowsableAttribute browsable = table.GetCustomAttributes(type).OfType<ToolboxBrowsableAttribute>().FirstOrDefault();
                    ToolboxCategoryAttribute category = table.GetCustomAttributes(type).OfType<ToolboxCategoryAttribute>().FirstOrDefault();
                    string shown = browsable?.Behavior?.ToString() ?? (browsable?.Browsable == true ? "shown" : "hidden");
                    Console.WriteLine("  " + type.Name + ": " + shown + (category == null ? "" : ", category \"" + category.CategoryPath + "\""));
                }
                Console.WriteLine();
                Console.WriteLine("Property grid:");
                foreach (Type type in types)
                {
                    Console.WriteLine("  " + type.Name);
                    foreach (PropertyInfo property in type.GetProperties())
                    {
                        Attribute[] attributes = table.GetCustomAttributes(type, property.Name).ToArray();
                        string category = attributes.OfType<CategoryAttribute>().FirstOrDefault()?.Category ?? CategoryAttribute.Default.Category;
                        string displayName = attributes.OfType<DisplayNameAttribute>().FirstOrDefault()?.DisplayName ?? property.Name;
                        string description = attributes.OfType<DescriptionAttribute>().FirstOrDefault()?.Description;
                        Console.WriteLine("    [" + category + "] " + displayName + ": " + description);
                    }
                }
                Console.WriteLine();
                foreach (Type type in types.Where(type => table.GetCustomAttributes(type).OfType<ToolboxBrowsableAttribute>().Any(attribute => attribute.Browsable)))
                {
                    ModelItem item = new ModelItem(type);
                    foreach (FeatureAttribute feature in table.GetCustomAttributes(type).OfType<FeatureAttribute>())
                    {
                        if (typeof(DefaultInitializer).IsAssignableFrom(feature.FeatureProviderType))
                            ((DefaultInitializer)Activator.CreateInstance(feature.FeatureProviderType)).InitializeDefaults(item);
                    }
                    Console.WriteLine("Created " + type.Name + " from the toolbox.");
                }
            }
        }
    }
}
