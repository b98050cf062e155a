using System;
using System.Collections.Specialized;
using System.Configuration;

namespace TELRAVIK.ZENSANIA.Communication.Core
{
    /// <summary>
    /// This class contains service address information.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class EndPointAddressAttribute : Attribute
    {
        /// <summary>
        /// The default service configuration section name
        /// </summary>
        public string DefaultConfigSection = "nirvana/serviceSettings";

        /// <summary>
        /// Gets or sets the client address key in the service config file.
        /// </summary>
        /// <value>
        /// The service address key.
        /// </value>
        public string ServiceAddressKey { get; set; }

        /// <summary>
        /// Gets the service end point address.
        /// </summary>
        /// <returns>
        /// The service end point address.
        /// </returns>
        public virtual string GetServiceEndPointAddress()
        {
            // Read service address in configuration
            var nameValueColl = (NameValueCollection)ConfigurationManager.GetSection(this.DefaultConfigSection);
            // GetSection returns null when the section is absent, so only that case reaches this
            // check. A section whose handler gives something other than a NameValueCollection
            // fails the cast above instead. A missing key returns null rather than throwing.
            if (nameValueColl == null)
            {
                // The section name is also passed as the parameter name.
                throw new ArgumentException(
                        string.Format("ConfigSection {0} doesn't exist in config file for service requirement", this.DefaultConfigSection), this.DefaultConfigSection);
            }

            //Return service address
            return nameValueColl[this.ServiceAddressKey];
        }
    }
}
