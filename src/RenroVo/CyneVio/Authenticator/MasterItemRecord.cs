/*
 * Carries one row of a code table: a table code, a detail code, short and long descriptions, a
 * status and a time stamp. DisplayString joins the detail code and the short description for a
 * selector list. DisplayText exposes the same text as a property so that bound controls can read
 * it, and ToString writes every field on one line.
 */
using System;

namespace RenroVo.CyneVio.Authenticator
{
    public class MasterItemRecord
    {
        private long _mir_id;
        public long id
        {
            get { return this._mir_id; }
            set { this._mir_id = value; }
        }

        private string _mir_tabelCode;
        public string tableCode
        {
            get { return this._mir_tabelCode; }
            set { this._mir_tabelCode = value; }
        }

        private string _mir_detailCode;
        public string detailCode
        {
            get { return this._mir_detailCode; }
            set { this._mir_detailCode = value; }
        }

        private string _mir_codeDescShort;
        public string codeDescShort
        {
            get { return this._mir_codeDescShort; }
            set { this._mir_codeDescShort = value; }
        }

        private string _mir_codeDescLong;
        public string codeDescLong
        {
            get { return this._mir_codeDescLong; }
            set { this._mir_codeDescLong = value; }
        }

        private string _mir_status;
        public string status
        {
            get { return this._mir_status; }
            set { this._mir_status = value; }
        }

        private DateTime _mir_timeStamp;
        public DateTime timeStamp
        {
            get { return this._mir_timeStamp; }
            set { this._mir_timeStamp = value; }
        }

        //   ╔═════════[ METHODS ]═════════╗
        /// <summary>
        /// This packages the Detail Code and Description Short
        /// slots into a single string, used for displaying in our 
        /// Field Definition Selector dialog
        /// </summary>
        /// <returns></returns>
        public string DisplayString()
        {
            // For detailCode "07" and codeDescShort "Red" this returns "07-Red". A null part is
            // formatted as an empty string, so a record with neither value set returns just "-".
            return string.Format("{0}-{1}", this.detailCode, this.codeDescShort);
        }

        /// <summary>
        /// DisplayString as a property, for the lookups that bind to it by name.
        /// </summary>
        public string DisplayText
        {
            // This is recomputed on every read, so it always reflects the current detailCode and
            // codeDescShort.
            get { return this.DisplayString(); }
        }

        public override string ToString()
        {
            // timeStamp is formatted with the current culture, so this text can differ between
            // machines and should not be parsed back into a record.
            return string.Format("id ► {0}, tableCode ► {1}, detailCode ► {2}, codeDescShort ► {3}, codeDescLong ► {4}, status ► {5}, timeStamp ► {6}",
                                this.id,
                                this.tableCode,
                                this.detailCode,
                                this.codeDescShort,
                                this.codeDescLong,
                                this.status,
                                this.timeStamp);
        }

    }

}
