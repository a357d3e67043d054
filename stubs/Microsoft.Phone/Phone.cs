// Stand-in for the Microsoft.Phone assembly of Windows Phone 7 (the phone is the host and can't be
// had here): the page and frame, device and network information, and the store task. Values are
// read from this machine where .NET can tell; otherwise they are plain fixed words.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using PhoneStandIn;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl { }

    public class PhoneApplicationFrame : ContentControl
    {
        /// <summary>
        /// Creates the page of the x:Class that the XAML at source names, as the phone does.
        /// </summary>
        public bool Navigate(Uri source)
        {
            Type app = Application.Current.GetType();
            XElement xaml = ChargeurXaml.Lire(app.Assembly, source.OriginalString);
            Content = Activator.CreateInstance(app.Assembly.GetType(xaml.Attribute(ChargeurXaml.X + "Class").Value));
            return true;
        }
    }
}

namespace Microsoft.Phone.Info
{
    public enum PowerSource { Battery, External }

    public static class DeviceStatus
    {
        public static string DeviceName { get { return Environment.MachineName; } }
        public static string DeviceManufacturer { get { return "Stand-in"; } }
        public static string DeviceFirmwareVersion { get { return "Stand-in"; } }
        public static string DeviceHardwareVersion { get { return "Stand-in"; } }
        public static long DeviceTotalMemory { get { return Process.GetCurrentProcess().VirtualMemorySize64; } }
        public static long ApplicationCurrentMemoryUsage { get { return GC.GetTotalMemory(false); } }
        public static long ApplicationPeakMemoryUsage { get { return Process.GetCurrentProcess().PeakWorkingSet64; } }
        public static PowerSource PowerSource { get { return PowerSource.External; } }

        // No keyboard slides out of this machine
        public static event EventHandler KeyboardDeployedChanged { add { } remove { } }
    }

    public static class DeviceExtendedProperties
    {
        public static bool TryGetValue(string propertyName, out object propertyValue)
        {
            propertyValue = null;
            if (propertyName == "DeviceUniqueId")
            {
                // 20 bytes derived from this machine's id
                string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
                using (SHA1 sha1 = SHA1.Create())
                {
                    propertyValue = sha1.ComputeHash(Encoding.UTF8.GetBytes(id));
                }
            }
            else if (propertyName == "ApplicationPeakMemoryUsage")
            {
                propertyValue = DeviceStatus.ApplicationPeakMemoryUsage;
            }
            return propertyValue != null;
        }

        public static object GetValue(string propertyName)
        {
            object valeur;
            if (TryGetValue(propertyName, out valeur) == false)
            {
                throw new ArgumentOutOfRangeException(propertyName);
            }
            return valeur;
        }
    }

    public static class UserExtendedProperties
    {
        // No user is signed in on this machine, so there is no ANID
        public static bool TryGetValue(string propertyName, out object propertyValue)
        {
            propertyValue = null;
            return false;
        }
    }
}

namespace Microsoft.Phone.Net.NetworkInformation
{
    using Interfaces = System.Net.NetworkInformation.NetworkInterface;

    public enum NetworkInterfaceType
    {
        None, Unknown, Ethernet, Ethernet3Megabit, FastEthernetT, FastEthernetFx, Fddi, GigabitEthernet,
        HighPerformanceSerialBus, Slip, Wireless80211, Ppp, Isdn, Tunnel, PrimaryIsdn, GenericModem,
        TokenRing, RateAdaptDsl, VeryHighSpeedDsl, IPOverAtm, MobileBroadbandCdma, MobileBroadbandGsm
    }

    public static class DeviceNetworkInformation
    {
        public static bool IsNetworkAvailable { get { return Interfaces.GetIsNetworkAvailable(); } }
        public static bool IsWiFiEnabled { get { return Interfaces.GetAllNetworkInterfaces().Any(n => n.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Wireless80211); } }
        public static bool IsCellularDataEnabled { get { return false; } }
        public static bool IsCellularDataRoamingEnabled { get { return false; } }
    }

    public static class NetworkInterface
    {
        public static NetworkInterfaceType NetworkInterfaceType { get { return GetInternetInterface(); } }

        /// <summary>
        /// The type of this machine's first interface that is up, loopback aside.
        /// </summary>
        public static NetworkInterfaceType GetInternetInterface()
        {
            foreach (Interfaces n in Interfaces.GetAllNetworkInterfaces())
            {
                if (n.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up && n.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
                {
                    NetworkInterfaceType type;
                    return Enum.TryParse(n.NetworkInterfaceType.ToString(), out type) ? type : NetworkInterfaceType.Unknown;
                }
            }
            return NetworkInterfaceType.None;
        }
    }
}

namespace Microsoft.Phone.Tasks
{
    public class MarketplaceDetailTask
    {
        public string ContentIdentifier { get; set; }

        // There is no store here: the phone says what would open, and nothing is bought
        public void Show()
        {
            TextModePhone.Courant.Ecrire("Marketplace: the store page of " + ContentIdentifier + " would open");
        }
    }
}
