/*
 * Chooses the workflow engine from the WorkflowEngine appSetting and passes the DSN to its
 * constructor.
 */
using System;
using ADODB;
using System.Configuration;

namespace Calrinix.WorkflowEngine
{
    public static class WEngineFactory
    {
        public static IWEngine GetWEngineInstance(string dsn)
        {
            System.Diagnostics.Trace.WriteLine("Instantiating WEngineImplementation");
            string workflowEngineType = ConfigurationManager.AppSettings["WorkflowEngine"];
            // Only the value old, in any letter case, selects WEngineImplementation1; a missing or
            // other value selects WEngineImplementation2.
            if (!string.IsNullOrEmpty(workflowEngineType) && workflowEngineType.Equals("old",StringComparison.InvariantCultureIgnoreCase))
            {
                return new WEngineImplementation1(dsn);
                
            }
            return new WEngineImplementation2(dsn);  
        }
    }
}
