using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents a setting that is used in the column editing behavior.
    /// </summary>
    public class ColumnEditSetting : ColumnSetting
    {
        #region Constants

        /// <summary>
        /// The id used to access the property that dictates the ID of the
        /// editor control that is to be used to the corresponding column.
        /// </summary>
        private const string EDITORID = "CE0";
		
		/// <summary>
        /// The ID associated with the ValidatorID property.
        /// </summary>
		private const string ValidatorIDID = "VID";

        /// <summary>
        /// The index associated with the ReadOnly property.
        /// </summary>
        private const int ReadOnlyID = 0;

        #endregion // Constants

        #region Members

        /// <summary>
        /// Cached only when the lookup hits a control on the page. Results from editor providers
        /// are looked up again on every read.
        /// </summary>
        Control _editor = null;

        #endregion // Members

        #region Constructor

        /// <summary>
        /// Creates a new instance of the ColumnEditSetting class.
        /// </summary>
        public ColumnEditSetting(WebDataGrid grid) : base(grid)
        {
        }

        /// <summary>
        /// Creates a new instance of the ColumnEditSetting class.
        /// </summary>
        public ColumnEditSetting()
        {
        }

        #endregion Constructor

        #region Properties

        #region Public Properties

        /// <summary>
        /// Gets/sets the id of the <see cref="ISupportEmbeddableEditors">editor control</see> to use 
        /// on the specified column while the cell is in edit mode.
        /// </summary>
        [LocalizedDescription("LD_P_EditorID")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.SupportEmbeddableEditorsIDEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string EditorID
        {
            get
            {
                // String-keyed, not one of the positional properties counted by PropCount.
                return this.GetValue(ColumnEditSetting.EDITORID, string.Empty);
            }
            set
            {
                this.SetValue(ColumnEditSetting.EDITORID, value);
            }
        }
		
		/// <summary>
        /// Gets or sets the ID of a validator to associate with this column.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// If the id of a validator control is specified then the validator's
        /// client id is sent to the client for use with the active editor control.
        /// </para>
        /// </remarks>
        [DefaultValue("")]
        [LocalizedDescription("LD_ColumnEditor_P_ValidatorID")]
        [Editor("Infragistics.Web.UI.Design.ColumnEditorValidatorID,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string ValidatorID
        {
            get
            {
                return this.GetValue(ValidatorIDID, string.Empty);
            }
            set
            {
                this.SetValue(ValidatorIDID, value);
            }
        }
		
        /// <summary>
        /// Gets the <see cref="ISupportEmbeddableEditors">editor control</see> to use 
        /// on the specified column while the cell is in edit mode.
        /// </summary>
        [Browsable(false)]
        [LocalizedDescription("LD_P_Editor")]
        public Control Editor
        {
            get
            {
                if (this._editor == null && this.Grid != null)
                {
                    string editorID = this.EditorID;
                    if (editorID != null && editorID.Length > 0)
                    {
                        // Page.FindControl searches only the page's own naming container, so an
                        // editor inside another naming container is not found by its plain ID.
                        this._editor = this.Grid.Page.FindControl(editorID);
                    }
                }

                // if we found the control (via an id on the page) and it is an editor return that
                if (this._editor is ISupportEmbeddableEditors)
                    return this._editor;

                // otherwise try getting an editor from the editor providers.
                if (this.Grid != null)
                {
                    string editorID = this.EditorID;
                    if (editorID != null && editorID.Length > 0)
                    {
                        foreach (EditorProviderBase provider in this.Grid.EditorProviders)
                        {
                            // Returns the first provider whose ID matches. The comparison is
                            // case-sensitive.
                            if (provider.ID.Equals(editorID))
                                return provider.GetEditor();
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets or sets whether the column is to be rendered read-only.
        /// Default is false.
        /// </summary>
        [LocalizedDescription("LD_P_ReadOnly")]
        [DefaultValue(false)]
        public virtual bool ReadOnly
        {
            get
            {
                return this.GetValue(ReadOnlyID, false);
            }
            set
            {
                this.SetValue(ReadOnlyID, value);
            }
        }

        #endregion Public Properties

        #region Protected Properties

        #region PropCount
        /// <summary>
        /// Returns the number of serialized properties of this class. 
        /// Derived classes should override it and return the count of the 
        /// properties in that class.
        /// </summary>
        protected override int PropCount
        {
            get
            {
                // Only ReadOnly, at index 0, is positional.
                return (int)ColumnEditSettingProps.Count;
            }
        }

        #endregion //PropCount

        #region SaveClientProperties
        /// <summary>
        /// Allows derived classes to decide what client properties are saved to 
        /// the ClientState. 
        /// </summary>
        protected override void SaveClientProperties()
        {
            base.SaveClientProperties();

            string validatorID = this.ValidatorID;
            // An empty ID is treated as no validator.
            if (validatorID != null && validatorID.Length == 0)
                validatorID = null;

            Page page = null;
            string controlToValidateID = null;

            if (!string.IsNullOrEmpty(this.EditorID))
            {
                this.WriteClientOnlyProperty("eid", this.EditorID);

                // only worry about the validator if one was specified.
                if (validatorID != null)
                {
                    // The grid comes from the owner collection. A setting that is not in a
                    // collection sends the raw validator ID.
                    Control grid = this.OwnerCollection == null ? null : this.OwnerCollection.Grid;
                    if (grid != null)
                    {
                        if (page == null)
                            page = grid.Page;

                        Control editor = this.Editor;
                        controlToValidateID = editor != null ? editor.ID : grid.ID;
                    }
                }
            }

            if (validatorID != null)
            {
                ValidatorCollection validators = null != page ? page.Validators : null;
                if (null != validators)
                {
                    int i = validators.Count;
                    // Scans backwards, so when several validators match, the last one on the page
                    // wins.
                    while (0 < i--)
                    {
                        BaseValidator bv = validators[i] as BaseValidator;
                        if (null != bv && bv.ID.Equals(validatorID))
                        {
                            // When no grid is known, any validator with a matching ID qualifies.
                            // Otherwise it must validate the editor control (or the grid when no editor is found).
                            if (null == controlToValidateID || bv.ControlToValidate.Equals(controlToValidateID))
                            {
                                // Replaces the server ID with the client ID. If nothing matches,
                                // the server ID is sent as is.
                                validatorID = bv.ClientID;
                                break;
                            }
                        }
                    }
                }

                this.WriteClientOnlyProperty("vid", validatorID);
            }
        }

        #endregion //SaveClientProperties

        #endregion // Protected Properties

        #endregion Properties
    }
}
