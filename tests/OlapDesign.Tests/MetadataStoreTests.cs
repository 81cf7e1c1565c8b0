/*
 * Drives the design assembly the way a designer does: it loads the provider type that the
 * assembly's ProvideMetadataAttribute names, creates that type and reads its attribute table. The
 * tests then check toolbox visibility and categories, the property grid's names, descriptions and
 * categories, and the usage reports. The provider type is resolved once in a static field, and
 * each test gets its table through ReadTable. The usage-data test serves a local HttpListener,
 * points the environment setting at it, and uses Receive to capture the one body that each
 * designer action posts.
 */
namespace OlapDesign.Tests
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Threading.Tasks;
    using Infragistics.Controls.Charts;
    using Microsoft.Windows.Design;
    using Microsoft.Windows.Design.Features;
    using Microsoft.Windows.Design.Metadata;
    using Microsoft.Windows.Design.Model;
    using Xunit;

    // One class, so that the tests that change the usage-data setting never run beside the others.
    public class MetadataStoreTests
    {
        /// <summary>
        /// GetCustomAttribute throws if the assembly carries more than one ProvideMetadataAttribute
        /// and gives null if it carries none, so either case fails the class's static setup before
        /// any test runs.
        /// </summary>
        private static readonly Type _metadataStoreType = Assembly.Load(new AssemblyName("OlapDesign"))
            .GetCustomAttribute<ProvideMetadataAttribute>().MetadataProviderType;

        // What the designer does: the type that the assembly attribute names, created, then its table read.
        private static AttributeTable ReadTable()
        {
            // Each call creates a new provider instance; the cast throws if that type does not
            // implement IProvideAttributeTable.
            return ((IProvideAttributeTable)Activator.CreateInstance(_metadataStoreType)).AttributeTable;
        }

        [Fact]
        public void OutsideVisualStudioTheToolboxShowsTheAssetLibraryTypesUnderTheirCategories()
        {
            AttributeTable table = ReadTable();
            // The stub control assembly has exactly 19 classes, so each one must receive at least
            // one type or member attribute to be counted.
            Assert.Equal(19, table.AttributedTypes.Count());
            foreach ((Type type, string category) in new[] { (typeof(XamOlapPieChart), "OLAP Pie Chart"),
                (typeof(OlapPieChartLegend), "OLAP Pie Chart/Supporting Controls"), (typeof(OlapPieChartItem), "OLAP Pie Chart/Supporting Controls") })
            {
                // Assert.Same requires the shared Yes instance rather than an attribute built from
                // a behavior, and Single requires that exactly one toolbox attribute was added for
                // the type.
                Assert.Same(ToolboxBrowsableAttribute.Yes, table.GetCustomAttributes(type).OfType<ToolboxBrowsableAttribute>().Single());
                Assert.Equal(category, table.GetCustomAttributes(type).OfType<ToolboxCategoryAttribute>().Single().CategoryPath);
            }
            Assert.Same(ToolboxBrowsableAttribute.No, table.GetCustomAttributes(typeof(OlapAxis)).OfType<ToolboxBrowsableAttribute>().Single());
        }

        [Fact]
        public void InVisualStudioTheToolboxUsesTheBehaviorWhereTheDesignerHasIt()
        {
            // Found by name through reflection, so renaming that private static method makes
            // GetMethod return null and every Invoke below throw.
            MethodInfo construct = _metadataStoreType.GetMethod("ConstructToolboxBrowsableAttribute", BindingFlags.NonPublic | BindingFlags.Static);
            // Only the middle three arguments vary; the first and fifth are fixed to true.
            Func<bool, bool, bool, object> inVisualStudio = (supportsBehavior, hide, couldBeAdded) =>
                construct.Invoke(null, new object[] { true, supportsBehavior, hide, couldBeAdded, true });

            // With the behavior supported: hide without couldBeAdded gives Disabled, hide with
            // couldBeAdded gives CanBeAdded, and no hide gives AddedByDefault. Without the
            // behavior, hide selects the shared No instance and no hide selects Yes.
            Assert.Equal(ToolboxBrowsableBehavior.Disabled, ((ToolboxBrowsableAttribute)inVisualStudio(true, true, false)).Behavior);
            Assert.Equal(ToolboxBrowsableBehavior.CanBeAdded, ((ToolboxBrowsableAttribute)inVisualStudio(true, true, true)).Behavior);
            Assert.Equal(ToolboxBrowsableBehavior.AddedByDefault, ((ToolboxBrowsableAttribute)inVisualStudio(true, false, false)).Behavior);
            Assert.Same(ToolboxBrowsableAttribute.No, inVisualStudio(false, true, false));
            Assert.Same(ToolboxBrowsableAttribute.Yes, inVisualStudio(false, false, false));
        }

        [Fact]
        public void ThePropertyGridDescribesEveryPropertyFromTheResources()
        {
            AttributeTable table = ReadTable();
            foreach (Type type in table.AttributedTypes)
            {
                foreach (PropertyInfo property in type.GetProperties())
                {
                    Attribute[] attributes = table.GetCustomAttributes(type, property.Name).ToArray();
                    // SingleOrDefault also fails when two descriptions are attached, and the
                    // message names the type and property whose description is missing or empty.
                    Assert.False(String.IsNullOrEmpty(attributes.OfType<DescriptionAttribute>().SingleOrDefault()?.Description), type.Name + "." + property.Name);
                    // The display name must equal the raw property name.
                    Assert.Equal(property.Name, attributes.OfType<DisplayNameAttribute>().Single().DisplayName);
                }
            }
            // Applies to every public property of XamOlapPieChart, which has seven in the stub.
            Assert.All(typeof(XamOlapPieChart).GetProperties(), property => Assert.Equal("XamOlapPieChart Properties",
                table.GetCustomAttributes(typeof(XamOlapPieChart), property.Name).OfType<CategoryAttribute>().Single().Category));
        }

        [Fact]
        public void UsageDataIsPostedToTheSettingsAddressAndNeverBreaksTheDesigner()
        {
            // HttpListener requires each prefix to end with a slash, which is why the address ends
            // with "/".
            int port = FreePort();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            try
            {
                // The setting must be in place before ReadTable, because building the table is
                // what posts the "Read attributes" report.
                Environment.SetEnvironmentVariable("OLAP_DESIGN_TELEMETRY_URL", "http://127.0.0.1:" + port + "/");
                AttributeTable table = null;
                string report = Receive(listener, () => table = ReadTable());
                AssemblyName controls = typeof(XamOlapPieChart).Assembly.GetName();
                // RequestData is serialized to JSON, so the action, the product name and the
                // version each appear as quoted strings.
                Assert.Contains("\"Read attributes\"", report);
                Assert.Contains("\"" + controls.Name + "\"", report);
                Assert.Contains("\"" + controls.Version + "\"", report);

                CategoryAttribute category = table.GetCustomAttributes(typeof(XamOlapPieChart), "Title").OfType<CategoryAttribute>().Single();
                // CategoryAttribute localizes only on the first read of Category for each
                // instance, so this read triggers GetLocalizedString and its report. The discard
                // is there because a bare property read is not a statement.
                Assert.Contains("XamOlapPieChart properties shown", Receive(listener, () => _ = category.Category));

                FeatureAttribute feature = table.GetCustomAttributes(typeof(XamOlapPieChart)).OfType<FeatureAttribute>().Single();
                // The initializer is created and run the same way the designer host does for a
                // toolbox drop.
                DefaultInitializer initializer = (DefaultInitializer)Activator.CreateInstance(feature.FeatureProviderType);
                Assert.Contains("XamOlapPieChart created from the toolbox", Receive(listener, () => initializer.InitializeDefaults(new ModelItem(typeof(XamOlapPieChart)))));

                // Points the setting at a fresh port where nothing listens, so the post fails to
                // connect. Because that exception is swallowed, reading the table must still
                // succeed.
                Environment.SetEnvironmentVariable("OLAP_DESIGN_TELEMETRY_URL", "http://127.0.0.1:" + FreePort() + "/");
                Assert.NotNull(ReadTable());
            }
            finally
            {
                // Runs even when an assertion fails, so later tests post nothing.
                Environment.SetEnvironmentVariable("OLAP_DESIGN_TELEMETRY_URL", null);
                listener.Close();
            }
        }

        /// <summary>
        /// Starts waiting for one request before the action runs. The post in Utility blocks until
        /// it gets a response, so the listener has to accept the request and close the response on
        /// another thread while the action is still blocked. If nothing arrives within 10 seconds,
        /// the test fails with that message.
        /// </summary>
        private static string Receive(HttpListener listener, Action send)
        {
            Task<string> received = Task.Run(async () =>
            {
                HttpListenerContext context = await listener.GetContextAsync();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                context.Response.Close();
                return body;
            });
            send();
            Assert.True(received.Wait(TimeSpan.FromSeconds(10)), "no report was posted");
            return received.Result;
        }

        /// <summary>
        /// Binding port 0 lets the OS pick an unused loopback port. The probe is stopped at once,
        /// so the caller can either bind that port or leave it unbound as an address nothing
        /// answers.
        /// </summary>
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
