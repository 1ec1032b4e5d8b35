using RenroVo.CyneVio.Authenticator.Properties;
using System;

namespace RenroVo.CyneVio.Authenticator
{
    public class dbVendorDevice
    {
        private string _cap_deviceId;
        public string DeviceId
        {
            get { return this._cap_deviceId; }
            set { this._cap_deviceId = value; }
        }

        private string _cap_serialNumber;
        public string SerialNumber
        {
            get { return this._cap_serialNumber; }
            set { this._cap_serialNumber = value; }
        }

        private long _cap_vendorKey;
        public long VendorKey
        {
            get { return this._cap_vendorKey; }
            set { this._cap_vendorKey = value; }
        }

        private DateTime _cap_inServiceDate;
        public DateTime InServiceDate
        {
            get { return this._cap_inServiceDate; }
            set { this._cap_inServiceDate = value; }
        }

        private string _cap_status;
        public string Status
        {
            get { return this._cap_status; }
            set { this._cap_status = value; }
        }

        //   ╔═════════[ METHODS ]═════════╗
        public bool IsActive()
        {
            // Active means the status text equals the mInService resource exactly, using ordinal,
            // case-sensitive string equality. A null status, or the same word in different case or
            // with spaces, counts as not active.
            return this.Status == Resources.mInService;
        }

        public override string ToString()
        {
            // InServiceDate is formatted with the current culture, so this text can vary between
            // machines. Null fields come out as empty text between the markers.
            return string.Format("deviceId ► {0}, serialNumber ► {1}, vendorKey ► {2}, inServiceDate ► {3}, status ► {4}",
                                 this.DeviceId,
                                 this.SerialNumber,
                                 this.VendorKey,
                                 this.InServiceDate,
                                 this.Status);
        }
    }
}
