/*
 * Registers MetadataStore with the designer metadata system, so a design tool that loads the chart
 * assembly reads its AttributeTable property to get design-time attributes. The getter first works
 * out whether the host is Visual Studio and whether the ToolboxBrowsableBehavior enum exists. For
 * each OLAP chart type, found by full name in the control assembly, it adds a toolbox visibility
 * attribute built by ConstructToolboxBrowsableAttribute. It then adds description and display-name
 * attributes for chosen properties, with descriptions taken from resource strings. In Visual
 * Studio, XamOlapPieChart is the only type not marked as hidden from the toolbox.
 */
[assembly: Microsoft.Windows.Design.Metadata.ProvideMetadata(typeof(Infragistics.Controls.Charts.OlapDesign.MetadataStore))]
namespace Infragistics.Controls.Charts.OlapDesign
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.ComponentModel;
    using System.Reflection;
    using Microsoft.Windows.Design.Metadata;
    using Microsoft.Windows.Design;

    /// <summary>
    /// Supplies the designer with one AttributeTable; it holds no per-instance state, and every
    /// value it uses comes from statics or from the current process.
    /// </summary>
    internal class MetadataStore : IProvideAttributeTable
    {
        // The ToolboxBrowsableBehavior enum is looked up by reflection, since it is not available in every designer version.
        static byte _toolBoxBrowsableBehavior_AddedByDefault = 0;
        static byte _toolBoxBrowsableBehavior_CanBeAdded = 1;
        static byte _toolBoxBrowsableBehavior_Disabled = 2;
        /// <summary>
        /// FirstOrDefault gives null when no exported type in the designer assembly has this name;
        /// the getter then sets supportsToolboxBrowsableBehavior to false and the enum branch is
        /// never entered.
        /// </summary>
        internal static Type ToolboxBrowsableBehaviorType = typeof(ToolboxBrowsableAttribute).Assembly.GetExportedTypes().FirstOrDefault((type) => type.Name == "ToolboxBrowsableBehavior");
        /// <summary>
        /// Picks a toolbox visibility attribute from three inputs: whether the host is Visual
        /// Studio, whether the behaviour enum exists, and the hide and manual-add flags. For
        /// example, hideFromToolbox=true and couldBeAddedToToolboxManually=false in Visual Studio
        /// with the enum present gives Disabled; without the enum it gives
        /// ToolboxBrowsableAttribute.No; outside Visual Studio, only shouldAddIfNotVS counts.
        /// </summary>
        private static Attribute ConstructToolboxBrowsableAttribute(bool isVS, bool supportsToolboxBrowsableBehavior, bool hideFromToolbox, bool couldBeAddedToToolboxManually, bool shouldAddIfNotVS)
        {
            Attribute toolboxAttribute = null;
            object toolboxBrowsableBehavior = null;
            // The enum path needs both conditions, because ToolboxBrowsableBehaviorType is null
            // when the enum is missing, and Enum.ToObject would fail on a null type.
            if (supportsToolboxBrowsableBehavior && isVS)
            {
                // The order of checks matters: hide plus manual-add is tested before hide alone,
                // so a hidden type that may still be added by hand gets CanBeAdded rather than
                // Disabled.
                if (hideFromToolbox && couldBeAddedToToolboxManually)
                {
                    toolboxBrowsableBehavior = Enum.ToObject(ToolboxBrowsableBehaviorType, _toolBoxBrowsableBehavior_CanBeAdded);
                }
                else if (hideFromToolbox)
                {
                    // Hidden and not addable by hand.
                    toolboxBrowsableBehavior = Enum.ToObject(ToolboxBrowsableBehaviorType, _toolBoxBrowsableBehavior_Disabled);
                }
                else
                {
                    // Reached whenever hideFromToolbox is false, whatever
                    // couldBeAddedToToolboxManually says.
                    toolboxBrowsableBehavior = Enum.ToObject(ToolboxBrowsableBehaviorType, _toolBoxBrowsableBehavior_AddedByDefault);
                }
                // The attribute is built through Activator.CreateInstance with the boxed enum
                // value, because the enum type is only known at run time and its constructor
                // cannot be named in the source.
                if (toolboxBrowsableBehavior != null)
                    toolboxAttribute = (Attribute)Activator.CreateInstance(typeof(ToolboxBrowsableAttribute), new object[] { toolboxBrowsableBehavior });
            }
            else if (isVS)
            {
                // Visual Studio without the behaviour enum falls back to the plain yes/no
                // attribute, so the manual-add distinction is lost on this path.
                toolboxAttribute = hideFromToolbox ? ToolboxBrowsableAttribute.No :
                    ToolboxBrowsableAttribute.Yes;
            }
            else
            {
                // In any other host the hide flag is ignored, and visibility depends only on
                // shouldAddIfNotVS.
                toolboxAttribute = shouldAddIfNotVS ? ToolboxBrowsableAttribute.Yes :
                    ToolboxBrowsableAttribute.No;
            }
            return toolboxAttribute;
        }

        public AttributeTable AttributeTable
        {
            get
            {
                // Compares only the main module's file name, using the default ordinal Equals, so
                // a host whose executable name differs in any way, casing included, is treated as
                // not Visual Studio.
                bool isVS = Process.GetCurrentProcess().MainModule.ModuleName.Equals("devenv.exe");
                // Computed once per table build and passed to every
                // ConstructToolboxBrowsableAttribute call below, so all types get a consistent
                // answer.
                bool supportsToolboxBrowsableBehavior = ToolboxBrowsableBehaviorType != null;
                // Each read of AttributeTable starts a fresh builder, so the table is rebuilt in
                // full every time the designer asks for it.
                AttributeTableBuilder builder = new AttributeTableBuilder();
                // OlapLabelInfo is used only to reach the control assembly; type is reassigned
                // before any attribute is added.
                Type type = typeof(Infragistics.Controls.Charts.OlapLabelInfo);
                Assembly assembly = type.Assembly;
                Attribute toolboxAttribute = null;
                // Called once per table build, before any type is looked up, with the control
                // assembly and a fixed text.
                Utility.SendWebRequest(new RequestData(assembly, "Read attributes"));
                // Every lookup below uses assembly.GetType with a full type name string, so a
                // renamed or moved type must be renamed here too.
                type = assembly.GetType("Infragistics.Controls.Charts.OlapAxis");
                // The last argument is !String.IsNullOrEmpty(""), which is false, so outside
                // Visual Studio this type gets ToolboxBrowsableAttribute.No; inside Visual Studio
                // hide=true gives Disabled or No.
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                // Property attributes are attached by member name, so each name string must match
                // the real property name; the description text comes from a resource keyed as
                // Type_Property_Property.
                builder.AddCustomAttributes(type, "DataSource",
                    new DescriptionAttribute(SR.GetString("OlapAxis_DataSource_Property")),
                    new DisplayNameAttribute("DataSource"));
                builder.AddCustomAttributes(type, "ItemsCount",
                    new DescriptionAttribute(SR.GetString("OlapAxis_ItemsCount_Property")),
                    new DisplayNameAttribute("ItemsCount"));
                builder.AddCustomAttributes(type, "OlapAxisSource",
                    new DescriptionAttribute(SR.GetString("OlapAxis_OlapAxisSource_Property")),
                    new DisplayNameAttribute("OlapAxisSource"));
                builder.AddCustomAttributes(type, "LabelStyle",
                    new DescriptionAttribute(SR.GetString("OlapAxis_LabelStyle_Property")),
                    new DisplayNameAttribute("LabelStyle"));
                // Same pattern as OlapAxis: hidden from the toolbox, then described properties.
                type = assembly.GetType("Infragistics.Controls.Charts.OlapXAxis");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                builder.AddCustomAttributes(type, "DefaultSeries",
                    new DescriptionAttribute(SR.GetString("OlapXAxis_DefaultSeries_Property")),
                    new DisplayNameAttribute("DefaultSeries"));
                builder.AddCustomAttributes(type, "YAxis",
                    new DescriptionAttribute(SR.GetString("OlapXAxis_YAxis_Property")),
                    new DisplayNameAttribute("YAxis"));
                type = assembly.GetType("Infragistics.Controls.Charts.OlapLabelInfo");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                // The property name is kept exactly as spelled here so the attribute attaches to
                // the member of that name.
                builder.AddCustomAttributes(type, "Lables",
                    new DescriptionAttribute(SR.GetString("OlapLabelInfo_Lables_Property")),
                    new DisplayNameAttribute("Lables"));
                builder.AddCustomAttributes(type, "OriginalTupleIndex",
                    new DescriptionAttribute(SR.GetString("OlapLabelInfo_OriginalTupleIndex_Property")),
                    new DisplayNameAttribute("OriginalTupleIndex"));
                type = assembly.GetType("Infragistics.Controls.Charts.OlapLabelControl");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                builder.AddCustomAttributes(type, "Label",
                    new DescriptionAttribute(SR.GetString("OlapLabelControl_Label_Property")),
                    new DisplayNameAttribute("Label"));
                type = assembly.GetType("Infragistics.Controls.Charts.OlapLabel");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                builder.AddCustomAttributes(type, "ParentLabel",
                    new DescriptionAttribute(SR.GetString("OlapLabel_ParentLabel_Property")),
                    new DisplayNameAttribute("ParentLabel"));
                builder.AddCustomAttributes(type, "Member",
                    new DescriptionAttribute(SR.GetString("OlapLabel_Member_Property")),
                    new DisplayNameAttribute("Member"));
                builder.AddCustomAttributes(type, "IsExpanded",
                    new DescriptionAttribute(SR.GetString("OlapLabel_IsExpanded_Property")),
                    new DisplayNameAttribute("IsExpanded"));
                builder.AddCustomAttributes(type, "IsToggleVisible",
                    new DescriptionAttribute(SR.GetString("OlapLabel_IsToggleVisible_Property")),
                    new DisplayNameAttribute("IsToggleVisible"));
                type = assembly.GetType("Infragistics.Controls.Charts.OlapLabelPanel");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                builder.AddCustomAttributes(type, "BreadthCount",
                    new DescriptionAttribute(SR.GetString("OlapLabelPanel_BreadthCount_Property")),
                    new DisplayNameAttribute("BreadthCount"));
                // Only the toolbox attribute is added here; no property entries follow for this
                // type.
                type = assembly.GetType("Infragistics.Controls.Charts.OlapLabelPanelHorizontal");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                // Each hidden type follows the same call pattern with hide=true and
                // manual-add=false, so changing visibility for one type means editing its own call
                // only.
                type = assembly.GetType("Infragistics.Controls.Charts.OlapPieChartLegendItemData");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                builder.AddCustomAttributes(type, "IsExpanded",
                    new DescriptionAttribute(SR.GetString("OlapPieChartLegendItemData_IsExpanded_Property")),
                    new DisplayNameAttribute("IsExpanded"));
                builder.AddCustomAttributes(type, "IsEnabled",
                    new DescriptionAttribute(SR.GetString("OlapPieChartLegendItemData_IsEnabled_Property")),
                    new DisplayNameAttribute("IsEnabled"));
                builder.AddCustomAttributes(type, "Name",
                    new DescriptionAttribute(SR.GetString("OlapPieChartLegendItemData_Name_Property")),
                    new DisplayNameAttribute("Name"));
                builder.AddCustomAttributes(type, "Fill",
                    new DescriptionAttribute(SR.GetString("OlapPieChartLegendItemData_Fill_Property")),
                    new DisplayNameAttribute("Fill"));
                builder.AddCustomAttributes(type, "Items",
                    new DescriptionAttribute(SR.GetString("OlapPieChartLegendItemData_Items_Property")),
                    new DisplayNameAttribute("Items"));
                builder.AddCustomAttributes(type, "IsLoaded",
                    new DescriptionAttribute(SR.GetString("OlapPieChartLegendItemData_IsLoaded_Property")),
                    new DisplayNameAttribute("IsLoaded"));
                builder.AddCustomAttributes(type, "HasChildren",
                    new DescriptionAttribute(SR.GetString("OlapPieChartLegendItemData_HasChildren_Property")),
                    new DisplayNameAttribute("HasChildren"));
                type = assembly.GetType("Infragistics.Controls.Charts.OlapSeriesInfo");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                builder.AddCustomAttributes(type, "Name",
                    new DescriptionAttribute(SR.GetString("OlapSeriesInfo_Name_Property")),
                    new DisplayNameAttribute("Name"));
                builder.AddCustomAttributes(type, "Title",
                    new DescriptionAttribute(SR.GetString("OlapSeriesInfo_Title_Property")),
                    new DisplayNameAttribute("Title"));
                builder.AddCustomAttributes(type, "OriginalTupleIndex",
                    new DescriptionAttribute(SR.GetString("OlapSeriesInfo_OriginalTupleIndex_Property")),
                    new DisplayNameAttribute("OriginalTupleIndex"));
                builder.AddCustomAttributes(type, "ItemsSource",
                    new DescriptionAttribute(SR.GetString("OlapSeriesInfo_ItemsSource_Property")),
                    new DisplayNameAttribute("ItemsSource"));
                // Event argument types are also hidden from the toolbox, in the same way as the
                // data classes.
                type = assembly.GetType("Infragistics.Controls.Charts.SeriesCreatingEventArgs");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                builder.AddCustomAttributes(type, "SeriesInfo",
                    new DescriptionAttribute(SR.GetString("SeriesCreatingEventArgs_SeriesInfo_Property")),
                    new DisplayNameAttribute("SeriesInfo"));
                builder.AddCustomAttributes(type, "Series",
                    new DescriptionAttribute(SR.GetString("SeriesCreatingEventArgs_Series_Property")),
                    new DisplayNameAttribute("Series"));
                type = assembly.GetType("Infragistics.Controls.Charts.SeriesInitializingEventArgs");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                // Unlike the hidden support types, this one gets a toolbox category, so in hosts
                // other than Visual Studio it can appear under that asset library.
                type = assembly.GetType("Infragistics.Controls.Charts.OlapPieChartLegend");
                // Here shouldAddIfNotVS depends on a resource: if
                // XamOlapPieChartSupportingControlsAssetLibrary resolves to a non-empty string, a
                // non-Visual Studio host gets Yes; if it is empty, the host gets No. In Visual
                // Studio hide=true still hides it.
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(SR.GetString("XamOlapPieChartSupportingControlsAssetLibrary")));
                // The same resource string is read again as the category name, so the visibility
                // decision and the category always come from one key.
                builder.AddCustomAttributes(type, toolboxAttribute, new ToolboxCategoryAttribute(SR.GetString("XamOlapPieChartSupportingControlsAssetLibrary")));
                type = assembly.GetType("Infragistics.Controls.Charts.OlapPieChartItemsPanel");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                // XamOlapPieChart is the only type here passed hideFromToolbox=false.
                type = assembly.GetType("Infragistics.Controls.Charts.XamOlapPieChart");
                // With hide=false, Visual Studio gives AddedByDefault when the enum exists and Yes
                // when it does not; other hosts give Yes when the XamOlapPieChartAssetLibrary
                // resource is non-empty.
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, false, false, !String.IsNullOrEmpty(SR.GetString("XamOlapPieChartAssetLibrary")));
                builder.AddCustomAttributes(type, toolboxAttribute, new ToolboxCategoryAttribute(SR.GetString("XamOlapPieChartAssetLibrary")));
                // Called once, for the main chart type only, after its toolbox attributes and
                // before its property entries.
                Utility.AddTelemetryAttributes(builder, type);
                // Main chart properties also get CategoryAttributeAnalytics, which receives the
                // shared XamOlapPieChart_Properties category text, the control assembly and the
                // type name, so all seven properties are grouped under one category.
                builder.AddCustomAttributes(type, "DataSource",
                    new DescriptionAttribute(SR.GetString("XamOlapPieChart_DataSource_Property")),
                    new DisplayNameAttribute("DataSource"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOlapPieChart_Properties"), assembly, "XamOlapPieChart"));
                builder.AddCustomAttributes(type, "OlapAxisSource",
                    new DescriptionAttribute(SR.GetString("XamOlapPieChart_OlapAxisSource_Property")),
                    new DisplayNameAttribute("OlapAxisSource"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOlapPieChart_Properties"), assembly, "XamOlapPieChart"));
                builder.AddCustomAttributes(type, "Title",
                    new DescriptionAttribute(SR.GetString("XamOlapPieChart_Title_Property")),
                    new DisplayNameAttribute("Title"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOlapPieChart_Properties"), assembly, "XamOlapPieChart"));
                builder.AddCustomAttributes(type, "ItemWidth",
                    new DescriptionAttribute(SR.GetString("XamOlapPieChart_ItemWidth_Property")),
                    new DisplayNameAttribute("ItemWidth"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOlapPieChart_Properties"), assembly, "XamOlapPieChart"));
                builder.AddCustomAttributes(type, "ItemHeight",
                    new DescriptionAttribute(SR.GetString("XamOlapPieChart_ItemHeight_Property")),
                    new DisplayNameAttribute("ItemHeight"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOlapPieChart_Properties"), assembly, "XamOlapPieChart"));
                builder.AddCustomAttributes(type, "ItemStyle",
                    new DescriptionAttribute(SR.GetString("XamOlapPieChart_ItemStyle_Property")),
                    new DisplayNameAttribute("ItemStyle"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOlapPieChart_Properties"), assembly, "XamOlapPieChart"));
                builder.AddCustomAttributes(type, "BrushesHierarchy",
                    new DescriptionAttribute(SR.GetString("XamOlapPieChart_BrushesHierarchy_Property")),
                    new DisplayNameAttribute("BrushesHierarchy"),
                    new CategoryAttributeAnalytics(SR.GetString("XamOlapPieChart_Properties"), assembly, "XamOlapPieChart"));
                // Treated like OlapPieChartLegend: hidden in Visual Studio, and given the
                // supporting-controls category and conditional visibility in other hosts.
                type = assembly.GetType("Infragistics.Controls.Charts.OlapPieChartItem");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(SR.GetString("XamOlapPieChartSupportingControlsAssetLibrary")));
                builder.AddCustomAttributes(type, toolboxAttribute, new ToolboxCategoryAttribute(SR.GetString("XamOlapPieChartSupportingControlsAssetLibrary")));
                builder.AddCustomAttributes(type, "Title",
                    new DescriptionAttribute(SR.GetString("OlapPieChartItem_Title_Property")),
                    new DisplayNameAttribute("Title"));
                builder.AddCustomAttributes(type, "ItemsSource",
                    new DescriptionAttribute(SR.GetString("OlapPieChartItem_ItemsSource_Property")),
                    new DisplayNameAttribute("ItemsSource"));
                builder.AddCustomAttributes(type, "Brushes",
                    new DescriptionAttribute(SR.GetString("OlapPieChartItem_Brushes_Property")),
                    new DisplayNameAttribute("Brushes"));
                builder.AddCustomAttributes(type, "FullTitle",
                    new DescriptionAttribute(SR.GetString("OlapPieChartItem_FullTitle_Property")),
                    new DisplayNameAttribute("FullTitle"));
                type = assembly.GetType("Infragistics.Controls.Charts.OlapPieChartItemData");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                builder.AddCustomAttributes(type, "Value",
                    new DescriptionAttribute(SR.GetString("OlapPieChartItemData_Value_Property")),
                    new DisplayNameAttribute("Value"));
                builder.AddCustomAttributes(type, "FormattedValue",
                    new DescriptionAttribute(SR.GetString("OlapPieChartItemData_FormattedValue_Property")),
                    new DisplayNameAttribute("FormattedValue"));
                builder.AddCustomAttributes(type, "Name",
                    new DescriptionAttribute(SR.GetString("OlapPieChartItemData_Name_Property")),
                    new DisplayNameAttribute("Name"));
                builder.AddCustomAttributes(type, "Tuple",
                    new DescriptionAttribute(SR.GetString("OlapPieChartItemData_Tuple_Property")),
                    new DisplayNameAttribute("Tuple"));
                builder.AddCustomAttributes(type, "FullName",
                    new DescriptionAttribute(SR.GetString("OlapPieChartItemData_FullName_Property")),
                    new DisplayNameAttribute("FullName"));
                // The collection type gets only the toolbox attribute, while BrushHierarchy below
                // also describes its Brush and Children properties.
                type = assembly.GetType("Infragistics.Controls.Charts.BrushHierarchyCollection");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                type = assembly.GetType("Infragistics.Controls.Charts.BrushHierarchy");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                builder.AddCustomAttributes(type, "Brush",
                    new DescriptionAttribute(SR.GetString("BrushHierarchy_Brush_Property")),
                    new DisplayNameAttribute("Brush"));
                builder.AddCustomAttributes(type, "Children",
                    new DescriptionAttribute(SR.GetString("BrushHierarchy_Children_Property")),
                    new DisplayNameAttribute("Children"));
                // The last type registered; its five properties describe a cell by row and column
                // index and by row and column tuple.
                type = assembly.GetType("Infragistics.Controls.Charts.OlapAxisCell");
                toolboxAttribute = MetadataStore.ConstructToolboxBrowsableAttribute(isVS, supportsToolboxBrowsableBehavior, true, false, !String.IsNullOrEmpty(""));
                builder.AddCustomAttributes(type, toolboxAttribute);
                builder.AddCustomAttributes(type, "RowIndex",
                    new DescriptionAttribute(SR.GetString("OlapAxisCell_RowIndex_Property")),
                    new DisplayNameAttribute("RowIndex"));
                builder.AddCustomAttributes(type, "ColumnIndex",
                    new DescriptionAttribute(SR.GetString("OlapAxisCell_ColumnIndex_Property")),
                    new DisplayNameAttribute("ColumnIndex"));
                builder.AddCustomAttributes(type, "Cell",
                    new DescriptionAttribute(SR.GetString("OlapAxisCell_Cell_Property")),
                    new DisplayNameAttribute("Cell"));
                builder.AddCustomAttributes(type, "RowTuple",
                    new DescriptionAttribute(SR.GetString("OlapAxisCell_RowTuple_Property")),
                    new DisplayNameAttribute("RowTuple"));
                builder.AddCustomAttributes(type, "ColumnTuple",
                    new DescriptionAttribute(SR.GetString("OlapAxisCell_ColumnTuple_Property")),
                    new DisplayNameAttribute("ColumnTuple"));
                // CreateTable freezes everything added so far; attributes added to the builder
                // after this call would not appear in the returned table.
                return builder.CreateTable();
            }
        }
    }
}
