using System;
using System.Collections.Generic;

using System.Collections;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;

namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Object used for callback handling
    /// </summary>
    public class CallbackObject
    {
        private IControlCallback control;
        private ArrayList children;
        private Dictionary<string, object> context;
        private Page _page;
        private string id;
        private ArrayList returnObj;

        /// <summary>
        /// Builds a node from one entry of the decoded client callback data; "id" must be present
        /// or the indexer throws.
        /// </summary>
        public CallbackObject(Dictionary<string, object> data, Page page)
        {
            _page = page;
            this.id = (string)data["id"];

            // FindControl returns null for an unknown id, and the cast throws if the control found
            // is not a WebControl.
            WebControl c = (WebControl)page.FindControl(this.id);

            // only do the processing below for objects that support callbacks
            if (c != null && c is IControlCallback)
            {
                // store id, control, context, children & set up empty returnlist
                control = (IControlCallback)c;
                context = (Dictionary<string, object>)data["context"];

                children = new ArrayList();
                // Children are built recursively, so each child entry must itself carry an "id",
                // and a missing "children" key throws.
                object[] childrenCBObjects = (object[])data["children"];
                foreach (Dictionary<string, object> o in childrenCBObjects)
                {
                    children.Add(new CallbackObject(o, page));
                }

                returnObj = new ArrayList();
            }
        }

        /// <summary>
        /// Returns back the control that wants to handle the callback
        /// </summary>
        public IControlCallback Control
        {
            get { return control; }
        }

        /// <summary>
        /// Returns back arraylist of child CallbackObjects
        /// </summary>
        public ArrayList ChildCallbackObjects
        {
            get { return children; }
        }

        /// <summary>
        /// Returns back the client-side content of the control
        /// </summary>
        public Dictionary<string, object> Context
        {
            get { return context; }
        }

        /// <summary>
        /// Returns back the variable to used custom arrayList to return in the callback
        /// </summary>
        public ArrayList ReturnList
        {
            get { return returnObj; }
        }

        /// <summary>
        /// Serializes various items and returns back the full serialized JSON object
        /// </summary>
        public string GetResponse(string viewState, string eventValidation, object[] additionalScripts)
        {
            StringBuilder sb = new StringBuilder();

            JavaScriptSerializer serializer = new JavaScriptSerializer();

            // make a modifed object structure to serizalize, that includes the viewstate and the controls
            // that control ids and the return list as a 2 entries in a collection
            object cbObject = this.GetCallbackSerializableObject();

            // create array of viewstate, eventvalidation, the controls
            object[] cbControls = 
            {
                viewState,
                eventValidation,
                cbObject,
                additionalScripts
            };

            serializer.Serialize(cbControls, sb);

            return sb.ToString();
        }

        /// <summary>
        /// Creates an expando object that can be returned back and is serializable into JSON notation
        /// </summary>
        public object GetCallbackSerializableObject()
        {
            Hashtable expando = new Hashtable();
            expando["id"] = this.id;
            expando["context"] = this.returnObj;

            // When this node's control did not support callbacks, children is never set,
            // so the node is serialized with no children.
            int childCount = this.children == null ? 0 : this.children.Count;
            object[] cbObjects = new object[childCount];
            for (int i = 0; i < childCount; i++)
            {
                CallbackObject cb = (CallbackObject)this.children[i];
                cbObjects[i] = cb.GetCallbackSerializableObject();
            }
            expando["children"] = cbObjects;

            return expando;
        }
    }
}
