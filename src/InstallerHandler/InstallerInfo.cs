/*
 * Builds the install report that is sent as JSON. The user_action, integration, type and
 * software_name values are constants from get-only properties. The caller fills in the plugin
 * version, the software version and bitrate, and the OS name, version and bitrate.
 */
using System;
using Newtonsoft.Json;

namespace KarmaHelper.InstallerHandler
{
    public class InstallerInfo
    {
        string _appVersion;
        string _outlookVersion;
        string _outlookBit;
        string _osBuildVersion;
        string _osBit;
        /// <summary>
        /// Get-only, so every serialized report carries this constant.
        /// </summary>
        [JsonProperty("user_action")]
        public string UserAction { get { return "app_installed"; } }

        [JsonProperty("integration")]
        public string Integration { get { return "outlook"; } }

        [JsonProperty("type")]
        public string Type { get { return "desktop plugin"; } }

        [JsonProperty("version")]
        public string PluginVersion { get { return _appVersion;} set {  _appVersion = value; }  }

        [JsonProperty("software_name")]
        public string OutlookDisplayName { get { return "Outlook"; } }

        [JsonProperty("software_version")]
        public string OutlookVersion { get { return _outlookVersion; } set { _outlookVersion = value; } }

        [JsonProperty("software_bitrate")]
        public string OutlookBit { get { return _outlookBit; } set { _outlookBit = value; } }
        
        /// <summary>
        /// Unlike its neighbours, this is an auto-property; it stays null unless set and is then
        /// serialized as null.
        /// </summary>
        [JsonProperty("os_name")]    
        public string OSName { get; set; }
        
        [JsonProperty("os_version")]
        public string OsBuildVersion { get { return _osBuildVersion; } set { _osBuildVersion = value; } }
        
        [JsonProperty("os_bitrate")]
        public string OSBit { get { return _osBit; } set { _osBit = value; } }

    }
}
