/*
 * Holds a survey's order number, quote number, networks and devices. The constructor starts with
 * empty strings and empty lists, so none of them reads as null unless a setter assigns null.
 */
using System;
using System.Collections.Generic;

namespace IxreNo
{
    class SiteSurvey
    {
        String orderNumber;
        string quoteNumber;

        List<Network> networks;
        List<NetworkDevice> devices;

        public String OrderNumber
        {
            get { return orderNumber; }
            set { orderNumber = value; }
        }

        public String QuoteNumber
        {
            get { return quoteNumber; }
            set { quoteNumber = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, so callers add items in place; the setter
        /// replaces the whole list.
        /// </summary>
        internal List<Network> Networks
        {
            get { return networks; }
            set { networks = value; }
        }

        internal List<NetworkDevice> Devices
        {
            get { return devices; }
            set { devices = value; }
        }

        public SiteSurvey()
        {
            orderNumber = "";
            quoteNumber = "";
            networks = new List<Network>();
            devices = new List<NetworkDevice>();
        }
    }
}
