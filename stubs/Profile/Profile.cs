// Stand-in for the maker's Profile library (settings read and written by section and entry),
// only what HosServices uses.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Profile
{
    /// <summary>
    /// Settings kept by section and entry.
    /// </summary>
    public abstract class Profile
    {
        /// <summary>
        /// The stored value, or null when the section or the entry is absent.
        /// </summary>
        public abstract object GetValue(string section, string entry);

        public abstract void SetValue(string section, string entry, object value);
    }

    /// <summary>
    /// Settings in the root file beside the program, Application.ExecutablePath + ".xml":
    /// &lt;settings&gt;&lt;section name="S"&gt;&lt;entry name="E"&gt;value&lt;/entry&gt;&lt;/section&gt;&lt;/settings&gt;.
    /// The file is created by the first SetValue when it is missing.
    /// </summary>
    public class Xml : Profile
    {
        private readonly string Name = Application.ExecutablePath + ".xml";

        public override object GetValue(string section, string entry)
        {
            if (!File.Exists(Name))
                return null;
            return FindEntry(XDocument.Load(Name), section, entry)?.Value;
        }

        public override void SetValue(string section, string entry, object value)
        {
            XDocument doc = File.Exists(Name)
                ? XDocument.Load(Name)
                : new XDocument(new XDeclaration("1.0", "utf-8", null), new XElement("settings"));

            XElement elSection = doc.Root.Elements("section").FirstOrDefault(x => (string)x.Attribute("name") == section);
            if (elSection == null)
            {
                elSection = new XElement("section", new XAttribute("name", section));
                doc.Root.Add(elSection);
            }
            XElement elEntry = FindEntry(doc, section, entry);
            if (elEntry == null)
            {
                elEntry = new XElement("entry", new XAttribute("name", entry));
                elSection.Add(elEntry);
            }
            elEntry.Value = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
            doc.Save(Name);
        }

        private static XElement FindEntry(XDocument doc, string section, string entry)
        {
            return doc.Root.Elements("section")
                      .Where(x => (string)x.Attribute("name") == section)
                      .Elements("entry")
                      .FirstOrDefault(x => (string)x.Attribute("name") == entry);
        }
    }
}
