using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Microsoft.Identity.Client;
using Microsoft.IdentityModel.JsonWebTokens;
using Singletons;

namespace RenroVo.CyneVio.Authenticator
{
	public partial class frmMain : Form
	{
		private void UpdateConnectionButtons(bool connected)
		{
			if (connected)
			{
				ConnectButton.Enabled = ConstantProvider.GetInt(1016) != 0;
				DisconnectButton.Enabled = ConstantProvider.GetInt(1020) != 0;
				return;
			}
			StatusLabel.Text = "";
			ConnectButton.Enabled = ConstantProvider.GetInt(1024) != 0;
			DisconnectButton.Enabled = ConstantProvider.GetInt(1028) != 0;
		}

		private void RefreshInfoLabel()
		{
			bool connected = ConstantProvider.GetInt(1032) != 0;
			if (reader != null)
			{
				connected = reader.IsConnected;
			}
			string prefix = ResourceStrings.GetString(2177);
			string state = ((!connected) ? ResourceStrings.GetString(2190) : string.Format(ResourceStrings.GetString(2211), reader.DeviceId));
			InfoLabel.Text = string.Concat(prefix, state);
			InfoLabel.ForeColor = connected ? AccentColor : InactiveColor;
		}

		private void ApplyAuthenticationResult(AuthenticationResult result)
		{
			if (result != null)
			{
				JsonWebToken jsonWebToken = new JsonWebTokenHandler().ReadJsonWebToken(result.IdToken);
				CurrentB2CUser = new B2CUser(jsonWebToken);
				CurrentDbUser = null;
				LoadUser(CurrentB2CUser.oid);
				string format = ResourceStrings.GetString(2222);
				string firstValue = jsonWebToken.Claims.FirstOrDefault(x => x.Type == ResourceStrings.GetString(2235))?.Value;
				string separator = ResourceStrings.GetString(2256);
				string secondValue = jsonWebToken.Claims.FirstOrDefault(x => x.Type == ResourceStrings.GetString(2259))?.Value;
				StatusLabel.Text = string.Format(format, firstValue, separator, secondValue);
			}
		}

		private void ShowItemDetails(Item item)
		{
			if (item == null)
			{
				ItemIdLabel.Text = null;
				ItemNameLabel.Text = null;
				ItemModelLabel.Text = null;
				ItemDateLabel.Text = null;
				ItemLocationLabel.Text = null;
				ItemOwnerLabel.Text = null;
				ItemStatusLabel.Text = null;
				ItemSerialLabel.Text = null;
				ItemCodeLabel.Text = null;
				LogMemo.Text = null;
				return;
			}
			ItemNameLabel.Text = item.ItemName;
			ItemModelLabel.Text = item.Category;
			ItemDateLabel.Text = item.InitialDate.ToString();
			ItemLocationLabel.Text = item.ItemSubType;
			ItemOwnerLabel.Text = item.InitialVendorKey.ToString();
			ItemStatusLabel.Text = item.Status;
			ItemSerialLabel.Text = item.Entity;
			ItemCodeLabel.Text = item.ItemType;
			LogMemo.Text = item.Description;
		}

		private void OnSaveClick(object sender, EventArgs e)
		{
			Item item = new Item();
			item.ItemType = ProductLookUp.Text;
			item.ItemSubType = LocationLookUp.Text;
			item.Category = ModelLookUp.Text;
			item.SubCategory = ColorLookUp.Text;
			item.League = SizeLookUp.Text;
			item.Team = BatchLookUp.Text;
			item.Entity = SerialTextEdit.Text;
			item.ItemName = SecretTextEdit.Text;
			item.Description = NotesMemo.Text;
			item.InitialDate = DateTime.Now;
			item.InitialVendorKey = CurrentDbUser.VendorKey;
			item.RFIDKey = ConstantProvider.GetInt(1036);
			item.Status = ResourceStrings.GetString(112);
			item.TimeStamp = DateTime.Now;
			CurrentItem = item;
			foreach (StepProgressBarItem step in ProgressSteps.Items)
				step.State = StepProgressBarItemState.Inactive;
			stepItemOne.ContentBlock2.Caption = "";
			MainTabControl.SelectedTabPage = ProcessTabPage;
			ChangeState((RunState)ConstantProvider.GetInt(1040));
			reader.StartReadTag(ConstantProvider.GetInt(1044));
		}

		private void OnResetClick(object sender, EventArgs e)
		{
			ScanButton.Enabled = ConstantProvider.GetInt(1048) != 0;
			ResetButton.Enabled = ConstantProvider.GetInt(1052) != 0;
			ShowItemDetails(null);
			ChangeState((RunState)ConstantProvider.GetInt(1056));
			reader.ReadTagPrivacy(ConstantProvider.GetInt(1060));
		}

		private void OnStopClick(object sender, EventArgs e)
		{
			ScanButton.Enabled = ConstantProvider.GetInt(1064) != 0;
			ResetButton.Enabled = ConstantProvider.GetInt(1068) != 0;
			reader.StopReadTag();
		}

		private void OnTabPageChanging(object sender, TabPageChangingEventArgs e)
		{
			if (e.Page == ProcessTabPage)
			{
				reader?.StopReadTag();
				reader?.StopWriteTag();
			}
			else if (e.Page == ResultTabPage)
			{
				reader?.StopReadTag();
				ScanButton.Enabled = ConstantProvider.GetInt(1072) != 0;
				ResetButton.Enabled = ConstantProvider.GetInt(1076) != 0;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
