/*
 * Builds a HeartbeatParameter for the given action. If FTP settings record 0 can be read through
 * the given DSN and has a non-empty client id, that id is attached. Otherwise the client id is
 * left null, and any exception leads to the single-argument HeartbeatParameter constructor
 * instead.
 */
using System;
using System.Diagnostics;
using Calrinix.Ado;
using Calrinix.Utils;

namespace Calrinix.Data
{
    public static class Heartbeat
    {
        public static HeartbeatParameter GetHeartbeatParameter(string dsn, string action)
        {
            try
            {
                string clientId = null;
                AdoConnectionManager ado = new AdoConnectionManager(dsn, 0);
                if (ado != null)
                {
                	FtpSettingsManagerData manager = new FtpSettingsManagerData();
                	manager.setFtpSettingsManagerAdo(ado.getFtpSettingsManagerAdo());
                    // Record 0 is the only settings record consulted.
                    FtpSettingsData data = manager.getFtpSettings(0);
                    if (data != null)
                    {
                    	string id = data.getClientID();
                    	// A null or empty id leaves clientId null, so the two-argument constructor
                    	// receives null.
                    	if (!String.IsNullOrEmpty(id))
                    	{
                    		clientId = id;
                    	}
                    }
                }
                return (new HeartbeatParameter(action, clientId));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return (new HeartbeatParameter(action));
            }
        }
    }
}
