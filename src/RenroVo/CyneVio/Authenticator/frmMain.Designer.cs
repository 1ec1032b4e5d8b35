using System;
using System.Security.Claims;
using System.Windows.Forms;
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
				SingletonHolder013.Invoke(ConnectButton, ConstantProvider.GetInt(1016) != 0);
				SingletonHolder013.Invoke(DisconnectButton, ConstantProvider.GetInt(1020) != 0);
				return;
			}
			SingletonHolder075.Invoke(StatusLabel, "");
			SingletonHolder013.Invoke(ConnectButton, ConstantProvider.GetInt(1024) != 0);
			SingletonHolder013.Invoke(DisconnectButton, ConstantProvider.GetInt(1028) != 0);
		}

		private void RefreshInfoLabel()
		{
			bool connected = ConstantProvider.GetInt(1032) != 0;
			if (reader != null)
			{
				connected = SingletonHolder088.Invoke(reader);
			}
			string prefix = ResourceStrings.GetString(2177);
			string state = ((!connected) ? ResourceStrings.GetString(2190) : InstanceHolder034.Call(ResourceStrings.GetString(2211), SingletonHolder018.Invoke(reader)));
			string text = SingletonHolder0062.Call(prefix, state);
			SingletonHolder075.Invoke(InfoLabel, text);
			SingletonHolder0462.Invoke(InfoLabel, connected ? AccentColor : InactiveColor);
		}

		private void ApplyAuthenticationResult(AuthenticationResult result)
		{
			if (result != null)
			{
				JsonWebToken jsonWebToken = InstanceHolder0792.Invoke(SingletonHolder1012.Call(), SingletonHolder0442.Invoke(result));
				CurrentB2CUser = SingletonHolder1202.Call(jsonWebToken);
				CurrentDbUser = null;
				LoadUser(InstanceHolder096.Invoke(CurrentB2CUser));
				string format = ResourceStrings.GetString(2222);
				Claim firstClaim = SharedHolder032.Invoke(jsonWebToken, ResourceStrings.GetString(2235));
				string firstValue = firstClaim == null ? null : InstanceHolder035.Call(firstClaim);
				string separator = ResourceStrings.GetString(2256);
				Claim secondClaim = SharedHolder032.Invoke(jsonWebToken, ResourceStrings.GetString(2259));
				string secondValue = secondClaim == null ? null : InstanceHolder035.Call(secondClaim);
				SingletonHolder075.Invoke(StatusLabel, InstanceHolder0372.Call(format, firstValue, separator, secondValue));
			}
		}

		private void ShowItemDetails(Item item)
		{
			if (item == null)
			{
				SingletonHolder075.Invoke(ItemIdLabel, null);
				SingletonHolder075.Invoke(ItemNameLabel, null);
				SingletonHolder075.Invoke(ItemModelLabel, null);
				SingletonHolder075.Invoke(ItemDateLabel, null);
				SingletonHolder075.Invoke(ItemLocationLabel, null);
				SingletonHolder075.Invoke(ItemOwnerLabel, null);
				SingletonHolder075.Invoke(ItemStatusLabel, null);
				SingletonHolder075.Invoke(ItemSerialLabel, null);
				SingletonHolder075.Invoke(ItemCodeLabel, null);
				SingletonHolder075.Invoke(LogMemo, null);
				return;
			}
			SingletonHolder075.Invoke(ItemNameLabel, SingletonHolder027.Invoke(item));
			SingletonHolder075.Invoke(ItemModelLabel, InstanceHolder114.Invoke(item));
			SingletonHolder075.Invoke(ItemDateLabel, SingletonHolder038.Invoke(item));
			SingletonHolder075.Invoke(ItemLocationLabel, SingletonHolder146.Invoke(item));
			SingletonHolder075.Invoke(ItemOwnerLabel, SharedHolder065.Invoke(item));
			SingletonHolder075.Invoke(ItemStatusLabel, SingletonHolder1112.Invoke(item));
			SingletonHolder075.Invoke(ItemSerialLabel, InstanceHolder0722.Invoke(item));
			SingletonHolder075.Invoke(ItemCodeLabel, SingletonHolder134.Invoke(item));
			SingletonHolder075.Invoke(LogMemo, SharedHolder148.Invoke(item));
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			Item item = SingletonHolder066.Call();
			SharedHolder050.Invoke(item, SharedHolder117.Invoke(ProductLookUp));
			SingletonHolder107.Invoke(item, SharedHolder117.Invoke(LocationLookUp));
			SingletonHolder112.Invoke(item, SharedHolder117.Invoke(ModelLookUp));
			InstanceHolder078.Invoke(item, SharedHolder117.Invoke(ColorLookUp));
			SingletonHolder061.Invoke(item, SharedHolder117.Invoke(SizeLookUp));
			InstanceHolder0552.Invoke(item, SharedHolder117.Invoke(BatchLookUp));
			SingletonHolder071.Invoke(item, SharedHolder117.Invoke(SerialTextEdit));
			ItemSecretHolder.Invoke(item, SharedHolder117.Invoke(SecretTextEdit));
			SingletonHolder0962.Invoke(item, SharedHolder117.Invoke(NotesMemo));
			ItemExtraHolder.Invoke(item, InstanceHolder053.Call());
			SingletonHolder105.Invoke(item, SingletonHolder0472.Invoke(CurrentDbUser));
			InstanceHolder0562.Invoke(item, ConstantProvider.GetInt(1036));
			SingletonHolder0832.Invoke(item, ResourceStrings.GetString(112));
			SharedHolder089.Invoke(item, InstanceHolder053.Call());
			CurrentItem = item;
			InstanceHolder019.Invoke(ProgressSteps);
			SharedHolder110.Invoke(SingletonHolder135.Invoke(CurrentStep), "");
			SingletonHolder068.Invoke(MainTabControl, ProcessTabPage);
			InstanceHolder005.Call(this, (RunState)ConstantProvider.GetInt(1040));
			SingletonHolder070.Invoke(reader, ConstantProvider.GetInt(1044));
		}

		private void OnResetClick(object sender, EventArgs e)
		{
			SingletonHolder013.Invoke(ScanButton, ConstantProvider.GetInt(1048) != 0);
			SingletonHolder013.Invoke(ResetButton, ConstantProvider.GetInt(1052) != 0);
			ShowItemDetails(null);
			InstanceHolder005.Call(this, (RunState)ConstantProvider.GetInt(1056));
			SingletonHolder0422.Invoke(reader, ConstantProvider.GetInt(1060));
		}

		private void OnStopClick(object sender, EventArgs e)
		{
			SingletonHolder013.Invoke(ScanButton, ConstantProvider.GetInt(1064) != 0);
			SingletonHolder013.Invoke(ResetButton, ConstantProvider.GetInt(1068) != 0);
			SingletonHolder1452.Invoke(reader);
		}

		private void OnTabPageChanging(object sender, TabPageChangingEventArgs e)
		{
			if (InstanceHolder132.Call(SingletonHolder1422.Invoke(SharedHolder146.Invoke(e)), SingletonHolder1422.Invoke(ProcessTabPage)))
			{
				FeigControl feigControl = reader;
				if (feigControl != null)
				{
					SingletonHolder1452.Call(feigControl);
				}
				feigControl = reader;
				if (feigControl != null)
				{
					SingletonHolder128.Call(feigControl);
				}
			}
			else if (InstanceHolder132.Call(SingletonHolder1422.Invoke(SharedHolder146.Invoke(e)), SingletonHolder1422.Invoke(ResultTabPage)))
			{
				FeigControl feigControl2 = reader;
				if (feigControl2 != null)
				{
					SingletonHolder1452.Call(feigControl2);
				}
				SingletonHolder013.Invoke(ScanButton, ConstantProvider.GetInt(1072) != 0);
				SingletonHolder013.Invoke(ResetButton, ConstantProvider.GetInt(1076) != 0);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				SharedHolder145.Invoke(components);
			}
			base.Dispose(disposing);
		}
	}
}
