/*
 * Looks up localized strings in an embedded resource set for one process-wide culture, and applies
 * them to Windows Forms control trees. The culture is picked once from the installed UI language
 * and limited to the supported list, else English. Control text is translated only when it starts
 * with "I18N".
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace ValraZo
{
    public class I18n : object
    {
        private const string ResourceBaseName = "ValraZo.Resources.Locale";

        static readonly Lazy<ResourceManager> resmgr =
            new Lazy<ResourceManager>(() => new System.Resources.ResourceManager(ResourceBaseName,
                typeof(I18n).GetTypeInfo().Assembly));

        public static string[] SupportedCultures = {"en", "de"};

        /// <summary>
        /// This must stay below SupportedCultures, because static fields initialize in textual
        /// order and GetDefaultCultureInfo reads that array.
        /// </summary>
        public static CultureInfo CurrentCultureInfo = GetDefaultCultureInfo();

        public static string GetText(string resourceId)
        {
            if (resourceId == null) return "";

            string resourceText = resmgr.Value.GetString(resourceId, CurrentCultureInfo);

            // An id with no resource entry comes back unchanged, so missing translations still
            // show as text.
            if (resourceText == null) resourceText = resourceId;

            return resourceText;
        }

        public static string GetTextFormat(string resourceId, params object[] args)
        {
            // A FormatException is thrown if the text's placeholders don't match args.
            return string.Format(GetText(resourceId), args);
        }

        private static CultureInfo GetDefaultCultureInfo()
        {
            // An installed "de-AT" UI culture yields "de" and is kept, while "fr" falls through to
            // "en".
            string cultureName = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName.ToLower();
            if (SupportedCultures.Contains(cultureName))
                return new CultureInfo(cultureName);

            return new CultureInfo("en");
        }

        /// <summary>
        /// Localize text by determining its index in Locale resources.
        /// </summary>
        /// <param name="text">Text to localize</param>
        /// <returns>Localized text.</returns>
        public static string Localize(string text)
        {
            if (text == null) return "";
            // "I18N_Save" is looked up, while "Save" is returned as is.
            if (text.StartsWith("I18N")) return GetText(text);

            return text;
        }

        /// <summary>
        /// Localize all controls in a form.
        /// </summary>
        /// <param name="control">Control to localize.</param>
        public static void Localize(Control control)
        {
            control.Text = Localize(control.Text);

            if (control.HasChildren)
            {
                foreach (Control childControl in control.Controls.OfType<Control>())
                {
                    // Recursion goes depth-first through every nested container.
                    Localize(childControl);
                }
            }
        }
    }
}
