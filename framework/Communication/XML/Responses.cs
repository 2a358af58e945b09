using System;
using System.Collections.Generic;
using System.Xml;

namespace Valrovio.Framework.Communication.XML
{
    /// <summary>One response of a web service's answer: its type (e.g. Success, Failed), name and message.</summary>
    public class Response
    {
        public string Type { get; set; }
        public string Name { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// The responses a web service answers as XML: &lt;Responses&gt;&lt;Response Type="..." Name="..."&gt;&lt;Message&gt;...
    /// (Type, Name and Message may be attributes or child elements), by name.
    /// </summary>
    public class Responses
    {
        private readonly Dictionary<string, Response> m_Responses = new Dictionary<string, Response>();

        public Responses(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            foreach (XmlElement element in document.GetElementsByTagName("Response"))
            {
                Response response = new Response { Type = Read(element, "Type"), Name = Read(element, "Name"), Message = Read(element, "Message") };
                string key = response.Name ?? "";
                for (int i = 2; m_Responses.ContainsKey(key); i++)
                    key = response.Name + i;
                m_Responses.Add(key, response);
            }
        }

        public Response this[string name] { get { return m_Responses[name]; } }

        public bool ContainsResponse(string name)
        {
            return m_Responses.ContainsKey(name);
        }

        public Dictionary<string, Response> GetResponses()
        {
            return m_Responses;
        }

        private static string Read(XmlElement element, string name)
        {
            if (element.HasAttribute(name))
                return element.GetAttribute(name);
            XmlElement child = element[name];
            return child == null ? null : child.InnerText;
        }
    }
}
