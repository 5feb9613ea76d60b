using System;
using System.Collections;
using System.Web.UI;
using Infragistics.Web.UI.Framework.Data;


namespace Infragistics.Web.UI.DataSourceControls
{
    /// <summary>
    /// Internal class.  WebHierarchicalFlatDataSourceView is a data source view of the WebHierarchicalDataSource.
    /// When you create a WebHierarchicalFlatDataSourceView it does NOT snap shot the state of the WebHierarchicalDataSource.
    /// When the various different functions get called ( i.e. delete, select, etc) it then retrieves the state of the 
    /// WebHierarchicalDataSource.
    /// </summary>
    public class WebHierarchicalFlatDataSourceView : DataSourceView
    {
        private WebHierarchicalDataSource _ownerDataSource = null;
        /// <summary>
        /// These four are resolved by the properties below and stay null until a lookup succeeds.
        /// </summary>
        DataView _dataView = null;

        System.Web.UI.IDataSource _originalDataSource = null;
        System.Web.UI.DataSourceView _originalDataSourceView = null;

        /// <summary>
        /// There is one key object per event in the shared Events list. Two events sharing a key
        /// would receive each other's handlers.
        /// </summary>
        private static readonly object _deletedKey = new object();
        private static readonly object _deletingKey = new object();
        private static readonly object _insertedKey = new object();
        private static readonly object _insertingKey = new object();
        private static readonly object _updatedKey = new object();
        private static readonly object _updatingKey = new object();

        /// <summary>
        /// Constructor.
        /// </summary>
        public WebHierarchicalFlatDataSourceView(WebHierarchicalDataSource owner, string name)
            :
            base(owner, name)
        {
            _ownerDataSource = owner;
        }

        #region Private Properties


        private DataView DataView
        {
            get
            {
                // Resolved on first use and then kept. A view without a name stands for the first
                // root data view; any other name is looked up as a data view ID. A failed lookup
                // leaves the field null, so it is tried again on the next access.
                if (_dataView == null)
                {
                    if (string.IsNullOrEmpty(Name))
                    {
                        _dataView = _ownerDataSource.GetRootDataViews()[0];
                    }
                    else
                    {
                        _dataView = _ownerDataSource.DataViews.FindByID(Name);
                    }
                }
                return _dataView;
            }
        }

        private System.Web.UI.IDataSource OriginalDataSource
        {
            get
            {
                DataView dataView = this.DataView;
                if (_originalDataSource == null && dataView != null)
                {
                    // Only a source that was found is cached. While the data view is missing this
                    // returns null, and the lookup repeats on each access.
                    _originalDataSource = _ownerDataSource.GetOriginalDataSource(dataView.DataSourceID);
                }
                return _originalDataSource;
            }
        }

        private System.Web.UI.DataSourceView OriginalDataSourceView
        {
            get
            {
                IDataSource dataSource = OriginalDataSource;
                if (_originalDataSourceView == null && dataSource != null)
                {
                    // The underlying view is always requested as "DefaultView", whatever name this
                    // view has.
                    _originalDataSourceView = dataSource.GetView("DefaultView");
                }
                return _originalDataSourceView;
            }
        }

        #endregion Private Properties

        #region Overridding Properties

        // overridden
        /// <summary>
        /// Checks to see if the data can be updated.
        /// </summary>
        /// <remarks>
        /// This property overrides DataSourceView.CanUpdate.
        /// </remarks>
        public override bool CanUpdate
        {
            get
            {
                // Reports false instead of throwing when the underlying view cannot be resolved,
                // so asking never fails.
                System.Web.UI.DataSourceView dataSourceView = OriginalDataSourceView;
                if (dataSourceView == null)
                {
                    return false;
                }
                return dataSourceView.CanUpdate;
            }
        }

        // overridden
        /// <summary>
        /// Checks to see if inserts can be made to the 
        /// <see cref="WebHierarchicalFlatDataSourceView"/>.
        /// </summary>
        /// <remarks>
        /// This property overrides DataSourceView.CanInsert.
        /// </remarks>
        public override bool CanInsert
        {
            get
            {
                System.Web.UI.DataSourceView dataSourceView = OriginalDataSourceView;
                if (dataSourceView == null)
                {
                    return false;
                }
                return dataSourceView.CanInsert;
            }
        }

