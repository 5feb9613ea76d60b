/*
 * Turns a navbar render callback into a grid plug-in factory. Register adds it to a consumer at
 * most once. CreateExternalRenderer wraps the callback in an InGridRenderer docked at the top or
 * bottom of the grid. As an ISite, it passes component, container, name, design-mode and service
 * requests on to the parent component's own site, and returns null or false when that site is
 * missing.
 */
using System;
using System.Web.UI;
using System.ComponentModel;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.UltraWebGrid;

namespace Infragistics.WebUI.WebNavBar 
{
	internal class GridRenderPlugIn: IPlugInFactory, ISite
	{
		private NavBarPosition	dockRegion;
		private RenderDelegate	fnRender;
		private InGridRenderer	impl;
		private IComponent		parentCtrl;
		/// <summary>
		/// This is a single flag, not one per consumer, so once Register has run for one consumer,
		/// a Register call for any other consumer does nothing until Unregister runs.
		/// </summary>
		private bool isRegisteredOnce;

		public GridRenderPlugIn(RenderDelegate cb, NavBarPosition nbp, IComponent component)
			: base() 
		{
			this.dockRegion = nbp;
			this.fnRender = cb;
			this.impl = null;
			this.parentCtrl = component;

			this.isRegisteredOnce = false;
		}
		private object ConvertToRenderLocation(NavBarPosition nbp)
		{
			object result = null;
			switch(nbp)
			{
				case NavBarPosition.Top:
					result = RenderLocation.Top;
					break;
				case NavBarPosition.Bottom:
					result = RenderLocation.Bottom;
					break;
				// Positions other than Top and Bottom map to null, and CreateExternalRenderer then
				// returns no renderer.
				default:
					result = null;
					break;
			}
			return result;
		}

		public NavBarPosition Position 
		{
			get {return this.dockRegion;}
			set {this.dockRegion = value;}
		}

		public void Register(IPlugInConsumer consumer)
		{
			if (!isRegisteredOnce)
			{
				consumer.AddFactory(this);
				isRegisteredOnce = true;
			}
		}
		public void Unregister(IPlugInConsumer consumer)
		{
			if (isRegisteredOnce)
			{
				consumer.RemoveFactory(this);
				isRegisteredOnce = false;
			}
		}
		#region Members of IPlugInFactory
		IPlugInRender IPlugInFactory.CreateExternalRenderer() 
		{
			// A parent control whose Visible is false gets no renderer, so nothing is drawn into
			// the grid.
			if (this.parentCtrl != null && this.parentCtrl is Control && ((Control)(this.parentCtrl)).Visible == false)
				return null;

			object loc = this.ConvertToRenderLocation(this.dockRegion);
			if (loc != null)
			{
				// Each call builds a new renderer and keeps only the latest one in impl.
				this.impl = new InGridRenderer(this.fnRender, (RenderLocation) loc);
				return this.impl;
			}
			return null;
		}
		#endregion
		#region Members of ISite
		IComponent ISite.Component
		{
			get {return this.parentCtrl;}
		}
		IContainer ISite.Container
		{
			get
			{
				if (this.parentCtrl != null && this.parentCtrl.Site != null)
					return this.parentCtrl.Site.Container;
				return null;
			}
		}
		bool ISite.DesignMode
		{
			get {return ((this.parentCtrl != null && this.parentCtrl.Site != null) && this.parentCtrl.Site.DesignMode);}
		}
		string ISite.Name
		{
			get
			{
				if (this.parentCtrl != null && this.parentCtrl.Site != null)
					return this.parentCtrl.Site.Name;
				return null;
			}
			set
			{
				if (this.parentCtrl != null && this.parentCtrl.Site != null)
					this.parentCtrl.Site.Name = value;
			}
		}
		#endregion
		#region Members of IServiceProvider
		object IServiceProvider.GetService(Type typeOfSvc)
		{
			if (this.parentCtrl != null && this.parentCtrl.Site != null)
				return this.parentCtrl.Site.GetService (typeOfSvc);
			return null;
		}
		#endregion
	}// End of GridRenderPlugIn
}
