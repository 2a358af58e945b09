/*
 * Keeps string settings as setting elements with key and value attributes in one XML file whose
 * path is fixed at construction. Each call loads the file anew, starting from an empty settings
 * root when it does not exist, so nothing is cached between calls. SaveSetting writes the whole
 * document back, creating its directory first.
 */
using System;
using System.IO;
using System.Xml;

namespace Valrovio.Framework.Configuration
{
    /// <summary>Settings kept by key in an XML file: &lt;settings&gt;&lt;setting key="..." value="..."/&gt;...</summary>
    public class XMLAppSettings
    {
        private readonly string m_strFile;

        public XMLAppSettings(string configPath, string configFileName)
        {
            m_strFile = Path.Combine(configPath, configFileName);
        }

        public string GetSetting(string key, string defaultValue)
        {
            XmlElement setting = Find(Load(), key);
            // A matching element with no value attribute gives an empty string, not defaultValue.
            return setting == null ? defaultValue : setting.GetAttribute("value");
        }

        public void SaveSetting(string key, string value)
        {
            XmlDocument document = Load();
            XmlElement setting = Find(document, key);
            if (setting == null)
            {
                setting = document.CreateElement("setting");
                setting.SetAttribute("key", key);
                document.DocumentElement.AppendChild(setting);
            }
            // A null value is stored as an empty string, so reading it back returns "" rather than
            // defaultValue.
            setting.SetAttribute("value", value ?? "");
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(m_strFile)));
            document.Save(m_strFile);
        }

        private XmlDocument Load()
        {
            XmlDocument document = new XmlDocument();
            if (File.Exists(m_strFile))
                document.Load(m_strFile);
            else
                document.AppendChild(document.CreateElement("settings"));
            return document;
        }

        private static XmlElement Find(XmlDocument document, string key)
        {
            // Keys compare by exact string equality, and the first matching element wins when a
            // key occurs twice.
            foreach (XmlElement setting in document.DocumentElement.GetElementsByTagName("setting"))
                if (setting.GetAttribute("key") == key)
                    return setting;
            return null;
        }
    }
}
