// Stand-in for the absence events web service (Calrinix.WebServices.AbsenceEvents/EventService.asmx) that the
// desktop program downloads absence events from at shutdown. It keeps its events and keys in its data file
// (AbsenceEventsServer.xml) and answers the six operations of the Calrinix.Data.AbsenceEventsService.EventService
// proxy on 127.0.0.1 (SoapServiceHost).
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Calrinix.WebServices.AbsenceEvents
{
    /// <summary>
    /// An absence event as the service sends it (same shape as the proxy's DownloadedAbsenceEventData).
    /// </summary>
    public class DownloadedAbsenceEventData
    {
        public string EventGuid;
        public string EventName;
        public DateTime EventDate;
        public DateTime ExpectedAbsenceDate;
        public int EventThreshold;
        public int EventTypeID;
        public string EventTypeName;
        public string EventComment;
        public string AbsenceNoteTemplate;
        public string CreatedBy;
        public DateTime DateCreated;
    }

    /// <summary>
    /// Who asked for an update (the proxy's UpdateRequestParams).
    /// </summary>
    public class UpdateRequestParams
    {
        public string DomainName;
        public string MachineName;
        public string ProductName;
        public string SoftwareVersion;
        public string Username;
    }

    /// <summary>
    /// One update request as logged by the service.
    /// </summary>
    public class UpdateRequest
    {
        public DateTime Time;
        public UpdateRequestParams Parameters;
    }

    /// <summary>
    /// The service's data file: the keys that may read and write, the events and the update requests.
    /// </summary>
    [XmlRoot("AbsenceEvents")]
    public class EventStore
    {
        public List<Guid> ReadKeys = new List<Guid>();
        public List<Guid> WriteKeys = new List<Guid>();
        public List<DownloadedAbsenceEventData> Events = new List<DownloadedAbsenceEventData>();
        public List<UpdateRequest> Requests = new List<UpdateRequest>();

        private static readonly object fileLock = new object();
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(EventStore));

        public static string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AbsenceEventsServer.xml");

        /// <summary>
        /// Runs work on the stored data under a lock; the data is written back when work says so.
        /// </summary>
        public static T Use<T>(Func<EventStore, bool> work, Func<EventStore, T> result)
        {
            lock (fileLock)
            {
                EventStore store;
                using (FileStream stream = File.OpenRead(FileName))
                    store = (EventStore)serializer.Deserialize(stream);
                if (work(store))
                {
                    using (FileStream stream = File.Create(FileName))
                        serializer.Serialize(stream, store);
                }
                return result(store);
            }
        }
    }

    public static class Program
    {
        /// <summary>
        /// AbsenceEventsServer.exe [port] [data file]
        /// </summary>
        public static void Main(string[] args)
        {
            string port = (args.Length > 0) ? args[0] : "8461";
            if (args.Length > 1)
                EventStore.FileName = Path.GetFullPath(args[1]);
            Console.WriteLine("Absence events service on http://127.0.0.1:{0}/, data {1}", port, EventStore.FileName);
            new SoapServiceHost.SoapServer(new EventService(), "http://127.0.0.1:" + port + "/").Run();
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(Name = "EventServiceSoap", ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class EventService : WebService
    {
        private static void CheckKey(List<Guid> keys, Guid key)
        {
            if (!keys.Contains(key))
                throw new SoapException("The key is not valid for this operation.", SoapException.ClientFaultCode);
        }

        private static int IndexOf(EventStore store, string eventGuid)
        {
            return store.Events.FindIndex(e => string.Equals(e.EventGuid, eventGuid, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Adds an event under a new guid, which is returned.
        /// </summary>
        [WebMethod]
        public string CreateEvent(Guid key, DownloadedAbsenceEventData eventData)
        {
            string guid = Guid.NewGuid().ToString();
            return EventStore.Use(store =>
            {
                CheckKey(store.WriteKeys, key);
                eventData.EventGuid = guid;
                if (eventData.DateCreated == DateTime.MinValue)
                    eventData.DateCreated = DateTime.Now;
                store.Events.Add(eventData);
                return true;
            }, store => guid);
        }

        [WebMethod]
        public bool DeleteEvent(Guid key, string eventGuid)
        {
            bool found = false;
            return EventStore.Use(store =>
            {
                CheckKey(store.WriteKeys, key);
                int index = IndexOf(store, eventGuid);
                found = index >= 0;
                if (found)
                    store.Events.RemoveAt(index);
                return found;
            }, store => found);
        }

        /// <summary>
        /// Replaces the event with the same guid; false when there is none.
        /// </summary>
        [WebMethod]
        public bool EditEvent(Guid key, DownloadedAbsenceEventData eventData)
        {
            bool found = false;
            return EventStore.Use(store =>
            {
                CheckKey(store.WriteKeys, key);
                int index = IndexOf(store, eventData.EventGuid);
                found = index >= 0;
                if (found)
                    store.Events[index] = eventData;
                return found;
            }, store => found);
        }

        [WebMethod]
        public DownloadedAbsenceEventData GetEvent(Guid key, string eventGuid)
        {
            return EventStore.Use(store => { CheckKey(store.ReadKeys, key); return false; },
                store => { int index = IndexOf(store, eventGuid); return index >= 0 ? store.Events[index] : null; });
        }

        /// <summary>
        /// The names of the event types in use, each once.
        /// </summary>
        [WebMethod]
        public string[] GetEventTypes(Guid key)
        {
            return EventStore.Use(store => { CheckKey(store.ReadKeys, key); return false; },
                store =>
                {
                    List<string> names = new List<string>();
                    foreach (DownloadedAbsenceEventData e in store.Events)
                        if (!string.IsNullOrEmpty(e.EventTypeName) && !names.Contains(e.EventTypeName))
                            names.Add(e.EventTypeName);
                    return names.ToArray();
                });
        }

        /// <summary>
        /// The events whose expected absence date is today or later; the request is logged.
        /// </summary>
        [WebMethod]
        public DownloadedAbsenceEventData[] GetEventUpdate(Guid key, UpdateRequestParams parameters)
        {
            return EventStore.Use(store =>
            {
                CheckKey(store.ReadKeys, key);
                UpdateRequest request = new UpdateRequest();
                request.Time = DateTime.Now;
                request.Parameters = parameters;
                store.Requests.Add(request);
                return true;
            }, store => store.Events.FindAll(e => e.ExpectedAbsenceDate >= DateTime.Today).ToArray());
        }
    }
}
