using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using NorthernApex.RFID.FEIG.OBIDComm;
using NorthernApex.RFID.FEIG.FEIGComponents;
using DevExpress.XtraEditors;

namespace RenroVo.CyneVio.Authenticator
{
	public partial class frmMain : Form
	{
		async void LookupItem(ISOSystemInfo systemInfo)
		{
			// A null result means the scan found no tag.
			if (systemInfo == null)
			{
				ItemIdLabel.Text = "No tag found";
				return;
			}

			ScanButton.Enabled = false;
			ResetButton.Enabled = true;
			ItemIdLabel.Text = systemInfo.UID;

			Item tag = await DataService.GetItemByTagIdAsync(systemInfo.UID);
			if (tag == null)
			{
				LogMemo.Text = "Did you scan a fake? No info in the vendor table";
				return;
			}
			// A stored item with ConfidenceRank 0 is rejected as fake, unlike a missing item,
			// which is only suspected.
			if (tag.ConfidenceRank == 0)
			{
				LogMemo.Text = "Fake Fake Fake Fake. We know what we scanned";
				return;
			}

			ShowItemDetails(tag);
		}

		async void SaveTag(RFTagEncrypt tagEncrypt)
		{
			CurrentItem.CreatedDate = DateTime.Now;
			rfidTagMaster.UserId = CurrentDbUser.Id;
			rfidTagMaster.TagId = tagEncrypt.TagId;

			await DataService.SaveTagEncryptAsync(tagEncrypt);

			// Id 0 marks a master not yet stored; the created record's Id is copied back so the
			// item below links to it.
			if (rfidTagMaster.Id == 0)
			{
				rfidTagMaster.EncryptedData = tagEncrypt.EncryptedData;
				rfidTagMaster.Status = "New";
				rfidTagMaster.CreatedDate = DateTime.Now;
				dbRFIDTagMaster master = await DataService.CreateRfidTagMasterAsync(rfidTagMaster);
				rfidTagMaster.Id = master.Id;
			}
			else
			{
				await DataService.UpdateRfidTagMasterAsync(rfidTagMaster);
			}

			// Must follow the create or update above, otherwise a new master's Id would still be 0
			// here.
			CurrentItem.MasterId = rfidTagMaster.Id;
			await DataService.CreateItemAsync(CurrentItem);

			stepItemSix.State = StepProgressBarItemState.Active;
			stepItemSeven.State = StepProgressBarItemState.Active;
		}

		async void ProcessTransponder(ISOTransponderData transponderData)
		{
			rfidTagMaster = await DataService.GetRfidTagMasterAsync(transponderData.UID);

			bool canWrite;
			if (rfidTagMaster.Id == 0)
			{
				canWrite = true;
			}
			else
			{
				// An existing master is writable only while unlocked, or when locked but never
				// written (WriteCount 0).
				canWrite = !rfidTagMaster.IsLocked ? true : rfidTagMaster.WriteCount == 0;
			}

			if (canWrite)
			{
				reader.WriteBlocks(0, transponderData.Data);
				stepItemTwo.State = StepProgressBarItemState.Active;
				// Sleep blocks the UI thread, so each step change may not repaint until the method
				// returns.
				Thread.Sleep(500);
				stepItemThree.State = StepProgressBarItemState.Active;
				Thread.Sleep(500);
				stepItemFour.State = StepProgressBarItemState.Active;
				Thread.Sleep(500);
				stepItemFive.State = StepProgressBarItemState.Active;
				Thread.Sleep(500);
			}
			else
			{
				stepItemTwo.ContentBlock2.Description = "This tag cannot be written.";
			}
		}
	}
}
