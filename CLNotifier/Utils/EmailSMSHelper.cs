using System.Collections.Generic;
using System.Xml;

namespace CLNotifier.Utils
{
    public static class EmailSMSHelper
    {
        // carrier name -> SMS e-mail gateway (number@gateway), both lists kept in the same order
        public static Dictionary<string, string> GetSMSProviders()
        {
            Dictionary<string, string> providers = new Dictionary<string, string>();

            XmlNodeList carriers = XmlHelper.GetNodeList(Resources.SMSCarriers, "//Carrier");
            XmlNodeList gateways = XmlHelper.GetNodeList(Resources.SMSEmails, "//Email");

            // Carriers and gateways are paired by position, and the loop stops at the shorter
            // list, so extra entries in either are dropped.
            for (int i = 0; i < carriers.Count && i < gateways.Count; i++)
            {
                // A repeated carrier name overwrites the earlier gateway instead of throwing as
                // Add would.
                providers[carriers[i].InnerText] = gateways[i].InnerText;
            }

            return providers;
        }
    }
}
