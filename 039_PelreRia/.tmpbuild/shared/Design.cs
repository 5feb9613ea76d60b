// Stand-in for the Infragistics.WebUI.Design members the classic web controls name at run time
// (attributes and design-time interfaces). Only the members the parts call.
namespace Infragistics.WebUI.Design
{
	using System;
	using System.ComponentModel;

	/// <summary>Names the arguments a client-side event handler receives.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class ClientSideEventArgumentsAttribute : Attribute
	{
		private string arguments;
		public ClientSideEventArgumentsAttribute(string arguments) { this.arguments = arguments; }
		public string Arguments { get { return this.arguments; } }
	}

	/// <summary>XML namespace for the designer's intellisense schema.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public sealed class IntellisenseTargetNamespaceAttribute : Attribute
	{
		private string ns;
		public IntellisenseTargetNamespaceAttribute(string ns) { this.ns = ns; }
		public string Namespace { get { return this.ns; } }
	}

	/// <summary>Marks a property whose change makes the designer switch to design view.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class SwitchToDesignViewAttribute : Attribute
	{
		private bool switchView = true;
		public SwitchToDesignViewAttribute() { }
		public SwitchToDesignViewAttribute(bool switchView) { this.switchView = switchView; }
		public bool SwitchView { get { return this.switchView; } }
	}

	/// <summary>Description of a member for the property grid (the resource key is shown as is).</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		public LocalizedDescriptionAttribute(string description) : base(description) { }
	}

	/// <summary>Converts the Tag property for the property grid.</summary>
	public class TagConverter : TypeConverter
	{
	}

	/// <summary>A control whose client-side events the designer lists.</summary>
	public interface IGetClientSideEvents
	{
		string GetClientSideControlName();
		object GetClientSideEvents();
	}

	/// <summary>A control that gives the designer its design-time HTML.</summary>
	public interface IProvideDesignTimeHtml
	{
		string GetDesignTimeHtml();
	}
}

namespace Infragistics.WebUI
{
	/// <summary>The Tag converter as the controls name it without the Design namespace.</summary>
	public class TagConverter : Infragistics.WebUI.Design.TagConverter
	{
	}
}
