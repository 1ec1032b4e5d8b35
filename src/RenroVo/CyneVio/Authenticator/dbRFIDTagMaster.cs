/*
 * Represents one RFID tag with its UID, signature, encryption text, the vendor it was sold to, the
 * item it is tied to, a status and a time stamp. All properties are unchecked get/set pairs.
 * IsActive decides whether the tag is active solely by comparing Status with the mActive resource
 * string.
 */
using RenroVo.CyneVio.Authenticator.Properties;
using System;

namespace RenroVo.CyneVio.Authenticator
{
    public class dbRFIDTagMaster
    {
        private int _rfid_id;
        public int Id
        {
            get { return this._rfid_id; }
            set { this._rfid_id = value; }
        }

        private string _rfid_tagUID;
        public string TagUID
        {
            get { return this._rfid_tagUID; }
            set { this._rfid_tagUID = value; }
        }

        private string _rfid_tagSignature;
        public string TagSignature
        {
            get { return this._rfid_tagSignature; }
            set { this._rfid_tagSignature = value; }
        }

        private string _rfid_tagEncryption;
        public string TagEncryption
        {
            get { return this._rfid_tagEncryption; }
            set { this._rfid_tagEncryption = value; }
        }

        /// <summary>
        /// This key and ItemKey both hold 0 until assigned, so an unset key cannot be told apart
        /// from a real key of 0.
        /// </summary>
        private int _rfid_soldToVendorKey;
        public int SoldToVendorKey
        {
            get { return this._rfid_soldToVendorKey; }
            set { this._rfid_soldToVendorKey = value; }
        }

        private string _rfid_status;
        public string Status
        {
            get { return this._rfid_status; }
            set { this._rfid_status = value; }
        }

        private DateTime _rfid_timeStamp;
        public DateTime TimeStamp
        {
            get { return this._rfid_timeStamp; }
            set { this._rfid_timeStamp = value; }
        }

        private int _rfid_itemKey;
        public int ItemKey
        {
            get { return this._rfid_itemKey; }
            set { this._rfid_itemKey = value; }
        }


        //   ╔═════════[ METHODS ]═════════╗
        public bool IsActive()
        {
            // This is ordinal, case-sensitive equality, so a Status that differs from the resource
            // text in case or spacing returns false.
            return this.Status == Resources.mActive;
        }
    }
}
