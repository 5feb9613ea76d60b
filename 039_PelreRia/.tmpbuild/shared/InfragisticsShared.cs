// Stand-in for the one member of Infragistics.Shared that the classic web controls name (the web
// parts' `using Infragistics.Shared;` and 017's design-time type names). The WinForms side has its
// own stand-in of this namespace in stubs/Infragistics.Shared; this one holds no type of that one.
namespace Infragistics.Shared
{
	public sealed class AssemblyRef
	{
		private AssemblyRef() { }

		/// <summary>Public key token of the controls' assemblies, as the parts' AssemblyRef files give it.</summary>
		public const string InfragisticsPublicKey = "7dd5c3163f2cd0cb";
	}
}
