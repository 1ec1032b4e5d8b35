using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Security.Claims;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Microsoft.Identity.Client;
using Microsoft.IdentityModel.JsonWebTokens;
using RenroVo.CyneVio.Authenticator;

// Call holders: each class proxies one member for the form's handlers.
namespace Singletons
{
    internal static class SingletonHolder013 { public static void Invoke(Control control, bool value) { control.Enabled = value; } }
    internal static class SingletonHolder075 { public static void Invoke(Control control, string value) { control.Text = value; } }
    internal static class SingletonHolder0462 { public static void Invoke(Control control, Color value) { control.ForeColor = value; } }
    internal static class SharedHolder117 { public static string Invoke(Control control) { return control.Text; } }

    internal static class SingletonHolder088 { public static bool Invoke(FeigControl reader) { return reader.IsConnected; } }
    internal static class SingletonHolder018 { public static int Invoke(FeigControl reader) { return reader.DeviceId; } }
    internal static class SingletonHolder070 { public static void Invoke(FeigControl reader, int timeout) { reader.StartReadTag(timeout); } }
    internal static class SingletonHolder0422 { public static void Invoke(FeigControl reader, int timeout) { reader.ReadTagPrivacy(timeout); } }
    internal static class SingletonHolder1452
    {
        public static void Invoke(FeigControl reader) { reader.StopReadTag(); }
        public static void Call(FeigControl reader) { reader.StopReadTag(); }
    }
    internal static class SingletonHolder128 { public static void Call(FeigControl reader) { reader.StopWriteTag(); } }

    internal static class InstanceHolder034 { public static string Call(string format, object arg) { return string.Format(format, arg); } }
    internal static class InstanceHolder0372 { public static string Call(string format, object arg0, object arg1, object arg2) { return string.Format(format, arg0, arg1, arg2); } }
    internal static class SingletonHolder0062 { public static string Call(string first, string second) { return string.Concat(first, second); } }

    internal static class SingletonHolder1012 { public static JsonWebTokenHandler Call() { return new JsonWebTokenHandler(); } }
    internal static class SingletonHolder0442 { public static string Invoke(AuthenticationResult result) { return result.IdToken; } }
    internal static class InstanceHolder0792 { public static JsonWebToken Invoke(JsonWebTokenHandler handler, string token) { return handler.ReadJsonWebToken(token); } }
    internal static class SingletonHolder1202 { public static B2CUser Call(JsonWebToken token) { return new B2CUser(token); } }
    internal static class InstanceHolder096 { public static string Invoke(B2CUser user) { return user.oid; } }
    internal static class SharedHolder032 { public static Claim Invoke(JsonWebToken token, string type) { return token.Claims.FirstOrDefault(x => x.Type == type); } }
    internal static class InstanceHolder035 { public static string Call(Claim claim) { return claim.Value; } }

    internal static class SingletonHolder066 { public static Item Call() { return new Item(); } }
    internal static class SingletonHolder0472 { public static int Invoke(dbUser user) { return user.VendorKey; } }
    internal static class InstanceHolder053 { public static DateTime Call() { return DateTime.Now; } }

    // Item setters, in the order OnFormLoad calls them.
    internal static class SharedHolder050 { public static void Invoke(Item item, string value) { item.ItemType = value; } }
    internal static class SingletonHolder107 { public static void Invoke(Item item, string value) { item.ItemSubType = value; } }
    internal static class SingletonHolder112 { public static void Invoke(Item item, string value) { item.Category = value; } }
    internal static class InstanceHolder078 { public static void Invoke(Item item, string value) { item.SubCategory = value; } }
    internal static class SingletonHolder061 { public static void Invoke(Item item, string value) { item.League = value; } }
    internal static class InstanceHolder0552 { public static void Invoke(Item item, string value) { item.Team = value; } }
    internal static class SingletonHolder071 { public static void Invoke(Item item, string value) { item.Entity = value; } }
    internal static class ItemSecretHolder { public static void Invoke(Item item, string value) { item.ItemName = value; } }
    internal static class SingletonHolder0962 { public static void Invoke(Item item, string value) { item.Description = value; } }
    internal static class ItemExtraHolder { public static void Invoke(Item item, DateTime value) { item.InitialDate = value; } }
    internal static class SingletonHolder105 { public static void Invoke(Item item, int value) { item.InitialVendorKey = value; } }
    internal static class InstanceHolder0562 { public static void Invoke(Item item, int value) { item.RFIDKey = value; } }
    internal static class SingletonHolder0832 { public static void Invoke(Item item, string value) { item.Status = value; } }
    internal static class SharedHolder089 { public static void Invoke(Item item, DateTime value) { item.TimeStamp = value; } }

    // Item getters, as text for the result page.
    internal static class SingletonHolder027 { public static string Invoke(Item item) { return item.ItemName; } }
    internal static class InstanceHolder114 { public static string Invoke(Item item) { return item.Category; } }
    internal static class SingletonHolder038 { public static string Invoke(Item item) { return item.InitialDate.ToString(); } }
    internal static class SingletonHolder146 { public static string Invoke(Item item) { return item.ItemSubType; } }
    internal static class SharedHolder065 { public static string Invoke(Item item) { return item.InitialVendorKey.ToString(); } }
    internal static class SingletonHolder1112 { public static string Invoke(Item item) { return item.Status; } }
    internal static class InstanceHolder0722 { public static string Invoke(Item item) { return item.Entity; } }
    internal static class SingletonHolder134 { public static string Invoke(Item item) { return item.ItemType; } }
    internal static class SharedHolder148 { public static string Invoke(Item item) { return item.Description; } }

    internal static class InstanceHolder019
    {
        public static void Invoke(StepProgressBar bar)
        {
            foreach (StepProgressBarItem item in bar.Items)
            {
                item.State = StepProgressBarItemState.Inactive;
            }
        }
    }
    internal static class SingletonHolder135 { public static StepProgressBarItemContentBlock Invoke(StepProgressBarItem item) { return item.ContentBlock2; } }
    internal static class SharedHolder110 { public static void Invoke(StepProgressBarItemContentBlock block, string value) { block.Caption = value; } }

    internal static class SingletonHolder068 { public static void Invoke(XtraTabControl control, XtraTabPage page) { control.SelectedTabPage = page; } }
    internal static class InstanceHolder005 { public static void Call(frmMain form, frmMain.RunState state) { form.ChangeState(state); } }
    internal static class SharedHolder146 { public static XtraTabPage Invoke(TabPageChangingEventArgs e) { return e.Page; } }
    internal static class SingletonHolder1422
    {
        public static int Invoke(XtraTabPage page)
        {
            TabControl owner = page.Parent as TabControl;
            return owner == null ? -1 : owner.TabPages.IndexOf(page);
        }
    }
    internal static class InstanceHolder132 { public static bool Call(object a, object b) { return Equals(a, b); } }
    internal static class SharedHolder145 { public static void Invoke(IContainer container) { container.Dispose(); } }
}
