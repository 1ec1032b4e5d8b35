// Stand-in for NorthernApex.RFID.FEIG.FEUSB: the FEIG USB device scan and connection. There is no
// USB: ScanDevices lists one reader whose DeviceID is the integer in the environment variable
// FEIG_READER_ID, and none when it is unset, not a number, or 0 (or less).
namespace NorthernApex.RFID.FEIG.FEUSB
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    public static class FeUSB
    {
        public class DeviceInfo
        {
            public int DeviceID { get; set; }
            public string DeviceName { get; set; }
            public string SerialNumber { get; set; }
            public string DeviceType { get; set; }
        }

        /// <summary>Always true (the scan itself cannot fail here); Devices is never null.</summary>
        public static bool ScanDevices(out List<DeviceInfo> Devices)
        {
            Devices = new List<DeviceInfo>();

            int id = ConfiguredReaderId();

            if (id > 0)
            {
                Devices.Add(new DeviceInfo
                {
                    DeviceID     = id,
                    DeviceName   = "FEIG USB reader (stand-in)",
                    SerialNumber = id.ToString(CultureInfo.InvariantCulture),
                    DeviceType   = "ISO 15693 desktop reader (stand-in)",
                });
            }

            return true;
        }

        /// <summary>True while ScanDevices lists a reader with this id.</summary>
        internal static bool IsListed(int DeviceId)
        {
            return (DeviceId > 0) && (DeviceId == ConfiguredReaderId());
        }

        private static int ConfiguredReaderId()
        {
            int id;
            return int.TryParse(Environment.GetEnvironmentVariable("FEIG_READER_ID"), NumberStyles.Integer, CultureInfo.InvariantCulture, out id) ? id : 0;
        }
    }

    /// <summary>A USB connection to the reader with this device id; OBIDComm.Connection opens it.</summary>
    public class FeUSBConnection
    {
        public FeUSBConnection(int DeviceId)
        {
            this.DeviceId = DeviceId;
        }

        public int DeviceId { get; private set; }
    }
}
