// Stand-in for the component base and the small interfaces of Infragistics.WebUI.Shared that the
// grid (018) and the misc part (021) build on; and for the two Infragistics.WebUI.CalcEngine
// interfaces the grid names (no calculation manager exists here: the grid never gets one).
namespace Infragistics.WebUI.Shared
{
	using System;
	using System.ComponentModel;
	using System.Web.UI;

	/// <summary>
	/// A settings object kept in its own view state, with a backup that Rollback restores.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class WebComponentBase : IStateManager
	{
		private StateBag viewState;
		private bool tracking;
		private object backup;

		protected WebComponentBase() { }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				if (this.viewState == null)
				{
					this.viewState = new StateBag(false);
					if (this.tracking)
						((IStateManager)this.viewState).TrackViewState();
				}
				return this.viewState;
			}
		}

		[Browsable(false)]
		public bool IsTrackingViewState { get { return this.tracking; } }

		public virtual void TrackViewState()
		{
			this.tracking = true;
			if (this.viewState != null)
				((IStateManager)this.viewState).TrackViewState();
		}

		public virtual object SaveViewState()
		{
			return this.viewState == null ? null : ((IStateManager)this.viewState).SaveViewState();
		}

		public virtual void LoadViewState(object savedState)
		{
			if (savedState != null)
				((IStateManager)this.ViewState).LoadViewState(savedState);
		}

		/// <summary>Clears every setting.</summary>
		public virtual void Reset()
		{
			if (this.viewState != null)
				this.viewState.Clear();
		}

		/// <summary>Keeps a copy of the settings for Rollback.</summary>
		public virtual void CreateBackup()
		{
			bool t = this.tracking;
			if (!t)
				((IStateManager)this.ViewState).TrackViewState();
			foreach (string key in this.ViewState.Keys)
				this.ViewState.SetItemDirty(key, true);
			this.backup = ((IStateManager)this.ViewState).SaveViewState();
		}

		public virtual void Commit()
		{
			this.backup = null;
		}

		public virtual void Rollback()
		{
			if (this.backup == null)
				return;
			this.ViewState.Clear();
			((IStateManager)this.ViewState).LoadViewState(this.backup);
			this.backup = null;
		}

		bool IStateManager.IsTrackingViewState { get { return this.IsTrackingViewState; } }
		void IStateManager.TrackViewState() { this.TrackViewState(); }
		object IStateManager.SaveViewState() { return this.SaveViewState(); }
		void IStateManager.LoadViewState(object state) { this.LoadViewState(state); }
	}

	/// <summary>A control that renders the parts of an asynchronous (smart) callback.</summary>
	public interface ISmartCallbackRender
	{
	}

	/// <summary>A control that names its style sheet.</summary>
	public interface IProvideStyleSheet
	{
		string StyleSheetDirectory { get; set; }
	}

	/// <summary>A control that gives default styles to app styling.</summary>
	public interface IProvideDefaultStyles
	{
	}
}

namespace Infragistics.WebUI.CalcEngine
{
	/// <summary>A control whose values take part in a calculation network.</summary>
	public interface IUltraCalcParticipant
	{
	}

	/// <summary>The calculation manager of a page.</summary>
	public interface IUltraCalcManager
	{
		/// <summary>Calculates the formulas reference depends on (wait: until done).</summary>
		void EnsureCalculated(object reference, bool wait);
	}
}
