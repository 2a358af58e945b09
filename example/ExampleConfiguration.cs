/*
 * Fills the inherited configuration for the example application in its constructor, so an instance
 * is complete as soon as it is made: string entries go into Settings and typed entries (icons, a
 * bitmap, timeouts, flags and key bytes) into Value. All web service addresses share one base read
 * from the VALROVIO_SERVICES environment variable, and the database password can likewise be
 * replaced through VALROVIO_SA_PASSWORD; every other entry is fixed. Set lets code outside the
 * class change a string setting after construction.
 */
using System;
using System.Drawing;
using System.Text;
using Valrovio.Framework.Configuration;

namespace Valrovio.VisualFramework.Example
{
    /// <summary>
    /// An application's configuration: its names, its database, and where the maker's services are
    /// (here the stand-ins on this machine; README, "Stand-ins").
    /// </summary>
    public class ExampleConfiguration : GlobalConfiguration
    {
        public ExampleConfiguration()
        {
            // The variable should hold the base without a trailing slash, because each HOSTED.*
            // entry below appends a path that starts with one.
            string services = Environment.GetEnvironmentVariable("VALROVIO_SERVICES") ?? "http://127.0.0.1:8080";
            Settings["APP.NAME"] = "Example";
            Settings["APP.TITLE"] = "Valrovio Example";
            Settings["APP.TRADEMARK"] = "Example\u2122";
            Settings["DB.SERVERNAME"] = "127.0.0.1";
            // An empty instance name means the default instance: GlobalConfiguration passes it on
            // as is, and DBInstallation reads empty as MSSQLSERVER.
            Settings["DB.INSTANCENAME"] = "";
            Settings["DB.DATABASE"] = "Example";
            Settings["DB.USER"] = "sa";
            Settings["DB.PWD"] = Environment.GetEnvironmentVariable("VALROVIO_SA_PASSWORD") ?? "Example.sa1";
            Settings["ERRORLOGGER.SMTPSERVER"] = "127.0.0.1:2525";
            Settings["ERRORLOGGER.REPORTTOEMAIL"] = "errors@example.test";
            Settings["ERRORLOGGER.REPORTFROMEMAIL"] = "example@example.test";
            Settings["HOSTED.LOGINURL1"] = services + "/ConnectWebService.asmx";
            Settings["HOSTED.LOGINURL2"] = services + "/ConnectWebService.asmx";
            Settings["HOSTED.ACCOUNTURL"] = services + "/Accounts.asmx";
            Settings["REGISTRATION.SUBSCRIBEURL"] = "https://www.valrovio.example/subscribe";
            Settings["HELP.ACCOUNTSWEBSITESIGNIN"] = "https://www.valrovio.example/account/signin";
            Settings["PRICING.PLANURL"] = "https://www.valrovio.example/pricing";
            Settings["PRICING.FREEPRODUCTID"] = "6f1c2a52-3c1e-4c55-9a0e-2b1f4f0b7a10";
            Settings["PRICING.FREEMAINHEADER"] = "Free Account";
            Settings["PRICING.FREEFORMHEADER"] = "Create your free account";
            Settings["PRICING.PAIDMAINHEADER"] = "30-Day Trial";
            Settings["PRICING.PAIDFORMHEADER"] = "Start your 30-day trial";
            Settings["PRICING.FREEPLANLICENSELIMITCAPTION"] = "Free (1 Computer)";
            Settings["PRICING.PAIDPLANLICENSELIMITCAPTION"] = "30-Day Trial (up to 3 Computers)";
            Settings["ADVERTISER.REFERRER"] = "example";
            Settings["CLICKONCE.PUBLISHER"] = "Example Publisher";
            Settings["CLICKONCE.PRODUCTNAME"] = "Example";
            Value["GUI.FORMICON"] = SystemIcons.Application;
            Value["GUI.RIBBONCONTROLICON"] = new Bitmap(16, 16);
            // GlobalConfiguration.DefaultTimeout reads this entry through Convert.ToInt32, so it
            // must stay numeric; without the entry that default is also 15.
            Value["DB.TIMEOUT"] = 15;
            Value["DB.TIMEOUTCHECKCONNECTION"] = 5;
            Value["DB.TRUSTSERVERCERTIFICATE"] = false;
            Value["DB.ENCRYPT"] = false;
            Value["HOSTED.MOBILECAPABLE"] = false;
            // The application's own licence key material (keys are bought, not made here).
            Value["REGISTRATION.KEY"] = Encoding.UTF8.GetBytes("Example registration key material, devices");
            Value["REGISTRATION.USERSKEY"] = Encoding.UTF8.GetBytes("Example registration key material, users");
        }

        /// <summary>Sets a string setting (the application's own code and tests change settings this way).</summary>
        public string Set(string key, string value)
        {
            // Returns the value just stored, since an assignment expression yields the assigned
            // value; an existing key is overwritten and a new one is added.
            return Settings[key] = value;
        }
    }
}
