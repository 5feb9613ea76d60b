/*
 * Handles grid row edits sent from client script. OnAction dispatches "UpdateRow", "DeleteRow" and
 * "AddRow" actions. For each, it builds key, old-value and new-value hashtables from the grid's
 * bound fields and raises the cancellable server event. When AutoCRUD is on and the data source
 * view allows the operation, it calls the view's Update, Delete or Insert with a completion
 * callback that raises the matching after-event. The ID of the last edited row is kept in fields
 * shared by OnAction, those callbacks, OnCallbackRender and SaveClientProperties, which report
 * updated rows, deletion-exempt rows and event flags back to the client. Every event accessor
 * stores its handlers on the owning grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Text;
using System.Web;

using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.ListControls;
using Infragistics.Web.UI.LayoutControls;

namespace Infragistics.Web.UI.GridControls
{
    #region EditingCore

    /// <summary>
    /// Class EditingCore.
    /// </summary>
    [LocalizedDescription("BHVRD_EditingCore")]
    [Infragistics.Web.UI.Framework.LocalizedDisplayName("BHVR_EditingCore")]
    public class EditingCore : GridBehaviorContainer, IEditingBehavior
    {
        #region private variables

        /// <summary>
        /// Backing list for ExemptedRows, created on first read of that property.
        /// </summary>
        private List<string> _exemptedRowIDPairs;
        /// <summary>
        /// Row IDs that were not deleted, either because a RowsDeleting handler cancelled them or
        /// because AutoCRUD or the view could not delete them. SaveClientProperties serializes this
        /// list to the client as "der" once it exists.
        /// </summary>
        private List<IDPair> _deletionExemptRowIDs;
        /// <summary>
        /// Row IDs updated outside an AJAX callback, serialized as "urp". The field stays null
        /// until the first such update, and while it is null nothing is written.
        /// </summary>
        private List<IDPair> _updatedRowIDs;
        /// <summary>
        /// ID of the most recently updated row. UpdatingComplete reads it for RowUpdated, and
        /// OnCallbackRender reads it to send the row's reloaded values.
        /// </summary>
        private IDPair _updatedRowID;
        /// <summary>
        /// ID of the record created during an insert, reported to RowAdded through AddingComplete.
        /// </summary>
        private IDPair _addedRowID;
        /// <summary>
        /// ID of the row currently being processed in the delete loop. DeletingComplete and the
        /// exemption list read whatever value is current when they run.
        /// </summary>
        private IDPair _deletedRowID;
        /// <summary>
        /// Set after a delete action finds at least one row, and serialized as "fcde".
        /// </summary>
        private bool _shouldFireClientSideDeletedEvent;
        /// <summary>
        /// Set after an automatic insert, and serialized as "wri".
        /// </summary>
        private bool _shouldFireClientSideAddedEvent;
        /// <summary>
        /// Set by OnCallbackCreated. While it is true, OnAction does not add updated rows to
        /// UpdatedRowIDs.
        /// </summary>
        private bool _isAjaxPostback;
        private EditingBehaviorCollection _behaviors;

        #endregion private

        /// <summary>
        /// Value returned by the Name property.
        /// </summary>
        internal const string BehaviorName = "EditingCore";
        #region Keys

        private const string ENABLE_AJAX_EDITING = "EC0";
        /// <summary>
        /// Property-store key behind AutoCRUD.
        /// </summary>
        private const string AUTO_CRUD = "EC1";

        #endregion Keys

        #region protected functions

        /// <summary>
        /// Raises the <SPAN class="SRC">Load</SPAN> event.
        /// </summary>
        protected override void OnLoad()
        {
            base.OnLoad();
            // Hands the grid to the client events object after the base load steps have run.
            this.EditingClientEvents.Grid = this.Grid;
        }

        /// <summary>
        /// Creates the collection of editing behaviors.
        /// </summary>
        /// <returns></returns>
        protected override GridBehaviorCollection CreateBehaviors()
        {
            // If there is no owner collection, the behaviors collection is built without a main
            // control.
            EditingBehaviorCollection bhvrs = new EditingBehaviorCollection(this, this.OwnerCollection == null ? null : this.OwnerCollection.ControlMain);
            bhvrs.Owner = this;
            // A collection created after view state tracking has started must start tracking too.
            // Otherwise changes made to it are not saved into view state.
            if (IsTrackingViewState)
            {
                ((IStateManager)bhvrs).TrackViewState();
            }
            return bhvrs;
        }

        #endregion protected functions

        #region Public Properties

        #region Name

        /// <summary>
        /// The name of this instance of the behavior
        /// </summary>
        public override string Name
        {
            get { return EditingCore.BehaviorName; }
        }

        #endregion Name

        #region AutoCRUD

        /// <summary>
        /// Specifies whether or not the client modification of data will automatically
        ///     propogate the update to the underlying database.
        /// </summary>
        [LocalizedDescription("LD_WDG_P_AutoCrud")]
        [DefaultValue(true)]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Data")]
        public bool AutoCRUD
        {
            get
            {
                // Returns true when nothing is stored under the key.
                return this.GetValue<bool>(AUTO_CRUD, true);
            }
            set
            {
                this.SetValue(AUTO_CRUD, value);
            }
        }

        #endregion AutoCRUD

        #region ExemptedRows

        /// <summary>
        /// A list of exempted row ID strings.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected List<string> ExemptedRows
        {
            get
            {
                // Created lazily, so the list exists only once something reads it.
                if (this._exemptedRowIDPairs == null)
                {
                    this._exemptedRowIDPairs = new List<string>();
                }
                return this._exemptedRowIDPairs;
            }
        }

        #endregion ExemptedRows

        #endregion Public Properties

        #region Protected overrides

        #region RegisterScripts

        /// <summary>
        /// Adds the editing script, choosing its resource name by the debug flag, and then lets
        /// each child editing behavior add its own script references.
        /// </summary>
        protected override void RegisterScripts(List<ScriptReference> scriptReferences)
        {
            base.RegisterScripts(scriptReferences);

            // Instantiate script reference for igWebDataGridEditing.js file.
            ScriptReference scriptReference = new ScriptReference();

            // set Assembly for script reference to be the current assembly
            scriptReference.Assembly = this.GetType().Assembly.FullName;

            // set the Name of script reference to be the actual javascript file i.e the name
            // of the javascript file in the Javascripts folder of the current project
            // which was specified while setting the build action of the file to Embedded Resource.
            scriptReference.Name = FrameworkAssemblyRef.IsDebug
                                       ? "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridEditing.js"
                                       : "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridEditing.js";

            // add script reference to the collection which gets rendered as separate script files.
            scriptReferences.Add(scriptReference);

            // Child behaviors are added after the core script, so their references follow it in
            // the list.
            foreach (IGridBehavior bhvr in this.Behaviors)
            {
                bhvr.RegisterScripts(scriptReferences);
            }
        }

        #endregion RegisterScripts

        #endregion Protected overrides

        #region Private Properties

        /// <summary>
        /// Created on first access. Because of this, any delete action creates the list, and
        /// SaveClientProperties then writes "der" even when the list is empty.
        /// </summary>
        private List<IDPair> DeletionExemptRowIDs
        {
            get
            {
                if (_deletionExemptRowIDs == null)
                {
                    _deletionExemptRowIDs = new List<IDPair>();
                }
                return this._deletionExemptRowIDs;
            }
        }
        /// <summary>
        /// Created on first access. The null check in SaveClientProperties relies on the field
        /// staying null until an update has been recorded.
        /// </summary>
        private List<IDPair> UpdatedRowIDs
        {
            get
            {
                if (_updatedRowIDs == null)
                {
                    _updatedRowIDs = new List<IDPair>();
                }
                return this._updatedRowIDs;
            }
        }
        private bool ShouldFireClientSideDeletedEvent
        {
            get
            {
                return _shouldFireClientSideDeletedEvent && _shouldFireClientSideDeletedEvent;
            }
        }
        private bool ShouldFireClientSideAddedEvent
        {
            get
            {
                return _shouldFireClientSideAddedEvent && _shouldFireClientSideAddedEvent;
            }
        }

        #endregion Private Properties

        #region Public functions

        #region OnAction

        /// <summary>
        /// Adjusts a field value before it goes to the data source. A Guid becomes its string form
        /// only when the view's adapter source is an AccessDataSource, the field name is non-empty
        /// and the parameter collection has an entry for that name. Every other value is returned
        /// unchanged. Example: a Guid in field "Id", with an "Id" parameter on an AccessDataSource,
        /// comes back as its ToString text; on any other source it comes back as the Guid itself.
        /// </summary>
        protected virtual object MassageDataForDataSource(DataSourceObjectView dataSourceView,
                                                          ParameterCollection parameters,
                                                          string dataFieldName, object data)
        {
            // AccessDataSource does not support Guid type, hence converting the data into string
            if (dataSourceView != null && dataSourceView.DataAdapter != null &&
                parameters != null && !string.IsNullOrEmpty(dataFieldName) &&
                dataSourceView.DataAdapter.Source is AccessDataSource)
            {
                // Looks up the parameter by data field name. A null result leaves the value as it
                // is.
                Parameter parameter = parameters[dataFieldName];
                try
                {
                    if (parameter != null && data != null &&
                        data is Guid)
                    {
                        return data.ToString();
                    }
                }
                catch (MissingMemberException)
                {
                    // If a MissingMemberException is raised in the try block, a non-null value of
                    // any type is still converted to a string, and null passes through.
                    if (data == null) return data;
                    return data.ToString();
                }
            }
            return data;
        }

        /// <summary>
        /// Processes the actions from the client script
        /// </summary>
        /// <param name="actionType"></param>
        /// <param name="id"></param>
        /// <param name="value"></param>
        /// <param name="tag"></param>
        protected override void OnAction(string actionType, object id, object value, object tag)
        {
            // AutoCRUD is read once, so every branch in this call uses the same setting.
            bool autoCRUD = this.AutoCRUD;
            if (actionType == "UpdateRow")
            {
                #region RowUpdate

                // Automatic updates need DataKeyFields to build the key hashtable passed to
                // Update, so AutoCRUD without key fields is rejected before any work is done.
                if (autoCRUD && String.IsNullOrEmpty(Grid.DataKeyFields))
                {
                    throw new NotSupportedException(SR.GetString("WDG_UpdatesNotSupported"));
                }

                DataSourceObjectView dov = Grid.GetDataView();
                // The client sends the row ID as a dictionary, which IDPair wraps. If the ID
                // matches no row, the action does nothing.
                IDPair idPair = new IDPair((Dictionary<string,object>)id);
                GridRecord updatedRow = Grid.Rows.FromIDPair(idPair);

                if (updatedRow != null)
                {
                    _updatedRowID = idPair;

                    // During an AJAX callback, OnCallbackRender reports the row instead, so the
                    // row is only queued for the "urp" client property when there is no callback.
                    if (!this._isAjaxPostback)
                    {
                        UpdatedRowIDs.Add(idPair);
                    }

                    // Expects one dictionary per edited cell. If value is not an object array,
                    // nothing is updated or rebound.
                    object[] updateValues = value as object[];

                    if (updateValues != null)
                    {
                        // Both tables are keyed by data field name, with capacity set to the
                        // grid's field count.
                        Hashtable newValues = new Hashtable(Grid.Fields.Count),
                                  oldValues = new Hashtable(Grid.Fields.Count);

                        System.Web.UI.WebControls.ParameterCollection paramCollection = dov.UpdateParameters;

                        // The first pass fills old and new values from the row's current values
                        // for each bound field. This way, fields the client did not edit still
                        // reach the data source with their existing values.
                        for (int i = 0; i < Grid.Fields.Count; i++)
                        {
                            ControlDataField field = Grid.Fields[i];
                            if (field == null) continue;
                            BoundDataField boundDataField = field as BoundDataField;
                            // Only BoundDataField columns have a data field name to send, so other
                            // field kinds are skipped.
                            if (boundDataField == null)
                            {
                                continue;
                            }

                            // With AutoCRUD and a non-empty parameter list, a field that has no
                            // matching update parameter is left out of both tables. Example:
                            // parameters {Name} and fields Id and Name give tables that hold only
                            // Name.
                            if (autoCRUD && paramCollection != null && paramCollection.Count > 0 &&
                               paramCollection[boundDataField.DataFieldName] == null)
                            {
                                continue;
                            }

                            #region Setting new values
                            // A DBNull in a non-string field becomes null as the new value. The
                            // old value keeps whatever MassageDataForDataSource returns for it.
                            if (field.Type != typeof(string) && updatedRow.GetValue(field) is DBNull)
                            {
                                newValues[boundDataField.DataFieldName] = null;
                            }
                            else
                            {
                                newValues[boundDataField.DataFieldName] = this.MassageDataForDataSource(dov,
                                    paramCollection,
                                    boundDataField.DataFieldName, updatedRow.GetValue(field));
                            }

                            #endregion Setting new values

                            #region Setting old values
                            // Old values come from the row before the client's edits are applied.
                            oldValues[boundDataField.DataFieldName] = this.MassageDataForDataSource(dov,
                                paramCollection,
                                                      boundDataField.DataFieldName, updatedRow.GetValue(field));

                            #endregion Setting old values
                        }

                        // Apply the new values for passed in values
                        for (int i = 0; i < updateValues.Length; i++)
                        {
                            // Each entry names its column under "colIdPair" and carries the edited
                            // value under "value". Reassigning the local idPair here leaves
                            // _updatedRowID pointing at the row's ID.
                            Dictionary<string, object> updatedValue = updateValues[i] as Dictionary<string, object>;
                            idPair = new IDPair((Dictionary<string, object>)updatedValue["colIdPair"]);
                            ControlDataField field = Grid.Fields.FromIDPair(idPair);
                            // Entries whose column cannot be found, or is not a bound field, are
                            // ignored.
                            if (field == null ||
                                !(field is BoundDataField))
                            {
                                continue;
                            }

                            // Applies the same parameter filter as the first pass, so an edit to a
                            // field with no update parameter is dropped.
                            if (autoCRUD && paramCollection != null && paramCollection.Count > 0 &&
                               paramCollection[((BoundDataField)field).DataFieldName] == null)
                            {
                                continue;
                            }

                            #region Convert value back to object
                            // An empty string sent for a non-string column is stored as null. For
                            // example, "" for an int column becomes null.
                            if (field.Type != typeof(string) &&
                                updatedValue["value"] is string &&
                                updatedValue["value"].ToString() == string.Empty)
                            {
                                updatedValue["value"] = null;
                            }

                            var updatedData = updatedValue["value"];
                            // DateTime values go through ToLocalTime. A Utc or Unspecified value
                            // is shifted by the server's offset; a Local value is unchanged.
                            if (updatedData is DateTime)
                            {
                                var dataAsDate = (DateTime)updatedData;
                                updatedData = dataAsDate.ToLocalTime();
                            }

                            newValues[((BoundDataField)field).DataFieldName] = updatedData;
                            #endregion Convert value back to object
                        }

                        // A RowUpdating handler can set Cancel. If it does, the data source update
                        // is skipped, but the grid still rebinds and re-renders.
                        if (!this.OnRowUpdating(updatedRow, newValues))
                        {
                            if (autoCRUD && dov.CanUpdate)
                            {
                                // Key names come from the comma-separated DataKeyFields and are
                                // matched by position to the row's DataKey values. Example:
                                // "OrderID,LineNo" with key {10, 2} gives OrderID=10 and LineNo=2.
                                string[] keyFields = Grid.DataKeyFields.Split(',');
                                Hashtable keyFieldsHashTable = new Hashtable(updatedRow.DataKey.Length);

                                for (int count = 0; count < updatedRow.DataKey.Length; count++)
                                {
                                    keyFieldsHashTable[keyFields[count]] = updatedRow.DataKey[count];
                                }
                                // UpdatingComplete is passed as the completion callback and raises
                                // RowUpdated with _updatedRowID.
                                dov.Update(updatedRow.DataItem, keyFieldsHashTable, newValues, oldValues, this.UpdatingComplete);
                            }
                        }
                        // Rebinding reloads rows from the data source, so the re-rendered grid and
                        // OnCallbackRender see the stored values.
                        this.Grid.DataBind();

                        this.Grid.RequestFullAsyncRender();
                    }
                }
                #endregion RowUpdate
            }

            // value is an array of row ID dictionaries. Each row that is found is processed in
            // turn, and IDs that match no row are ignored.
            if (actionType == "DeleteRow")
            {
                #region RowDelete

                // Delete needs key fields for the same reason as update.
                if (autoCRUD && String.IsNullOrEmpty(Grid.DataKeyFields))
                {
                    throw new NotSupportedException(SR.GetString("WDG_UpdatesNotSupported"));
                }

                DataSourceObjectView dov = Grid.GetDataView();
                GridRecord deletedRow = new GridRecord();
                foreach (object item in (object[])value)
                {

                    IDPair idPair = new IDPair((Dictionary<string, object>)item);
                    deletedRow = Grid.Rows.FromIDPair(idPair);


                    if (deletedRow != null)
                    {
                        // Stored before the delete call so DeletingComplete reports this row.
                        _deletedRowID = deletedRow.IDPair;

                        Hashtable newValues = new Hashtable(Grid.Fields.Count),
                                  oldValues = new Hashtable(Grid.Fields.Count);

                        string[] keyFields = Grid.DataKeyFields.Split(',');
                        Hashtable keyFieldsHashTable = new Hashtable(deletedRow.DataKey.Length);

                        for (int count = 0; count < deletedRow.DataKey.Length; count++)
                        {
                            keyFieldsHashTable[keyFields[count]] = deletedRow.DataKey[count];
                        }
                        // Delete parameters decide which old values are sent.
                        System.Web.UI.WebControls.ParameterCollection paramCollection = dov.DeleteParameters;

                        for (int i = 0; i < Grid.Fields.Count; i++)
                        {
                            ControlDataField field = Grid.Fields[i];
                            if (field == null) continue;
                            BoundDataField boundDataField = field as BoundDataField;
                            //We are avoiding templates and command column here
                            if (boundDataField == null)
                            {
                                continue;
                            }

                            // Delete parameters are looked up under the old-value name built from
                            // OldValuesParameterFormatString. Example: with format "original_{0}",
                            // field "Name" needs a parameter "original_Name"; without one, the
                            // field is left out of oldValues.
                            if (autoCRUD && paramCollection != null && paramCollection.Count > 0 &&
                               paramCollection[String.Format(dov.DataAdapter.OldValuesParameterFormatString, boundDataField.DataFieldName)] == null)
                            {
                                continue;
                            }

                            // Setting the old values
                            oldValues[boundDataField.DataFieldName] = deletedRow.GetValue(field);
                        }

                        // If the handler does not cancel, the row is deleted only when AutoCRUD is
                        // on and the view supports Delete. Otherwise the row is exempted, just as
                        // it is when the handler cancels.
                        if (!this.OnRowDeleting(deletedRow))
                        {
                            if (autoCRUD && dov.CanDelete)
                            {
                                // The row's template controls are removed from the grid's control
                                // tree before the data source delete runs.
                                this.RemoveTemplates(ref deletedRow);
                                if (this.Grid.Behaviors.Selection.Enabled)
                                    this.Grid.Behaviors.Selection.SelectedRows.Remove(deletedRow);
                                // DeletingComplete raises RowDeleted with the current
                                // _deletedRowID.
                                dov.Delete(keyFieldsHashTable, oldValues, this.DeletingComplete);
                            }
                            else
                            {
                                //exempt updates back because autocrud is not being handled here
                                DeletionExemptRowIDs.Add(this._deletedRowID);
                            }
                        }
                        else
                        {
                            //the deletion was canceled, so the row
                            //is exempted from deletions
                            DeletionExemptRowIDs.Add(this._deletedRowID);
                        }

                        // Set for every matched row, whether it was deleted or exempted, so the
                        // client receives the deleted-event flag after any delete that found a
                        // row.
                        this._shouldFireClientSideDeletedEvent = true;
                        if (Grid.Behaviors.Selection.Enabled)
                            Grid.Behaviors.Selection.SelectedRows.Remove(deletedRow);
                    }
                }

                // The grid is rebound once after the loop, not once per row.
                Grid.DataBind(); // remove the rows from display

                Grid.RequestFullAsyncRender();

                //tell the client what rows were not actually deleted
                if (DeletionExemptRowIDs.Count > 0)
                {
                    // Reverses the exemption list so the last processed row comes first in the
                    // serialized list.
                    DeletionExemptRowIDs.Reverse();
                }
                #endregion RowDelete
            }

            // value is an array of dictionaries: "DataKeyField" names the column and "Value" holds
            // its value. Null entries are skipped.
            if (actionType == "AddRow")
            {
                #region AddRow

                // Add the new values to the database
                DataSourceObjectView dov = Grid.GetDataView();
                // The new record is used only to obtain an IDPair to report to RowAdded. newValues
                // is never copied into it.
                GridRecord addedRow = this.Grid.Records.CreateRecord() as GridRecord;

                // Capacity equals the number of entries sent, including null ones.
                Hashtable newValues = new Hashtable(((object[])value).Length);
                foreach (object newValue in (object[])value)
                {
                    if (newValue != null)
                    {
                        var evalueValue = ((Dictionary<string, object>)newValue)["Value"];
                        if (evalueValue is DateTime)
                        {
                            evalueValue = ((DateTime)evalueValue).ToLocalTime();
                        }
                        // If two entries use the same DataKeyField, the later one overwrites the
                        // earlier one.
                        newValues[((Dictionary<string, object>)newValue)["DataKeyField"]] = evalueValue;
                    }

                }

                // Unlike update and delete, a cancelled or non-automatic insert skips both the
                // rebind and the re-render, and insert does not require key fields.
                if (!this.OnRowAdding(newValues))
                {
                    if (autoCRUD && dov.CanInsert)
                    {
                        // Set before Insert so AddingComplete can read it when the callback runs.
                        this._addedRowID = addedRow.IDPair;
                        dov.Insert(newValues, this.AddingComplete);
                        this._shouldFireClientSideAddedEvent = true;

                        this.Grid.DataBind();

                        this.Grid.RequestFullAsyncRender();

                        #endregion AddRow
                    }
                }
            }
        }

        protected override void OnCallbackCreated(CallbackObject callbackObject)
        {
            base.OnCallbackCreated(callbackObject);
            // Marks the request as an AJAX callback so that updates are reported through
            // OnCallbackRender rather than UpdatedRowIDs.
            this._isAjaxPostback = true;
        }

        /// <summary>
        /// Appends the updated row's ID and its per-column values to the callback JSON, after
        /// whatever the base wrote. The row is looked up again after the rebind, so the values sent
        /// are the reloaded ones. Nothing is added if no update happened or the row is no longer in
        /// the grid.
        /// </summary>
        protected override void OnCallbackRender(CallbackObject callbackObject, StringBuilder responseJSONString)
        {
            base.OnCallbackRender(callbackObject, responseJSONString);

            if (_updatedRowID != null)
            {
                GridRecord updatedRow = Grid.Rows.FromIDPair(_updatedRowID);
                if (updatedRow != null)
                {

                    responseJSONString.Append("\"updatedRowIdPair\":");
                    responseJSONString.Append(BaseGrid.JavaScriptSerializer.Serialize(_updatedRowID));


                    responseJSONString.Append(",\"updatedRowValues\":");
                    Dictionary<string, object> updatedRowValues = new Dictionary<string, object>();

                    for (int count3 = 0; count3 < updatedRow.Items.Count; count3++)
                    {
                        GridRecordItem item = updatedRow.Items[count3];

                        // Each column key maps to a pair of the raw value and its formatted text.
                        // For example, "Price" could map to [9.5, "9.50"] depending on the
                        // column's format.
                        updatedRowValues[updatedRow.Items[count3].Column.Key] = new object[] 
                                            { item.Value, item.Column.FormattedString(item.Value) };
                    }

                    responseJSONString.Append(BaseGrid.JavaScriptSerializer.Serialize(updatedRowValues));
                }
            }
        }

        /// <summary>
        /// Writes each client-only property only when its list exists or its flag is set, so a
        /// request with no edits carries none of them. Reading through the properties here does not
        /// create lists, because each field is checked for null first.
        /// </summary>
        protected override void SaveClientProperties()
        {
            base.SaveClientProperties();
            if (_updatedRowIDs != null)
            {
                WriteClientOnlyProperty("urp", BaseGrid.JavaScriptSerializer.Serialize(UpdatedRowIDs));
            }
            if (_deletionExemptRowIDs != null)
                WriteClientOnlyProperty("der", BaseGrid.JavaScriptSerializer.Serialize(DeletionExemptRowIDs));
            if (_shouldFireClientSideDeletedEvent)
                WriteClientOnlyProperty("fcde", BaseGrid.JavaScriptSerializer.Serialize(ShouldFireClientSideDeletedEvent));
            if (_shouldFireClientSideAddedEvent)
                WriteClientOnlyProperty("wri", BaseGrid.JavaScriptSerializer.Serialize(ShouldFireClientSideAddedEvent));
        }

        #endregion OnAction

        #endregion Public functions

        #region Private

        /// <summary>
        /// Each completion callback ignores the affected-record count and returns whether the
        /// after-event handler marked the exception as handled. Without a handler, it returns
        /// false.
        /// </summary>
        private bool UpdatingComplete(int recordsAffected, Exception exception)
        {
            return this.OnRowUpdated(this._updatedRowID, exception);
        }

        private bool DeletingComplete(int affectedRecords, Exception exception)
        {
            // Uses whichever _deletedRowID is current when the data source calls back.
            return this.OnRowDeleted(this._deletedRowID, exception);
        }

        private bool AddingComplete(int affectedRecords, Exception exception)
        {
            // Reports the ID of the record created in the AddRow branch.
            return this.OnRowAdded(this._addedRowID, exception);
        }
        #endregion Private

        #region Events

        #region RowUpdating

        /// <summary>
        /// Handlers are stored on the grid, so subscribing here has the same effect as subscribing
        /// on the grid.
        /// </summary>
        [Browsable(false)]
        [LocalizedDescription("LD_WDG_Updated_E_RowUpdating")]
        public event RowUpdatingHandler RowUpdating
        {
            add { this.Grid.RowUpdating += value; }
            remove { this.Grid.RowUpdating -= value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowUpdatingHandled
        {
            // Checks for a handler by looking up the event's ID in the grid's event list.
            get { return this.Grid.GridEvents[WebDataGrid.EventRowUpdatingID] != null; }
        }

        /// <summary>
        ///  Raises the corresponding server-side event 
        /// </summary>
        /// <param name="row"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public bool OnRowUpdating(GridRecord row, Hashtable values)
        {
            // Returns the handler's Cancel value. With no handler, nothing is cancelled.
            if (this.HasRowUpdatingHandled)
            {
                RowUpdatingEventArgs evt = new RowUpdatingEventArgs(row, values);
                ((RowUpdatingHandler)this.Grid.GridEvents[WebDataGrid.EventRowUpdatingID]).Invoke(Grid, evt);
                return evt.Cancel;
            }
            return false;
        }

        #endregion RowUpdating

        #region RowUpdated

        [LocalizedDescription("LD_WDG_Updated_E_RowUpdated")]
        [Browsable(false)]
        public event RowUpdatedHandler RowUpdated
        {
            add { this.Grid.RowUpdated += value; }
            remove { this.Grid.RowUpdated -= value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowUpdatedHandled
        {
            get { return this.Grid.GridEvents[WebDataGrid.EventRowUpdatedID] != null; }
        }

        /// <summary>
        /// Raises the corresponding server-side event 
        /// </summary>
        /// <param name="rowID"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        public bool OnRowUpdated(IDPair rowID, Exception exception)
        {
            // Returns the handler's ExceptionHandled value. With no handler, it returns false.
            if (this.HasRowUpdatedHandled)
            {
                RowUpdatedEventArgs evt = new RowUpdatedEventArgs(
                    rowID, exception);
                ((RowUpdatedHandler)this.Grid.GridEvents[WebDataGrid.EventRowUpdatedID]).Invoke(Grid, evt);
                return evt.ExceptionHandled;
            }
            return false;
        }

        #endregion RowUpdated

        #region RowDeleting

        /// <summary>
        /// Raised once per deleted row through OnRowDeleting.
        /// </summary>
        [Browsable(false)]
        [LocalizedDescription("LD_WDG_Deleting_E_RowDeleting")]
        public event RowDeletingHandler RowsDeleting
        {
            add { this.Grid.RowsDeleting += value; }
            remove { this.Grid.RowsDeleting -= value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowsDeletingHandled
        {
            get { return this.Grid.GridEvents[WebDataGrid.EventRowDeletingID] != null; }
        }

        /// <summary>
        ///  Raises the corresponding server-side event 
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public bool OnRowDeleting(GridRecord row)
        {
            // Returns Cancel from the handler for this single row. With no handler, the row is not
            // cancelled.
            if (this.HasRowsDeletingHandled)
            {
                RowDeletingEventArgs evt = new RowDeletingEventArgs(row);
                ((RowDeletingHandler)this.Grid.GridEvents[WebDataGrid.EventRowDeletingID]).Invoke(Grid, evt);
                return evt.Cancel;
            }
            return false;
        }

        /// <summary>
        /// Removes the row's template container, and the template container of each non-null cell,
        /// from the grid's controls.
        /// </summary>
        private void RemoveTemplates(ref GridRecord r)
        {
            if (r.HasTemplate)
            {
                this.Grid.Controls.Remove(r.TemplateContainer);
            }

            foreach (GridRecordItem item in r.Items)
            {
                if (item != null && item.HasTemplate)
                {
                    this.Grid.Controls.Remove(item.TemplateContainer);
                }
            }
        }
        #endregion RowDeleting

        #region RowsDeleted

        [LocalizedDescription("LD_WDG_Deleted_E_RowsDeleted")]
        [Browsable(false)]
        public event RowDeletedHandler RowDeleted
        {
            add { this.Grid.RowDeleted += value; }
            remove { this.Grid.RowDeleted -= value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowDeletedHandled
        {
            get { return this.Grid.GridEvents[WebDataGrid.EventRowDeletedID] != null; }
        }

        /// <summary>
        /// Raises the corresponding server-side event 
        /// </summary>
        /// <param name="rowID"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        public bool OnRowDeleted(IDPair rowID, Exception exception)
        {
            // Returns ExceptionHandled from the handler. With no handler, it returns false.
            if (this.HasRowDeletedHandled)
            {
                RowDeletedEventArgs evt = new RowDeletedEventArgs(rowID, exception);
                ((RowDeletedHandler)this.Grid.GridEvents[WebDataGrid.EventRowDeletedID]).Invoke(Grid, evt);
                return evt.ExceptionHandled;
            }
            return false;
        }

        #endregion RowsDeleted

        #region RowAdding

        [Browsable(false)]
        [LocalizedDescription("LD_WDG_Added_E_RowAdding")]
        public event RowAddingHandler RowAdding
        {
            add { this.Grid.RowAdding += value; }
            remove { this.Grid.RowAdding -= value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowAddingHandled
        {
            get { return this.Grid.GridEvents[WebDataGrid.EventRowAddingID] != null; }
        }

        /// <summary>
        ///  Raises the corresponding server-side event 
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public bool OnRowAdding(Hashtable values)
        {
            // The handler receives the same hashtable later passed to Insert, so changes it makes
            // to the values reach the data source.
            if (this.HasRowAddingHandled)
            {
                RowAddingEventArgs evt = new RowAddingEventArgs(values);
                ((RowAddingHandler)this.Grid.GridEvents[WebDataGrid.EventRowAddingID]).Invoke(Grid, evt);
                return evt.Cancel;
            }
            return false;
        }

        #endregion RowAdding

        #region RowAdded

        [Browsable(false)]
        [LocalizedDescription("LD_WDG_Added_E_RowAdded")]
        public event RowAddedHandler RowAdded
        {
            add { this.Grid.RowAdded += value; }
            remove { this.Grid.RowAdded -= value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowAddedHandled
        {
            get { return this.Grid.GridEvents[WebDataGrid.EventRowAddedID] != null; }
        }

        /// <summary>
        ///  Raises the corresponding server-side event 
        /// </summary>
        /// <param name="rowID"></param>
        /// <param name="exception"></param>
        /// <returns></returns>
        public bool OnRowAdded(IDPair rowID, Exception exception)
        {
            // Returns ExceptionHandled from the handler. With no handler, it returns false.
            if (this.HasRowAddedHandled)
            {
                RowAddedEventArgs evt = new RowAddedEventArgs(rowID, exception);
                ((RowAddedHandler)this.Grid.GridEvents[WebDataGrid.EventRowAddedID]).Invoke(Grid, evt);
                return evt.ExceptionHandled;
            }
            return false;
        }

        #endregion RowAdded
        #endregion Events

        #region Behaviors

        #region Behaviors collection

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DefaultValue(null)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter("Infragistics.Web.UI.Design.ExpandableCollectionConverter,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
        [MergableProperty(false)]
        [Editor(typeof(UITypeEditor), typeof(UITypeEditor))]
        [LocalizedDescription("LD_P_EditingCore_Behaviors")]
        [LocalizedCategory("LC_Behavior")]
        [NotifyParentProperty(true)]
        public EditingBehaviorCollection Behaviors
        {
            // Returns the base behavior collection cast to EditingBehaviorCollection, which is the
            // type CreateBehaviors builds. The as-cast yields null for any other type.
            get { return this.GetBehaviors() as EditingBehaviorCollection; }
        }

        #endregion Behaviors collection
        #endregion Behaviors

        #region Client Events Object

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LD_P_ClientEvents")]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Behavior")]
        public EditingClientEvents EditingClientEvents
        {
            get
            {
                // The cast yields null if the base object is not the EditingClientEvents created
                // by CreateClientEvents.
                return base.ClientEvents as EditingClientEvents;
            }
        }

        protected override ClientEventsBase CreateClientEvents()
        {
            // Passes the current tracking state so the new object tracks view state when it is
            // created after tracking has started.
            return new EditingClientEvents(Grid, IsTrackingViewState);
        }

        #endregion Client Events Object
    }

    #endregion EditingCore
}
