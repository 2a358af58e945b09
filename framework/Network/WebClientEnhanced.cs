using System;
using System.Net;

namespace Valrovio.Framework.Network
{
    /// <summary>A WebClient whose requests give up after Timeout milliseconds.</summary>
    public class WebClientEnhanced : WebClient
    {
        private int m_iTimeout = 100000;

        /// <summary>Milliseconds a request (and each read or write of its streams) may take; 100000 by default.</summary>
        public int Timeout
        {
            get { return m_iTimeout; }
            set { m_iTimeout = value; }
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = m_iTimeout;
            HttpWebRequest httpRequest = request as HttpWebRequest;
            if (httpRequest != null)
                httpRequest.ReadWriteTimeout = m_iTimeout;
            return request;
        }
    }
}
