/*
 * Handles RFID reader events on the form's UI thread and steps a small run-state machine. Each
 * reader callback first re-posts itself to the UI thread. In the ReadTag state, a single detected
 * tag stops reading, moves the form to WriteTag and is passed to ProcessTransponder. A successful
 * write is then stored through SaveTag with the tag UID, signature and encrypted string.
 * Connection changes refresh the labels and either activate with the device id or clear
 * vendorDevice, and ValidateConnection checks device, user and vendor match before setting
 * credentialsValid.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraSpellChecker;
using DevExpress.XtraSpellChecker.Native;
using RenroVo.CyneVio.Authenticator.My;
using Microsoft.Identity.Client;
using NorthernApex;
using Logger = NorthernApex.Logger;
using NorthernApex.RFID.FEIG;
using NorthernApex.RFID.FEIG.FEUSB.ISCMIFARE;
using NorthernApex.RFID.FEIG.NXP.MIFARE;
using static NorthernApex.RFID.FEIG.OBIDComm;
using RestSharp;
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace RenroVo.CyneVio.Authenticator
{
	public partial class frmMain : System.Windows.Forms.Form
    {
		private void HandleWriteData(object sender, FeigControl.WriteDataEventArgs data)
		{
			if (InvokeRequired == true)
			{
				// When called off the UI thread, this queues the same handler with the same
				// arguments on the UI thread and returns at once, so form controls are only
				// touched from the UI thread.
				BeginInvoke(new EventHandler<FeigControl.WriteDataEventArgs>(HandleWriteData), new object[] {
					sender,
					data
				});
				return;
			}
			if (data.result)
			{
				RFTagEncrypt tagEncrypt = new RFTagEncrypt();
				ulong TagID = data.WriteTagReq.TagUID;
				// "X10" gives at least ten uppercase hex digits, zero-padded: a UID of 0x1A2B
				// becomes "0000001A2B". Longer values are kept whole, not cut.
				tagEncrypt.TagUID = TagID.ToString("X10");
				tagEncrypt.EncryptionKey1 = data.WriteTagReq.GetSignature();
				tagEncrypt.EncryptionKey2 = data.WriteTagReq.GetEncryptedString();
				// The timestamp is local time, not UTC.
				tagEncrypt.EncryptionDate = DateTime.Now;
				SaveTag(tagEncrypt);
			}
		}

		private void HandleStatusChange(object sender, FeigControl.StatusChangeEventArgs data)
		{
			if (InvokeRequired == true)
			{
				BeginInvoke(new EventHandler<FeigControl.StatusChangeEventArgs>(HandleStatusChange), new object[] {
					sender,
					data
				});
				return;
			}
			WriteLog(Logger.LogLevel.Debug, data.Status.ToString());
		}

		private void HandleRfidTag(object sender, FeigControl.RFIDTagEventArgs data)
		{
			if (InvokeRequired == true)
			{
				BeginInvoke(new EventHandler<FeigControl.RFIDTagEventArgs>(HandleRfidTag), new object[] {
					sender,
					data
				});
				return;
			}
			// Only ReadTag reacts to tag events; in every other state they are ignored.
			switch (CurrentRunState)
			{
				case RunState.ReadTag:
					{
						// With exactly one tag, reading stops, the state becomes WriteTag, the
						// step shows the tag's version and the tag is processed.
						if (data.TagList.Count == 1)
						{
							reader.StopReadTag();
							ChangeState(RunState.WriteTag);
							stepItemOne.State = DevExpress.XtraEditors.StepProgressBarItemState.Active;
							stepItemOne.ContentBlock2.Caption = data.TagList[0].Version;
							ProcessTransponder(data.TagList[0]);
						}
						else if (data.TagList.Count == 0)
						{
							// With no tag, the step goes back to inactive with an empty caption.
							stepItemOne.State = DevExpress.XtraEditors.StepProgressBarItemState.Inactive;
							stepItemOne.ContentBlock2.Caption = "";
						}
						else
						{
							// With several tags, the state stays ReadTag, so a later event
							// reporting exactly one tag can still proceed.
							stepItemOne.State = DevExpress.XtraEditors.StepProgressBarItemState.Inactive;
							stepItemOne.ContentBlock2.Caption = My.Resources.frmMain_Err_TooManyTagDetected;
						}

						break;
					}
			}
		}

		private void HandleConnectionStatus(bool Connected)
		{
			if (InvokeRequired == true)
			{
				FeigControl.ConnectionStatusChangedDelegate del = new FeigControl.ConnectionStatusChangedDelegate(HandleConnectionStatus);
				BeginInvoke(del, new object[] { Connected });
				return;
			}
			RefreshInfoLabel();
			if (Connected == true)
			{
				// Reset is enabled only for a nonzero device id; both branches apply the same
				// rule.
				ResetButton.Enabled = reader.DeviceId != 0;
				int DeviceID = reader.DeviceId;
				ActivateCode(DeviceID.ToString());
				WriteLog(Logger.LogLevel.Debug, string.Format("FeigControl Connected to Device: {0}", reader.DeviceId));
			}
			else
			{
				ResetButton.Enabled = reader.DeviceId != 0;
				// With vendorDevice cleared, ValidateConnection fails at its first check until a
				// device is set again.
				vendorDevice = null;
				WriteLog(Logger.LogLevel.Debug, string.Format("FeigControl Not Connected to a Device: {0}", reader.DeviceId));
			}
		}

		protected void ChangeState(RunState NewState)
		{
			try
			{
				// The exit hook sees the old state and the entry hook sees the new one.
				// PreviousRunState is saved before CurrentRunState is overwritten.
				OnStateExit(CurrentRunState); PreviousRunState = CurrentRunState; CurrentRunState = NewState; OnStateEntry(CurrentRunState);
			}
			catch (Exception ex)
			{
				WriteLog(Logger.LogLevel.Error, string.Format("Error in Application State Change: {0}", ex));
			}
		}

		protected void OnStateEntry(RunState EnteringState)
		{
			try
			{
				switch ( EnteringState)
				{
				}
			}
			catch (Exception ex)
			{
				WriteLog(Logger.LogLevel.Error, string.Format("Error Entering State: {0}", ex));
			}
		}

		protected void OnStateExit(RunState ExitingState)
		{
			try
			{
				switch ( ExitingState)
				{
				}
			}
			catch (Exception ex)
			{
				WriteLog(Logger.LogLevel.Error, string.Format("Error Exiting State: {0}", ex));
			}
		}

		private bool ValidateConnection(out string NotFoundReason)
		{
			// credentialsValid starts as false, so every early return below leaves it false.
			NotFoundReason = "";
			credentialsValid = false;

			if (vendorDevice == null)
			{
				NotFoundReason = My.Resources.sys_DeviceSearchFailure;
				return false;
			}
			if (CurrentDbUser == null)
			{
				NotFoundReason = My.Resources.sys_DeviceSearchFound;
				return false;
			}
			if (dbVendorDeviceOperations.Instance.Validate(vendorDevice) == false)
			{
				NotFoundReason = My.Resources.sys_DeviceSearchFoundInvalid;
				return false;
			}
			if (dbUserOperations.Instance.Validate(CurrentDbUser) == false)
			{
				NotFoundReason = My.Resources.sys_DeviceSearchFoundUserNotValid;
				return false;
			}
			// The device's vendor id and the user's vendor id must be equal.
			if ((dbVendorDeviceOperations.Instance.GetVenderID(vendorDevice) != dbUserOperations.Instance.GetVenderID(CurrentDbUser)))
			{
				NotFoundReason = My.Resources.sys_DeviceSearchFoundUserDeviceVendorMismatch;
				return false;
			}
			// Every check above has passed here; the combined result is stored in the field as
			// well as returned.
			credentialsValid = dbVendorDeviceOperations.Instance.Validate(vendorDevice) && dbUserOperations.Instance.Validate(CurrentDbUser) && dbUserOperations.Instance.Validate(CurrentDbUser) && (dbVendorDeviceOperations.Instance.GetVenderID(vendorDevice) == dbUserOperations.Instance.GetVenderID(CurrentDbUser));
			return credentialsValid;
		}

		/// <summary>
		/// The parameters match the MSAL logging callback. containsPii is not used; the level and
		/// message are filled into a resource template and logged under the application class name.
		/// </summary>
		internal static void FormatLogMessage(Microsoft.Identity.Client.LogLevel level, string message, bool containsPii)
		{
			string mInfo = string.Format(My.Resources.frmMain_Trace_LogEventLog, level, message);
			frmMain.WriteLog(string.Concat(RenroVo.CyneVio.Authenticator.My.Settings.Default.app_ClassName, "On Rest Log "), mInfo);
		}
	}
}
