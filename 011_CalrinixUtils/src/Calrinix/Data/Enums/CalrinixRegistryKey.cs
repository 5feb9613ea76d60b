/*
 * Lists registry key names as enum members, each carrying a Description string. Blank and None
 * share Undefined's value 0. ShowSelfServiceNotification shares StartupDisableSSMessage's value
 * and description. InstallLocation's description, Install_Dir, differs from its member name.
 */
namespace Calrinix.Data.Enums
{
	using System.ComponentModel;

	public enum CalrinixRegistryKey
	{
		[Description("Undefined")]
		Undefined = 0,
		[Description("Undefined")]
		Blank = Undefined,
		[Description("Undefined")]
		None = Undefined,
		[Description("ProxyUsername")]
		ProxyUsername,
		[Description("ProxyPassword")]
		ProxyPassword,
		[Description("ProxyDomain")]
		ProxyDomain,
		[Description("ProxyEnable")]
		ProxyEnable,
		[Description("TrayAppServiceHostMachine")]
		TrayAppServiceHostMachine,
		[Description("StartupDisableSSMessage")]
		StartupDisableSSMessage,
		[Description("StartupDisableSSMessage")]
		ShowSelfServiceNotification = StartupDisableSSMessage,
		[Description("LastProxyAuthNag")]
		LastProxyAuthNag,
		[Description("Install_Dir")]
		InstallLocation
	}
}
