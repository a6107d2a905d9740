// Stands in for com.quaroro.www.pgxwsdl, the proxy of Quaroro's licence web service: this
// licence server refuses every request ("FAIL") and uses no network.
using System;
using System.Net;

namespace com.quaroro.www
{
    public class pgxwsdl
    {
        public IWebProxy Proxy { get; set; }

        public string register_ex(string key, string prodcode, string vs, string cpuid, string mac)
        {
            return "FAIL";
        }

        public string revoke(string key, string prodcode)
        {
            return "FAIL";
        }
    }
}
