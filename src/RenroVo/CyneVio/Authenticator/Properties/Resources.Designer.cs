namespace RenroVo.CyneVio.Authenticator.Properties {
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources {

        private static ResourceManager resourceMan;

        internal Resources() {
        }

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("RenroVo.CyneVio.Authenticator.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string frmMain_Err_TooManyTagDetected { get { return ResourceManager.GetString("frmMain_Err_TooManyTagDetected", Culture); } }
        internal static string frmMain_Trace_LogEventLog { get { return ResourceManager.GetString("frmMain_Trace_LogEventLog", Culture); } }
        internal static string sys_DeviceSearchFailure { get { return ResourceManager.GetString("sys_DeviceSearchFailure", Culture); } }
        internal static string sys_DeviceSearchFound { get { return ResourceManager.GetString("sys_DeviceSearchFound", Culture); } }
        internal static string sys_DeviceSearchFoundInvalid { get { return ResourceManager.GetString("sys_DeviceSearchFoundInvalid", Culture); } }
        internal static string sys_DeviceSearchFoundUserNotValid { get { return ResourceManager.GetString("sys_DeviceSearchFoundUserNotValid", Culture); } }
        internal static string sys_DeviceSearchFoundUserDeviceVendorMismatch { get { return ResourceManager.GetString("sys_DeviceSearchFoundUserDeviceVendorMismatch", Culture); } }
        internal static string mItemAdded { get { return ResourceManager.GetString("mItemAdded", Culture); } }
        internal static string mActive { get { return ResourceManager.GetString("mActive", Culture); } }
        internal static string mInService { get { return ResourceManager.GetString("mInService", Culture); } }
    }
}
