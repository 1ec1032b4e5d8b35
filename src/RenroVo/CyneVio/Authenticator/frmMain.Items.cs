using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.Identity.Client;
using NorthernApex;
using NorthernApex.Logger;
using NorthernApex.RFID.FEIG;
using NorthernApex.RFID.FEIG.FEUSB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using LogLevel = NorthernApex.Logger.LogLevel;


namespace RenroVo.CyneVio.Authenticator
{
    public partial class frmMain : Form
    {
        public enum RunState { Startup, UserLogin, DataEntry, ReadTag, WriteTag, AuthError }

        /// <summary>
        /// Signs the current user out, removes every cached account and returns to the login tab.
        /// </summary>
        async private void OnDisconnectClick(object sender, EventArgs e)
        {
            // The user is cleared and the login tab is shown before any await, so the form leaves
            // the signed-in state even if account removal fails.
            CurrentB2CUser = null;
            MainTabControl.SelectedTabPage = loginTab;
            IEnumerable<IAccount> accounts = await _pca.GetAccountsAsync();
            try
            {
                // GetAccountsAsync is called again after each removal rather than looping over one
                // list, so the loop stops only once the cache reports no accounts left.
                while (accounts.Any())
                {
                    await _pca.RemoveAsync(accounts.FirstOrDefault());
                    accounts = await _pca.GetAccountsAsync();
                }
                // The connection buttons are switched off only after every account is removed; if
                // an MSAL call throws, this line is skipped and the error is only logged.
                UpdateConnectionButtons(false);
            }
            catch (MsalException msalEx)
            {
                _log.Log(LogLevel.Error, string.Format("Error Acquiring Token: {0}", msalEx));
            }
        }

        /// <summary>
        /// Returns false and leaves the lookup untouched when the query gives null. Caption
        /// becomes the heading of the only visible column.
        /// </summary>
        async private Task<bool> PopulateCboMaster(string Filter, LookUpEdit LookUp, string Caption)
        {
            List<MasterItemRecord> records = await _dm.ExecuteToListAsync<MasterItemRecord>(Filter);
            if(records != null)
            {
                LookUp.Properties.NullText = "";
                LookUp.Properties.DataSource = records;
                LookUp.Properties.DisplayMember = "DisplayText";
                LookUp.Properties.ValueMember = "Id";
                LookUp.Properties.PopulateColumns();
                foreach (LookUpColumnInfo column in LookUp.Properties.Columns)
                    column.Visible = column.FieldName == "DisplayText";
                LookUp.Properties.Columns["DisplayText"].Caption = Caption;
                // Clears any earlier choice so the lookup starts empty against the new list.
                LookUp.EditValue = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Method will create a new item from the on-screen fields and save it to the database
        /// </summary>
        async private void OnNextClick(object sender, EventArgs e)
        {
            Item i = new Item();
            i.ItemType = ProductLookUp.Text;
            i.ItemSubType = LocationLookUp.Text;
            i.Category = ModelLookUp.Text;
            i.SubCategory = ColorLookUp.Text;
            i.League = SizeLookUp.Text;
            i.Team = BatchLookUp.Text;
            i.Entity = SerialTextEdit.Text;
            i.ItemName = SecretTextEdit.Text;
            i.Description = NotesMemo.Text;
            // InitialDate and TimeStamp come from two separate DateTime.Now calls, so they can
            // differ slightly.
            i.InitialDate = DateTime.Now;
            i.InitialVendorKey = CurrentDbUser.VendorKey;
            i.RFIDKey = -1;
            i.Status = "Created";
            i.TimeStamp = DateTime.Now;
            CurrentItem = i;

            await _dm.InsertAsync(CurrentItem);
        }
    }
}
