namespace Infragistics.Controls.Charts.OlapDesign
{
    using System.Reflection;

    // One usage report: the control assembly's name and version, and what the designer did.
    internal class RequestData
    {
        /// <summary>
        /// System.Text.Json serializes the three public getters, so their names become the field
        /// names of the posted report.
        /// </summary>
        public RequestData(Assembly assembly, string action)
        {
            AssemblyName name = assembly.GetName();
            Product = name.Name;
            Version = name.Version.ToString();
            Action = action;
        }

        public string Product { get; }

        public string Version { get; }

        public string Action { get; }
    }
}