        // overridden
        /// <summary>
        /// Checks to see if deletes can be made to the 
        /// <see cref="WebHierarchicalFlatDataSourceView"/>.
        /// </summary>
        /// <remarks>
        /// This property overrides DataSourceView.CanDelete.
        /// </remarks>
        public override bool CanDelete
        {
            get
            {
                System.Web.UI.DataSourceView dataSourceView = OriginalDataSourceView;
                if (dataSourceView == null)
                {
                    return false;
                }
                return dataSourceView.CanDelete;
            }
        }

        // CanRetrieveTotalRowCount returns true. 
        /// <summary>
        /// This property overrides DataSourceView.CanRetrieveTotalRowCount.
        /// The WebHierarchicalDataSource can be paged, and hence must be able to retrieve
        /// the total number of rows.  This always returns true.
        /// </summary>
        public override bool CanRetrieveTotalRowCount
        {
            get
            {
                // True regardless of the underlying source, because ExecuteSelect counts the
                // returned items itself whenever a total is requested.
                return true;
            }
        }

        #endregion // Overridding Properties

        #region Overridding Methods

        /// <summary>
        /// Gets an enumerable object that is used to retrieve
        /// data from the data storage object that this view represents.
        /// </summary> 
        /// <param name="arguments">
        /// A DataSourceSelectArguments object that 
        /// contains additional data used for instructing the data retrieval operation.
        /// </param>
        /// <returns>An enumerable data collection.</returns>
        public IEnumerable Select(DataSourceSelectArguments arguments)
        {
            // Public entry point for selecting synchronously; ExecuteSelect itself is protected.
            return ExecuteSelect(arguments);
        }

        // overridden
        /// <summary>
        /// Retrieves data from the underlying data storage through a new
        /// <see cref="WebHierarchicalDataSourceView"/> and, when requested, sets the total row count.
        /// </summary>
        /// <param name="arguments">
        /// A DataSourceSelectArguments object that 
        /// contains additional data used for instructing the data retrieval operation.
        /// </param>
        /// <returns>An enumerable data collection.</returns>
        protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
        {
            // A fresh WebHierarchicalDataSourceView is built on every select, so no result is
            // shared between calls.
            WebHierarchicalDataSourceView view = new WebHierarchicalDataSourceView(_ownerDataSource, Name);
            // The cast relies on that view's Select returning a WebHierarchicalEnumerable.
            WebHierarchicalEnumerable e = (WebHierarchicalEnumerable)view.Select();

            if (arguments.RetrieveTotalRowCount)
            {
                // The total is the count of everything returned. For example, 12 records give a
                // TotalRowCount of 12.
                arguments.TotalRowCount = e.Count;
            }
            return e;
        }

        #region Private Utilities

        #region ValidateCommand

        /// <summary>
        /// The checks run in this order because each lookup needs the one before it. The original
        /// data source is found through DataView.DataSourceID, and its view through that source.
        /// The message names the first piece that could not be found.
        /// </summary>
        private void ValidateCommand(string commandName)
        {
            if (DataView == null)
            {
                throw new System.Exception(string.Format("Error executing {0}, can not find DataView {1}", commandName, Name));
            }
            else if (OriginalDataSource == null)
            {
                throw new System.Exception(string.Format("Error executing {0}, can not find DataSource {1}", commandName, DataView.DataSourceID));
            }
            else if (OriginalDataSourceView == null)
            {
                throw new System.Exception(string.Format("Error executing {0}, can not retrieve DataSourceView of DataSource {1}", commandName, DataView.DataSourceID));
            }
        }

        #endregion // ValidateCommand

        #endregion // Private Utilities

        #region Insert

