/*
 * Supplies design-time rows to the data-source adapter pipeline. InitSchema asks the
 * DesignerDataSourceView for at most five design-time rows, builds the schema from the first row's
 * properties, counts the rows and keeps the enumerator. InitRecords later hands that same
 * enumerator to the SortableRecordsCollection made by CreateRecords. InitSchema must therefore run
 * before InitRecords, or the records receive a null enumerator. GetRecordCount returns -1 until
 * InitSchema has counted.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI.Design;
using System.Web.UI;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.DesignerFx
{
    public class DesignerDataSourceViewAdapter : DataSourceAdapter
    {
        /// <summary>
        /// Becomes true only when the first row has exactly three properties named Databound Col0,
        /// Databound Col1 and Databound Col2, in that order.
        /// </summary>
        bool _isSampleData = false;

        /// <summary>
        /// Filled by InitSchema and passed to the records by InitRecords; the counting loop leaves
        /// it past the last row.
        /// </summary>
        IEnumerator data;
        /// <summary>
        /// -1 means not counted yet; InitSchema replaces it with the number of rows it enumerated.
        /// </summary>
        private int _recordCount = -1;

        public DesignerDataSourceViewAdapter(DataSourceObjectView owner, object source) 
            : base(owner, source)
        {
        }

        /// <summary>
        /// Hides the base Source with a typed view; if the base source is not a
        /// DesignerDataSourceView the getter yields null, and InitSchema and InitRecords then do
        /// nothing.
        /// </summary>
        public virtual new DesignerDataSourceView Source
        {
            get
            {
                return base.Source as DesignerDataSourceView;
            }
            set
            {
                base.Source = value;
            }
        }

        public bool IsSampleData
        {
            get
            {
                return _isSampleData;
            }
        }

        protected override void CreateRecords(DataSourceSelectArguments arguments)
        {
            // An existing sortable collection is kept so repeated selects reuse it; any other
            // collection type is replaced with a new one built on the current sort expression.
            if (this.Records != null && this.Records is SortableRecordsCollection)
                return;

            this.SetRecords(new SortableRecordsCollection(this, arguments.SortExpression));
        }

        protected override void InitSchema(DataSourceSelectArguments arguments)
        {
            if (this.Source == null)
                return;

            bool isIdentity;
            // Rows are used only when isIdentity comes back true; otherwise the schema, count and
            // enumerator stay as they were.
            IEnumerable e = Source.GetDesignTimeData(5, out isIdentity);
            if (e != null)
            {
                if (isIdentity)
                {
                    data = e.GetEnumerator();
                    data.Reset();
                    int rc = 0;
                    while (data.MoveNext())
                    {
                        rc++;

                        // Only the first row shapes the schema and later rows are just counted, so
                        // five returned rows end with rc at 5.
                        if (rc == 1)
                        {
                            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(data.Current);

                            this.Schema.Clear();
                            this.Schema.Init(pdc);
                            this._isSampleData = pdc.Count == 3;
                            

                            for (int i = 0; i < pdc.Count; i++)
                            {
                                PropertyDescriptor pd = pdc[i];

                                this.Schema.Add(new DataField(pd.Name, pd.PropertyType, pd, ((IStateManager)this).IsTrackingViewState));
                                // The &= keeps the flag true only while each name matches its
                                // index; for example, a second property named Other clears it for
                                // good.
                                this._isSampleData &= pd.Name == ("Databound Col" + i.ToString());
                            }
                        }
                        
                    }

                    this._recordCount = rc;

                    // The count is the number of sample rows enumerated, not a size reported by
                    // any real source.
                    if (arguments.RetrieveTotalRowCount)
                        arguments.TotalRowCount = rc;
                }
                
            } 
        }

        protected override void InitRecords(DataSourceSelectArguments arguments)
        {
            if (this.Source == null)
                return;

            this.CreateRecords(arguments);

            this.Records.SetOriginalEnumerator(this.data);
        }

        public override int GetRecordCount()
        {
            return this._recordCount;
        }
    }
}
