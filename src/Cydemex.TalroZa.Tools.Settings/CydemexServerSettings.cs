/*
 * Reads an XML settings file whose path comes from the CYDEMEX_SERVER_SETTINGS environment
 * variable and looks up connection details by alias Guid. GetConfigurationManager loads the whole
 * document once, wraps it in Connections, and exposes that through CydemexServerConnectionManager.
 * Each GetConnectionInfo call then scans the Alias elements of that loaded document. The file is
 * never reloaded, so an instance does not see edits made after loading.
 */
using System;
using System.Xml;

namespace Cydemex.TalroZa.Tools.Settings
{
    /// <summary>
    /// Serverns inställningar: aliasens anslutningar, lästa ur inställningsfilen.
    /// Filens sökväg står i miljövariabeln CYDEMEX_SERVER_SETTINGS.
    /// </summary>
    public class CydemexServerSettings
    {
        #region Connections
        /// <summary>
        /// Aliasens anslutningar i inställningsfilen.
        /// </summary>
        public class Connections
        {
            private XmlDocument m_Document;

            /// <summary>
            /// Internal, so only code in this assembly can build one, such as
            /// GetConfigurationManager.
            /// </summary>
            internal Connections(XmlDocument document)
            {
                m_Document = document;
            }

            /// <summary>
            /// Hämtar anslutningen för ett alias; okänt alias ger ett undantag.
            /// </summary>
            public CustomerConnectionSettingsInfo GetConnectionInfo(Guid alias)
            {
                // GetElementsByTagName matches Alias elements at any depth in document order, so
                // with duplicate Guids the first one found wins.
                foreach (XmlElement element in m_Document.DocumentElement.GetElementsByTagName("Alias"))
                {
                    // An Alias whose Guid attribute does not parse makes the Guid constructor
                    // throw, so later elements are never checked.
                    if (new Guid(element.GetAttribute("Guid")) == alias)
                        return new CustomerConnectionSettingsInfo
                        {
                            Server = element.GetAttribute("Server"),
                            Database = element.GetAttribute("Database"),
                            User = element.GetAttribute("User"),
                            Password = element.GetAttribute("Password")
                        };
                }
                // Reached only when no element matched, which includes a file with no Alias
                // elements at all.
                throw new ArgumentException("Okänt alias: " + alias);
            }

            /// <summary>
            /// Ett alias anslutningsinformation.
            /// </summary>
            public class CustomerConnectionSettingsInfo
            {
                public string Server { get; set; }
                public string Database { get; set; }
                public string User { get; set; }
                public string Password { get; set; }
            }
        }
        #endregion

        #region ConfigurationManager
        /// <summary>
        /// Ger tillgång till inställningsfilen.
        /// </summary>
        public class ConfigurationManager
        {
            private Connections m_Connections;

            /// <summary>
            /// Private, so GetConfigurationManager is the only way to get an instance.
            /// </summary>
            private ConfigurationManager(Connections connections)
            {
                m_Connections = connections;
            }

            /// <summary>
            /// Läser inställningsfilen som miljövariabeln CYDEMEX_SERVER_SETTINGS pekar på.
            /// </summary>
            public static ConfigurationManager GetConfigurationManager()
            {
                XmlDocument document = new XmlDocument();
                // Parsing happens here, so malformed XML throws before any manager exists.
                document.Load(Environment.GetEnvironmentVariable("CYDEMEX_SERVER_SETTINGS"));
                return new ConfigurationManager(new Connections(document));
            }

            public Connections CydemexServerConnectionManager
            {
                get { return m_Connections; }
            }
        }
        #endregion
    }
}