        /// <summary>
        /// This function overrides DataSourceView.Insert
        /// This function will insert the data. It first raises the Inserting event using
        /// the <see cref="WebHierarchicalDataSourceInsertEventArgs"/> class, which can cancel the operation.
        /// It then calls Insert on the view of the original data source and raises the Inserted event using 
        /// <see cref="WebHierarchicalDataSourceStatusEventArgs"/>.
        /// </summary>
        /// <param name="values">
        /// The values to insert.
        /// </param>
        /// <param name="callback">
        /// The callback that is notified when the operation completes.
        /// </param>
        public override void Insert(System.Collections.IDictionary values, DataSourceViewOperationCallback callback)
        {
            // Validation runs before Inserting is raised. Handlers therefore only see a resolved
            // data view and data source, and the three locals below are never null.
            this.ValidateCommand("Insert");

            DataView dataView = this.DataView;
            IDataSource originalDataSource = this.OriginalDataSource;
            System.Web.UI.DataSourceView originalDataSourceView = this.OriginalDataSourceView;


            WebHierarchicalDataSourceInsertEventArgs eventArgs = new WebHierarchicalDataSourceInsertEventArgs(dataView, originalDataSource);
            this.OnInserting(eventArgs);
            // A cancelled insert returns without touching the underlying view and without raising
            // Inserted.
            if (eventArgs.Cancel)
            {
                return;
            }
            WebHierarchicalDataSourceStatusEventArgs e = null;
            try
            {
                // The callback is handed to the underlying view unchanged. Inserted is raised once
                // this call returns, and is not raised at all when Inserting was cancelled.
                originalDataSourceView.Insert(values, callback);
            }
            catch (System.Exception ex)
            {
                // On failure Inserted still runs and carries the exception. If a handler sets
                // ExceptionHandled, the rethrow is skipped and Insert returns normally.
                e = new WebHierarchicalDataSourceStatusEventArgs(ex);
                this.OnInserted(e);
                if (!e.ExceptionHandled)
                {
                    // A bare throw keeps the stack trace of the underlying view's exception.
                    throw;
                }
                return;
            }
            e = new WebHierarchicalDataSourceStatusEventArgs();
            this.OnInserted(e);
        }

        #endregion // Insert

        #region Update

        /// <summary>
        /// This function overrides DataSourceView.Update
        /// This function will update the data. It first raises the Updating event using
        /// the <see cref="WebHierarchicalDataSourceUpdateEventArgs"/> class, which can cancel the operation.
        /// It then calls Update on the view of the original data source and raises the Updated event using 
        /// <see cref="WebHierarchicalDataSourceStatusEventArgs"/>.
        /// </summary>
        /// <param name="keys">
        /// The keys of the records to update.
        /// </param>
        /// <param name="values">
        /// The new values.
        /// </param>
        /// <param name="oldValues">
        /// The original values.
        /// </param>
        /// <param name="callback">
        /// The callback that is notified when the operation completes.
        /// </param>
        public override void Update(System.Collections.IDictionary keys, System.Collections.IDictionary values, System.Collections.IDictionary oldValues, DataSourceViewOperationCallback callback)
        {
            this.ValidateCommand("Update");

            DataView dataView = this.DataView;
            IDataSource originalDataSource = this.OriginalDataSource;
            System.Web.UI.DataSourceView originalDataSourceView = this.OriginalDataSourceView;


            WebHierarchicalDataSourceUpdateEventArgs eventArgs = new WebHierarchicalDataSourceUpdateEventArgs(dataView, originalDataSource);
            this.OnUpdating(eventArgs);
            // Cancelling skips both the underlying Update and the Updated event.
            if (eventArgs.Cancel)
            {
                return;
            }
            WebHierarchicalDataSourceStatusEventArgs e = null;
            try
            {
                // Same pattern as Insert. On failure Updated gets the exception, and the exception
                // is rethrown unless a handler marks it handled.
                originalDataSourceView.Update(keys, values, oldValues, callback);
            }
            catch (System.Exception ex)
            {
                e = new WebHierarchicalDataSourceStatusEventArgs(ex);
                this.OnUpdated(e);
                if (!e.ExceptionHandled)
                {
                    throw;
                }
                return;
            }
            e = new WebHierarchicalDataSourceStatusEventArgs();
            this.OnUpdated(e);

        }

        #endregion // Update

        #region Delete

