using System;
using System.Configuration;
using System.Globalization;

namespace SolterixGuiViews
{
    /// <summary>The program's settings: the appSettings of its App.config.</summary>
    public static class Settings
    {
        /// <summary>The setting converted to the default's type; the default where it is missing or empty.</summary>
        public static T GetValue<T>(string name, T defaultValue)
        {
            string value = ConfigurationManager.AppSettings[name];
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
