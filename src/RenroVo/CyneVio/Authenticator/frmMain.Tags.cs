/*
 * Handles RFID results for the main form: looking up the item for a scanned tag, deciding whether
 * a transponder may be written, and saving a tag's encryption data before linking a new item to
 * its tag master. SaveTag works on the shared rfidTagMaster field, which ProcessTransponder fills
 * from the transponder's UID.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using static NorthernApex.RFID.FEIG.OBIDComm;
using NorthernApex.RFID.FEIG.FEIGComponents;
using DevExpress.XtraEditors;

namespace RenroVo.CyneVio.Authenticator
{
	public partial class frmMain : Form
	{
		async void LookupItem(ISOSystemInfo systemInfo)
		{
			if (systemInfo == null)
			{
				ItemIdLabel.Text = "No tag found";
				return;
			}

			ScanButton.Enabled = false;
			ResetButton.Enabled = true;
			ItemIdLabel.Text = systemInfo.UID;

			// A null result means no item is stored for this UID.
			Item item = await DataService.GetItemByTagIdAsync(systemInfo.UID);
			if (item == null)
			{
				LogMemo.Text = "Did you scan a fake? No info in the vendor table";
				return;
			}
			// A stored item with RFIDKey 0 is rejected as fake, unlike a missing item,
			// which is only suspected.
			if (item.RFIDKey == 0)
			{
				LogMemo.Text = "Fake Fake Fake Fake. We know what we scanned";
				return;
			}

			ShowItemDetails(item);
		}

		async void SaveTag(RFTagEncrypt tagEncrypt)
		{
			CurrentItem.InitialDate = DateTime.Now;
			rfidTagMaster.SoldToVendorKey = CurrentDbUser.VendorKey;
			rfidTagMaster.TagUID = tagEncrypt.TagUID;

			await DataService.SaveTagEncryptAsync(tagEncrypt);

			// Id 0 means no master was stored for this UID, so one is created and its Id is copied
			// back for the item link below.
			if (rfidTagMaster.Id == 0)
			{
				rfidTagMaster.TagEncryption = tagEncrypt.EncryptionKey2;
				rfidTagMaster.Status = "New";
				rfidTagMaster.TimeStamp = DateTime.Now;
				dbRFIDTagMaster master = await DataService.CreateRfidTagMasterAsync(rfidTagMaster);
				rfidTagMaster.Id = master.Id;
			}
			else
			{
				await DataService.UpdateRfidTagMasterAsync(rfidTagMaster);
			}

			// LookupItem treats an item with RFIDKey 0 as fake.
			CurrentItem.RFIDKey = rfidTagMaster.Id;
			await DataService.CreateItemAsync(CurrentItem);

			stepItemSix.State = StepProgressBarItemState.Active;
			stepItemSeven.State = StepProgressBarItemState.Active;
		}

		async void ProcessTransponder(ISOTransponderData transponderData)
		{
			rfidTagMaster = await DataService.GetRfidTagMasterAsync(transponderData.UID);

			bool canWrite;
			// Id 0 means no master exists yet, so an unseen tag is always writable.
			if (rfidTagMaster.Id == 0)
			{
				canWrite = true;
			}
			else
			{
				// An existing master is writable only while not active, or when active but not yet
				// linked to an item (ItemKey 0).
				canWrite = !rfidTagMaster.IsActive() || rfidTagMaster.ItemKey == 0;
			}

			if (canWrite)
			{
				// The UID is parsed as hexadecimal, so "1F" gives 31, and a non-hex UID throws
				// here.
				reader.StartWriteTag(Timeout.Infinite, Convert.ToUInt64(transponderData.UID, 16));
				stepItemTwo.State = StepProgressBarItemState.Active;
				// The fixed 500 ms delays only stagger the progress steps and do not wait on the
				// write's result.
				await Task.Delay(500);
				stepItemThree.State = StepProgressBarItemState.Active;
				await Task.Delay(500);
				stepItemFour.State = StepProgressBarItemState.Active;
				await Task.Delay(500);
				stepItemFive.State = StepProgressBarItemState.Active;
				await Task.Delay(500);
			}
			else
			{
				stepItemTwo.ContentBlock2.Description = "This tag cannot be written.";
			}
		}
	}
}