        /// <summary>
        /// This function overrides DataSourceView.Delete
        /// This function will delete the data. It first raises the Deleting event using
        /// the <see cref="WebHierarchicalDataSourceDeleteEventArgs"/> class, which can cancel the operation.
        /// It then calls Delete on the view of the original data source and raises the Deleted event using 
        /// <see cref="WebHierarchicalDataSourceStatusEventArgs"/>.
        /// </summary>
        /// <param name="keys">
        /// The keys of the records to delete.
        /// </param>
        /// <param name="oldValues">
        /// The original values.
        /// </param>
        /// <param name="callback">
        /// The callback that is notified when the operation completes.
        /// </param>
        public override void Delete(System.Collections.IDictionary keys, System.Collections.IDictionary oldValues, DataSourceViewOperationCallback callback)
        {
            this.ValidateCommand("Delete");

            DataView dataView = this.DataView;
            IDataSource originalDataSource = this.OriginalDataSource;
            System.Web.UI.DataSourceView originalDataSourceView = this.OriginalDataSourceView;


            WebHierarchicalDataSourceDeleteEventArgs eventArgs = new WebHierarchicalDataSourceDeleteEventArgs(dataView, originalDataSource);
            this.OnDeleting(eventArgs);
            // Cancelling skips both the underlying Delete and the Deleted event.
            if (eventArgs.Cancel)
            {
                return;
            }
            WebHierarchicalDataSourceStatusEventArgs e = null;
            try
            {
                // Same pattern as Insert. On failure Deleted gets the exception, and the exception
                // is rethrown unless a handler marks it handled.
                originalDataSourceView.Delete(keys, oldValues, callback);
            }
            catch (System.Exception ex)
            {
                e = new WebHierarchicalDataSourceStatusEventArgs(ex);
                this.OnDeleted(e);
                if (!e.ExceptionHandled)
                {
                    throw;
                }
                return;
            }
            e = new WebHierarchicalDataSourceStatusEventArgs();
            this.OnDeleted(e);
        }

        #endregion // Delete

        #endregion // Overridding Methods

        #region Events

        /// <summary>
        /// Delegate used for WebHierarchicalFlatDataSourceView Deleted event.
        /// </summary>
        public event System.EventHandler<WebHierarchicalDataSourceStatusEventArgs> Deleted
        {
            add
            {
                Events.AddHandler(_deletedKey, value);
            }
            remove
            {
                Events.RemoveHandler(_deletedKey, value);
            }
        }

        /// <summary>
        /// Delegate used for WebHierarchicalFlatDataSourceView Deleting event.
        /// </summary>
        public event System.EventHandler<WebHierarchicalDataSourceDeleteEventArgs> Deleting
        {
            add
            {
                Events.AddHandler(_deletingKey, value);
            }
            remove
            {
                Events.RemoveHandler(_deletingKey, value);
            }
        }

        /// <summary>
        /// Delegate used for WebHierarchicalFlatDataSourceView Inserted event.
        /// </summary>
        public event System.EventHandler<WebHierarchicalDataSourceStatusEventArgs> Inserted
        {
            add
            {
                Events.AddHandler(_insertedKey, value);
            }
            remove
            {
                Events.RemoveHandler(_insertedKey, value);
            }
        }

        /// <summary>
        /// Delegate used for WebHierarchicalFlatDataSourceView Inserting event.
        /// </summary>
        public event System.EventHandler<WebHierarchicalDataSourceInsertEventArgs> Inserting
        {
            add
            {
                Events.AddHandler(_insertingKey, value);
            }
            remove
            {
                Events.RemoveHandler(_insertingKey, value);
            }
        }

        /// <summary>
        /// Delegate used for WebHierarchicalFlatDataSourceView Updated event.
        /// </summary>
        public event System.EventHandler<WebHierarchicalDataSourceStatusEventArgs> Updated
        {
            add
            {
                Events.AddHandler(_updatedKey, value);
            } 
            remove
            {
                Events.RemoveHandler(_updatedKey, value);
            }
        }

        /// <summary>
        /// Delegate used for WebHierarchicalFlatDataSourceView Updating event.
        /// </summary>
        public event System.EventHandler<WebHierarchicalDataSourceUpdateEventArgs> Updating
        {
            add
            {
                Events.AddHandler(_updatingKey, value);
            } 
            remove
            {
                Events.RemoveHandler(_updatingKey, value);
            }
        }

        #endregion // Events

        #region Event Utilities

        #region OnEvent

        #region OnDeleted

