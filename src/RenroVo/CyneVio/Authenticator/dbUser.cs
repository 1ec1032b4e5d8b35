/*
 * Holds one user's fields as plain settable properties, with two exact string checks on Status and
 * EmployeeSecurity and a one-line summary.
 */
using System;

namespace RenroVo.CyneVio.Authenticator
{
    public class dbUser
    {
        public string UserID { get; set; }
        public string OID { get; set; }
        public int VendorKey { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string UserType { get; set; }
        public string OrganizationId { get; set; }
        public string TagID { get; set; }
        public string PhotoBLOB { get; set; }
        public string EmployeeSecurity { get; set; }
        public string PassPhrase { get; set; }
        public string Status { get; set; }
        public DateTime TimeStamp { get; set; }
        public string VendorName { get; set; }

        /// <summary>
        /// True only when Status is exactly "Y"; the comparison is ordinal and case-sensitive, so
        /// "y", "Yes" or null all give false.
        /// </summary>
        public bool IsActive()
        {
            return (string.Equals(Status, "Y"));
        }
        /// <summary>
        /// Passes only when EmployeeSecurity equals the string "3"; null or any other value gives
        /// false.
        /// </summary>
        public bool IsVendorValid()
        {
            return (string.Equals(EmployeeSecurity, "3"));
        }
        public override string ToString()
        {
            return string.Format("OID:{0} VendorKey:{1} UserType:{2} VendorName:{3} Status:{4}", OID, VendorKey, UserType, VendorName, Status);
        }
    }
}
