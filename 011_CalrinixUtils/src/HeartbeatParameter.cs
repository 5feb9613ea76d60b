/*
 * Holds a heartbeat's action, company and payload strings in public fields. The three constructors
 * set the first one, two or all three of them in that order, and leave any others null.
 */
using System;
using System.Security.Cryptography;

namespace Calrinix.Utils
{
    public class HeartbeatParameter
    {
        public HeartbeatParameter(string action)
        {
            this.Action = action;
        }

        public HeartbeatParameter(string action, string company)
        {
            this.Action = action;
            this.Company = company;
        }

        public HeartbeatParameter(string action, string company, string payload)
        {
            this.Action = action;
            this.Company = company;
            this.Payload = payload;
        }

        public string Action;
        public string Company;
        public string Payload;
    }
}
