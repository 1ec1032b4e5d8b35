/*
 * Groups a tag UID with two encryption keys, both kept as strings, and the date the encryption was
 * applied. It has no behaviour, and every property is an unchecked get/set over its own field.
 */
using System;

namespace RenroVo.CyneVio.Authenticator
{
    public class RFTagEncrypt
    {
        private string _rftag_tagUID;
        public string TagUID
        {
            get { return this._rftag_tagUID; }
            set { this._rftag_tagUID = value; }
        }

        private string _rftag_encryptionKey1;
        public string EncryptionKey1
        {
            get { return this._rftag_encryptionKey1; }
            set { this._rftag_encryptionKey1 = value; }
        }

        private string _rftag_encryptionKey2;
        public string EncryptionKey2
        {
            get { return this._rftag_encryptionKey2; }
            set { this._rftag_encryptionKey2 = value; }
        }

        /// <summary>
        /// A record that never had this assigned reads as DateTime.MinValue.
        /// </summary>
        private DateTime _rftag_encryptionDate;
        public DateTime EncryptionDate
        {
            get { return this._rftag_encryptionDate; }
            set { this._rftag_encryptionDate = value; }
        }
    }
}
