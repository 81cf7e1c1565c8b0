namespace Infragistics.Controls.Charts.OlapDesign
{
    using System.ComponentModel;
    using System.Reflection;

    // A property grid category that reports, the first time the designer reads it, that the control's properties were shown.
    internal class CategoryAttributeAnalytics : CategoryAttribute
    {
        private readonly Assembly _assembly;
        private readonly string _controlName;

        public CategoryAttributeAnalytics(string category, Assembly assembly, string controlName)
            : base(category)
        {
            _assembly = assembly;
            _controlName = controlName;
        }

        /// <summary>
        /// CategoryAttribute localizes its name once per instance, so each instance sends one
        /// report; the post runs before the base lookup, so reading the category waits up to the
        /// 3-second client timeout.
        /// </summary>
        protected override string GetLocalizedString(string value)
        {
            Utility.SendWebRequest(new RequestData(_assembly, _controlName + " properties shown"));
            return base.GetLocalizedString(value);
        }
    }
}