        /// <summary>
        /// OnDeleted function.  Executes the Deleted delegate function passed into the control 
        /// using 
        /// <see cref="WebHierarchicalDataSourceStatusEventArgs"/>
        /// </summary>
        /// <param name="e">
        /// WebHierarchicalDataSourceStatusEventArgs object.
        /// </param>
        protected virtual void OnDeleted(WebHierarchicalDataSourceStatusEventArgs e)
        {
            // Handlers are read from the Events list at raise time, so the current set is invoked.
            // Nothing happens when no handler is attached.
            EventHandler<WebHierarchicalDataSourceStatusEventArgs> h = (EventHandler<WebHierarchicalDataSourceStatusEventArgs>)Events[_deletedKey];
            if (h != null)
            {
                h(this, e);
            }
        }

        #endregion // OnDeleted

        #region OnDeleting

        /// <summary>
        /// OnDeleting function.  Executes the Deleting delegate function passed into the control 
        /// using 
        /// <see cref="WebHierarchicalDataSourceDeleteEventArgs"/>
        /// </summary>
        /// <param name="e">
        /// WebHierarchicalDataSourceDeleteEventArgs object.
        /// </param>
        protected virtual void OnDeleting(WebHierarchicalDataSourceDeleteEventArgs e)
        {
            EventHandler<WebHierarchicalDataSourceDeleteEventArgs> h = (EventHandler<WebHierarchicalDataSourceDeleteEventArgs>)Events[_deletingKey];
            if (h != null)
            {
                h(this, e);
            }
        }

        #endregion // OnDeleting

        #region OnInserted

        /// <summary>
        /// OnInserted function.  Executes the Inserted delegate function passed into the control 
        /// using 
        /// <see cref="WebHierarchicalDataSourceStatusEventArgs"/>
        /// </summary>
        /// <param name="e">
        /// WebHierarchicalDataSourceStatusEventArgs object.
        /// </param>
        protected virtual void OnInserted(WebHierarchicalDataSourceStatusEventArgs e)
        {
            EventHandler<WebHierarchicalDataSourceStatusEventArgs> h = (EventHandler<WebHierarchicalDataSourceStatusEventArgs>)Events[_insertedKey];

            if (h != null)
            {
                h(this, e);
            }
        }

        #endregion // OnInserted

        #region OnInserting

        /// <summary>
        /// OnInserting function.  Executes the Inserting delegate function passed into the control 
        /// using 
        /// <see cref="WebHierarchicalDataSourceInsertEventArgs"/>
        /// </summary>
        /// <param name="e">
        /// WebHierarchicalDataSourceInsertEventArgs object.
        /// </param>
        protected virtual void OnInserting(WebHierarchicalDataSourceInsertEventArgs e)
        {
            EventHandler<WebHierarchicalDataSourceInsertEventArgs> h = (EventHandler<WebHierarchicalDataSourceInsertEventArgs>)Events[_insertingKey];
            if (h != null)
            {
                h(this, e);
            }
        }

        #endregion // OnInserting

        #region OnUpdated

        /// <summary>
        /// OnUpdated function.  Executes the Updated delegate function passed into the control 
        /// using 
        /// <see cref="WebHierarchicalDataSourceStatusEventArgs"/>
        /// </summary>
        /// <param name="e">
        /// WebHierarchicalDataSourceStatusEventArgs object.
        /// </param>
        protected virtual void OnUpdated(WebHierarchicalDataSourceStatusEventArgs e)
        {
            EventHandler<WebHierarchicalDataSourceStatusEventArgs> h = (EventHandler<WebHierarchicalDataSourceStatusEventArgs>)Events[_updatedKey];
            if (h != null)
            {
                h(this, e);
            }
        }

        #endregion // OnUpdated

        #region OnUpdating

        /// <summary>
        /// OnUpdating function.  Executes the Updating delegate function passed into the control 
        /// using 
        /// <see cref="WebHierarchicalDataSourceUpdateEventArgs"/>
        /// </summary>
        /// <param name="e">
        /// WebHierarchicalDataSourceUpdateEventArgs object.
        /// </param>
        protected virtual void OnUpdating(WebHierarchicalDataSourceUpdateEventArgs e)
        {
            EventHandler<WebHierarchicalDataSourceUpdateEventArgs> h = (EventHandler<WebHierarchicalDataSourceUpdateEventArgs>)Events[_updatingKey];
            if (h != null)
            {
                h(this, e);
            }
        }

        #endregion // OnUpdating

        #endregion // OnEvent

        #endregion // Event Utilities
    }
}
