/*
 * Describes how a grid column is tied to an editor control in the row-editing template, and which
 * client script reads and writes that control's value. Each RowEditingClientBinding pairs a
 * ColumnKey with a ControlID and optional getter and setter JavaScript. It holds a link to the
 * RowEditingClientBindingCollection that contains it, and through that collection reaches the
 * owning RowEditingTemplate's container to resolve the control's client and unique IDs when client
 * state is written. The collection also owns two static lookup tables keyed by control type full
 * name. These give a default getter or setter script for known editor types and an empty string
 * for excluded or unknown ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI;
using UIFramework = Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	#region GridValueBinding

	/// <summary>
	/// Represents JavaScript bindings to client edit mode controls.
	/// </summary>
	public class RowEditingClientBinding: UIFramework.ObjectBase, ICollectionObject
	{
		/// <summary>
		/// Set in OnAddedToCollection and cleared in OnRemovedFromCollection. SaveClientProperties
		/// and Index read it to reach the owning template and this binding's position.
		/// </summary>
		private RowEditingClientBindingCollection _parentCollection;

		#region Properties

		/// <summary>
		/// Gets/Sets the key of the column that is represented with the client control named by ControlID.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_B_ERT_P_ColumnKey")]
		[System.ComponentModel.DefaultValue("")]
		public string ColumnKey
		{
			get
			{
				// An unset key reads as an empty string, not null.
				return GetValue((int)RowEditingClientBindingProps.ColumnKey, string.Empty);
			}
			set
			{
				SetValue((int)RowEditingClientBindingProps.ColumnKey, value);
			}
		}

		/// <summary>
		/// Gets/Sets the ID of the client control that is used to edit values of the column keyed as ColumnKey.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_B_ERT_P_ControlID")]
		[DefaultValue("")]
		public string ControlID
		{
			get
			{
				return GetValue((int)RowEditingClientBindingProps.ControlID, string.Empty);
			}
			set
			{
				SetValue((int)RowEditingClientBindingProps.ControlID, value);
			}
		}

		/// <summary>
		/// Gets/Sets JavaScript function definition that is used to get the value of the control and pass it to the row editing.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_B_ERT_P_GetValueJavaScript")]
		[DefaultValue("")]
		public string GetValueJavaScript
		{
			get
			{
				return GetValue((int)RowEditingClientBindingProps.GetValueJavaScript, string.Empty);
			}
			set
			{
				SetValue((int)RowEditingClientBindingProps.GetValueJavaScript, value);
			}
		}

		/// <summary>
		/// Gets/Sets JavaScript function definition that is used to set the value of the control.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_B_ERT_P_SetValueJavaScript")]
		[DefaultValue("")]
		public string SetValueJavaScript
		{
			get
			{
				return GetValue((int)RowEditingClientBindingProps.SetValueJavaScript, string.Empty);
			}
			set
			{
				SetValue((int)RowEditingClientBindingProps.SetValueJavaScript, value);
			}
		}
		#endregion //Properties

		#region Overriden implementation

		protected override int PropCount
		{
			get
			{
				return (int)RowEditingClientBindingProps.Count;
			}
		}

		/// <summary>
		/// The binding is addressed by its column key. This matches the string indexer, which
		/// LoadClientCollections uses to find the binding for each key in the client dictionary.
		/// </summary>
		protected internal override string FullAddress
		{
			get
			{
				return ColumnKey;
			}
		}

		#endregion // Overriden implementation

		#region Overrides

		protected override void SaveClientProperties()
		{
			// The control is resolved by its server ID inside the template container. If
			// FindControl finds nothing, no IDs are written and only the base properties go to the
			// client.
			Control ctrl = _parentCollection.RowEditing.TemplateContainer.FindControl(this.ControlID);
			if (ctrl != null)
			{
				// The client ID and unique ID are both sent. The RadioButtonList scripts look up
				// their inputs by name with the {UniqueID} placeholder, while the other snippets
				// use {ClientID}.
				WriteClientOnlyProperty("cid", ctrl.ClientID);
				WriteClientOnlyProperty("uid", ctrl.UniqueID);
			}
			base.SaveClientProperties();
		}

		#endregion // Overrides

		#region ICollectionObject Members

		string ICollectionObject.GetObjectType()
		{
			return "RowEditingClientBinding";
		}

		void ICollectionObject.OnRemovedFromCollection(UIFramework.ObjectCollection owner)
		{
			this._parentCollection = null;
		}

		void ICollectionObject.OnAddedToCollection(UIFramework.ObjectCollection owner)
		{
			// The `as` cast leaves the link null if the owner is some other kind of collection.
			this._parentCollection = owner as RowEditingClientBindingCollection;
		}

		void ICollectionObject.SetDirty()
		{
			
		}

		int ICollectionObject.Index
		{
			get
			{
				// A detached binding reports -1; otherwise its position is a linear IndexOf search
				// in the parent.
				if (this._parentCollection == null)
				{
					return -1;
				}
				return this._parentCollection.IndexOf(this);
			}
		}

		#endregion
	}

	#endregion //GridValueBinding

	#region RowEditingClientBindingCollection

	public class RowEditingClientBindingCollection : UIFramework.ObjectCollection
	{
		/// <summary>
		/// Each row is the control type's full name, a getter script and a setter script, in that
		/// order. The placeholders {ClientID}, {UniqueID} and {value} stay unreplaced here. A row's
		/// position in this array is what _supportedControlMap stores.
		/// </summary>
		private static string[][] _supportedControls = new string[][] 
		{
			new string[]
			{
				"System.Web.UI.WebControls.TextBox",
				"$get({ClientID}).value",
				"$get({ClientID}).value={value}"   
			},
			new string[]
			{
				"System.Web.UI.WebControls.CheckBox",
				"$get({ClientID}).checked",
				"$get({ClientID}).checked={value}"
			},
			new string[]
			{
				"System.Web.UI.WebControls.Calendar",
				"$get({ClientID}).value",
				"$get({ClientID}).value={value}"
			},
			new string[]
			{
				"System.Web.UI.WebControls.DropDownList",
				"$get({ClientID}).value",
				"$get({ClientID}).value={value}"
			},
			new string[]
			{
				"System.Web.UI.WebControls.ListBox",
				"$get({ClientID}).value",
				"$get({ClientID}).value={value}"
			},
			new string[]
			{
				"System.Web.UI.WebControls.RadioButtonList",
				@"(function(){
	var r_b_elems=document.getElementsByName({UniqueID});
	for(var i=0;i<r_b_elems.length;i++)
		if(r_b_elems[i].checked)
			return r_b_elems[i].value;
	return null;
})()",
				@"{
	var $rbl$=document.getElementsByName({UniqueID});
	for(var $i$=0;$i$<$rbl$.length;$i$++)
		if($rbl$[$i$].checked=($rbl$[$i$].value=={value} ? true : false))
			break;
}"
			},
			new string[]
			{
				"Infragistics.WebUI.WebCombo.WebCombo",
				"igcmbo_getComboById({ClientID}).getValue()",
				"igcmbo_getComboById({ClientID}).setValue({value})"
			},
			new string[]
			{
				"Infragistics.WebUI.WebDataInput.WebTextEdit",
				"igedit_getById({ClientID}).getValue()",
				"igedit_getById({ClientID}).setValue({value})"
			},
			new string[]
			{
				"Infragistics.WebUI.WebDataInput.WebNumericEdit",
				"igedit_getById({ClientID}).getValue()",
				"igedit_getById({ClientID}).setValue({value})"
			},
			new string[]
			{
				"Infragistics.WebUI.WebDataInput.WebCurrencyEdit",
				"igedit_getById({ClientID}).getValue()",
				"igedit_getById({ClientID}).setValue({value})"
			},
			new string[]
			{
				"Infragistics.WebUI.WebDataInput.WebDateTimeEdit",
				"igedit_getById({ClientID}).getValue()",
				"igedit_getById({ClientID}).setValue({value})"
			},
			new string[]
			{
				"Infragistics.WebUI.WebDataInput.WebMaskEdit",
				"igedit_getById({ClientID}).getValue()",
				"igedit_getById({ClientID}).setValue({value})"
			},
			new string[]
			{
				"Infragistics.WebUI.WebDataInput.WebPercentEdit",
				"igedit_getById({ClientID}).getValue()",
				"igedit_getById({ClientID}).setValue({value})"
			},
			new string[]
			{
				"Infragistics.WebUI.WebSchedule.WebDateChooser",
				"igdrp_getComboById({ClientID}).getValue()",
				"igdrp_getComboById({ClientID}).setValue({value})"
			}            
		};
		/// <summary>
		/// These type names never get a default script. JavaScriptGetter and JavaScriptSetter check
		/// them before the supported table, so a name in both lists would still yield an empty
		/// string.
		/// </summary>
		private static string[] _excludedControls = new string[]
		{
			"System.Web.UI.WebControls.Label",
			"System.Web.UI.WebControls.BaseDataList",
			"System.Web.UI.WebControls.Button",
			"System.Web.UI.WebControls.TableRow",
			"System.Web.UI.WebControls.Table",
			"System.Web.UI.WebControls.TableCell",
			"System.Web.UI.WebControls.Image",
			"System.Web.UI.WebControls.LinkButton",
			"System.Web.UI.WebControls.DataListItem",
			"System.Web.UI.WebControls.FileUpload",
			"System.Web.UI.WebControls.HyperLink",
			"System.Web.UI.WebControls.LoginName",
			"System.Web.UI.WebControls.Panel",
			"System.Web.UI.WebControls.SiteMapNodeItem",
			"System.Web.UI.WebControls.ValidationSummary"
		};

		/// <summary>
		/// Both maps are static and shared by all collections. They are filled the first time any
		/// collection is constructed, and the static script lookups read them.
		/// </summary>
		private static Hashtable _supportedControlMap;
		private static Hashtable _excludedControlMap;

		private RowEditingTemplate _editRow;

		#region Constructors

		public RowEditingClientBindingCollection()
		{
			InitStaticFields();
		}

		public RowEditingClientBindingCollection(RowEditingTemplate editRow)
		{
			this._editRow = editRow;
			InitStaticFields();
		}

		#endregion // Constructors

		#region Properties

		public RowEditingTemplate RowEditing
		{
			get
			{
				return this._editRow;
			}
		}

		#endregion // Properties

		#region Private Methods

		private void InitStaticFields()
		{
			if (_supportedControlMap == null)
			{
				_supportedControlMap = new Hashtable(10);
				for (int i = 0; i < _supportedControls.Length; i++)
				{
					// Maps a type name to its row index. For example,
					// "System.Web.UI.WebControls.CheckBox" maps to 1, so the getter is that row's
					// element [1], "$get({ClientID}).checked".
					_supportedControlMap[_supportedControls[i][0]] = i;
				}
			}

			if (_excludedControlMap == null)
			{
				_excludedControlMap = new Hashtable(10);
				for (int i = 0; i < _excludedControls.Length; i++)
				{
					_excludedControlMap[_excludedControls[i]] = i;
				}
			}
		}

		#endregion // Private Methods

		#region Public static methods

		public static string JavaScriptGetter(Type controlType)
		{
			// Matching uses the exact full type name, so a subclass of a listed control gets no
			// script. For example, TextBox gives "$get({ClientID}).value", while Label or an
			// unlisted type gives an empty string.
			string typeName = controlType.FullName;

			if (_excludedControlMap[typeName] != null)
				return string.Empty;

			if (_supportedControlMap[typeName] != null)
			{
				int i = (int)_supportedControlMap[typeName];
				return _supportedControls[i][1];
			}

			return string.Empty;

		}

		/// <summary>
		/// Same lookup as JavaScriptGetter, but returns element [2], the setter script.
		/// </summary>
		public static string JavaScriptSetter(Type controlType)
		{
			string typeName = controlType.FullName;

			if (_excludedControlMap[typeName] != null)
				return string.Empty;

			if (_supportedControlMap[typeName] != null)
			{
				int i = (int)_supportedControlMap[typeName];
				return _supportedControls[i][2];
			}

			return string.Empty;
		}

		#endregion // Public static methods

		#region Public instance methods

		public void SyncWithControls(ControlCollection controls)
		{
		}

		#endregion // Public instance methods

		#region Private instance methods

		/// <summary>
		/// Flattens the control tree depth-first into list. Only WebControls whose exact type is
		/// not excluded are added, but the recursion goes into every control, so editors nested
		/// inside an excluded Panel or Table are still collected.
		/// </summary>
		private void StraightenControlCollection(ControlCollection controls, List<WebControl> list)
		{
			foreach (Control ctrl in controls)
			{
				if (ctrl is WebControl)
				{
					if (_excludedControlMap[ctrl.GetType().FullName] == null)
						list.Add(ctrl as WebControl);
				}

				StraightenControlCollection(ctrl.Controls, list);
			}
		}

		#endregion // Private instance methods

		#region Additional methods

		/// <summary>
		/// Compares each binding's ControlID with the control's server ID. It returns the first
		/// match's index, or -1 when none matches.
		/// </summary>
		protected internal int GetControlPosition(WebControl control)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i].ControlID == control.ID)
					return i;
			}
			return -1;
		}

		#endregion // Additional methods

		#region Overridden methods

		/// <summary>
		/// Rebuilds bindings from saved state. Only the type string that
		/// RowEditingClientBinding.GetObjectType returns yields an object; any other string yields
		/// null.
		/// </summary>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return objectType == "RowEditingClientBinding" ? new RowEditingClientBinding() : null;
		}

		#endregion // Overridden methods

		#region Public new methods

		/// <summary>
		/// The item is added first, then starts tracking view state if this collection already is,
		/// so later changes to it are saved. Only then is the parent link set, which
		/// SaveClientProperties relies on.
		/// </summary>
		public virtual int Add(RowEditingClientBinding item)
		{
			int index = InternalAdd(item);
			if (((IStateManager)this).IsTrackingViewState)
			{
				((IStateManager)item).TrackViewState();
			}
			((ICollectionObject)item).OnAddedToCollection(this);
			return index;
		}

		#endregion // Public new methods

		#region Indexers

		public new RowEditingClientBinding this[int index]
		{
			get
			{
				return (RowEditingClientBinding)List[index];
			}
			set
			{
				List[index] = value;
			}
		}

		/// <summary>
		/// A linear, case-sensitive scan that returns the first binding with that key, or null. If
		/// keys are duplicated, only the first is reachable; in debug builds InstantiateTemplates
		/// throws on duplicate keys.
		/// </summary>
		public RowEditingClientBinding this[string columnKey]
		{
			get
			{
				for (int i = 0; i < this.Count; i++)
				{
					if (this[i].ColumnKey == columnKey)
						return this[i];
				}
				return null;
			}
		}
		#endregion //Indexers
	}

	#endregion // RowEditingClientBindingCollection
}
