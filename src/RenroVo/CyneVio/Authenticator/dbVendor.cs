/*
 * Holds one vendor's identity, address, phone, credit and status fields as plain settable
 * properties, with a single check on Status; nothing here validates or formats the values.
 */
using System;

namespace RenroVo.CyneVio.Authenticator
{
    public class dbVendor
    {
        public int Id { get; set; }
        public string VendorId { get; set; }
        public string VendorNbr { get; set; }
        public string VendorName { get; set; }
        public string VendorAddress1 { get; set; }
        public string VendorAddress2 { get; set; }
        public string VendorCity { get; set; }
        public string VendorState_Province { get; set; }
        public string VendorCounty { get; set; }
        public string VendorPostalCode { get; set; }
        public string VendorPhone1 { get; set; }
        public string VendorPhone2 { get; set; }
        public string VendorPhoneType1 { get; set; }
        public string VendorPhoneType2 { get; set; }
        public string VendorFax { get; set; }
        public string VendorContact { get; set; }
        public double CreditLimit { get; set; }
        public string CreditRating { get; set; }
        /// <summary>
        /// Read by IsActive, which treats only the exact value "Y" as active.
        /// </summary>
        public string Status { get; set; }
        public string Comments { get; set; }
        public DateTime TimeStamp { get; set; }
        /// <summary>
        /// Same rule as the user check: true only for an exact, case-sensitive "Y", and false when
        /// Status is null or holds any other value.
        /// </summary>
        public bool IsActive()
        {
            return (string.Equals(Status, "Y"));
        }
    }
}
