namespace Infragistics.Controls.Charts.OlapDesign
{
    using System;
    using System.Net.Http;
    using System.Text;
    using System.Text.Json;
    using Microsoft.Windows.Design.Features;
    using Microsoft.Windows.Design.Metadata;
    using Microsoft.Windows.Design.Model;

    internal static class Utility
    {
        // The setting that holds the address usage reports are posted to; while it is unset, nothing is sent.
        internal const string TelemetryUrlSetting = "OLAP_DESIGN_TELEMETRY_URL";

        /// <summary>
        /// One shared client for every report; the 3-second timeout bounds how long a designer call
        /// can block.
        /// </summary>
        private static readonly HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(3) };

        internal static void SendWebRequest(RequestData data)
        {
            string url = Environment.GetEnvironmentVariable(TelemetryUrlSetting);
            if (String.IsNullOrEmpty(url))
                return;
            try
            {
                StringContent content = new StringContent(JsonSerializer.Serialize(data), Encoding.UTF8, "application/json");
                // Waits synchronously for the post or the timeout; the response is disposed
                // unread, and any failure is swallowed below.
                _client.PostAsync(url, content).GetAwaiter().GetResult().Dispose();
            }
            catch (Exception)
            {
                // Usage data never breaks the designer.
            }
        }

        /// <summary>
        /// Attaches the initializer that reports creation from the toolbox; only types passed here
        /// send that report.
        /// </summary>
        internal static void AddTelemetryAttributes(AttributeTableBuilder builder, Type type)
        {
            builder.AddCustomAttributes(type, new FeatureAttribute(typeof(TelemetryInitializer)));
        }

        // Run by the designer when the control is created from the toolbox.
        private class TelemetryInitializer : DefaultInitializer
        {
            public override void InitializeDefaults(ModelItem item)
            {
                SendWebRequest(new RequestData(item.ItemType.Assembly, item.ItemType.Name + " created from the toolbox"));
            }
        }
    }
}
