/*
 * Describes one device assigned to a vendor: its device id, serial number, vendor key, in-service
 * date and status. IsActive treats the device as active only while Status equals the mInService
 * resource text. ToString writes all five values on one line.
 */
using RenroVo.CyneVio.Authenticator.Properties;
using System;

namespace RenroVo.CyneVio.Authenticator
{
    public class dbVendorDevice
    {
        private string _device_deviceId;
        public string DeviceId
        {
            get { return this._device_deviceId; }
            set { this._device_deviceId = value; }
        }

        private string _device_serialNumber;
        public string SerialNumber
        {
            get { return this._device_serialNumber; }
            set { this._device_serialNumber = value; }
        }

        /// <summary>
        /// This is a long, while the vendor keys in Item and dbRFIDTagMaster are int, so copying
        /// this value into them needs an explicit cast.
        /// </summary>
        private long _device_vendorKey;
        public long VendorKey
        {
            get { return this._device_vendorKey; }
            set { this._device_vendorKey = value; }
        }

        private DateTime _device_inServiceDate;
        public DateTime InServiceDate
        {
            get { return this._device_inServiceDate; }
            set { this._device_inServiceDate = value; }
        }

        private string _device_status;
        public string Status
        {
            get { return this._device_status; }
            set { this._device_status = value; }
        }

        //   ╔═════════[ METHODS ]═════════╗
        public bool IsActive()
        {
            // This uses the same ordinal, case-sensitive test as the other status checks, but
            // against mInService rather than mActive.
            return this.Status == Resources.mInService;
        }

        public override string ToString()
        {
            // InServiceDate is printed with the current culture, and a date that was never set
            // shows as DateTime.MinValue.
            return string.Format("deviceId ► {0}, serialNumber ► {1}, vendorKey ► {2}, inServiceDate ► {3}, status ► {4}",
                                 this.DeviceId,
                                 this.SerialNumber,
                                 this.VendorKey,
                                 this.InServiceDate,
                                 this.Status);
        }
    }
}
