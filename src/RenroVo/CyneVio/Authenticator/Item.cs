/*
 * Holds one item's descriptive attributes, its initial vendor and RFID tag keys, and a status
 * string, with IsActive as the only behaviour. Every property is a plain get/set over its own
 * private field, so no value is checked or normalised when it is assigned. IsActive reads only
 * Status and compares it with a resource string, so whether an item counts as active depends on
 * that resource text.
 */
using RenroVo.CyneVio.Authenticator.Properties;
using System;

namespace RenroVo.CyneVio.Authenticator
{
    public class Item
    {
        private string _item_itemType;
        public string ItemType
        {
            get { return this._item_itemType; }
            set { this._item_itemType = value; }
        }

        private string _item_itemSubType;
        public string ItemSubType
        {
            get { return this._item_itemSubType; }
            set { this._item_itemSubType = value; }
        }

        private string _item_category;
        public string Category
        {
            get { return this._item_category; }
            set { this._item_category = value; }
        }

        private string _item_subCategory;
        public string SubCategory
        {
            get { return this._item_subCategory; }
            set { this._item_subCategory = value; }
        }

        private string _item_league;
        public string League
        {
            get { return this._item_league; }
            set { this._item_league = value; }
        }

        private string _item_team;
        public string Team
        {
            get { return this._item_team; }
            set { this._item_team = value; }
        }

        private string _item_entity;
        public string Entity
        {
            get { return this._item_entity; }
            set { this._item_entity = value; }
        }

        private string _item_itemName;
        public string ItemName
        {
            get { return this._item_itemName; }
            set { this._item_itemName = value; }
        }

        private string _item_description;
        public string Description
        {
            get { return this._item_description; }
            set { this._item_description = value; }
        }

        /// <summary>
        /// Like TimeStamp below, this stays DateTime.MinValue until it is assigned, because
        /// DateTime is a struct and cannot be null.
        /// </summary>
        private DateTime _item_initialDate;
        public DateTime InitialDate
        {
            get { return this._item_initialDate; }
            set { this._item_initialDate = value; }
        }

        private int _item_initialVendorKey;
        public int InitialVendorKey
        {
            get { return this._item_initialVendorKey; }
            set { this._item_initialVendorKey = value; }
        }

        /// <summary>
        /// Holds 0 until set. No code here checks this key against any tag record.
        /// </summary>
        private int _item_RFIDKey;
        public int RFIDKey
        {
            get { return this._item_RFIDKey; }
            set { this._item_RFIDKey = value; }
        }

        private string _item_status;
        public string Status
        {
            get { return this._item_status; }
            set { this._item_status = value; }
        }

        private DateTime _item_timeStamp;
        public DateTime TimeStamp
        {
            get { return this._item_timeStamp; }
            set { this._item_timeStamp = value; }
        }

        //   ╔═════════[ METHODS ]═════════╗
        public bool IsActive()
        {
            // This is an ordinal, case-sensitive string comparison with the mItemAdded resource,
            // so a Status that differs only in case or spacing counts as inactive. dbRFIDTagMaster
            // tests against mActive and dbVendorDevice tests against mInService instead.
            return this.Status == Resources.mItemAdded;
        }
    }
}
