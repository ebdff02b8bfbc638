/*
 * Writes a session-stored string to the response, first storing a fixed German text under the same
 * key when the value is missing or empty.
 */
using System;
using System.Web;
using System.Web.SessionState;

namespace HandlerWithSessionStateLib
{
    /// <summary>
    /// IRequiresSessionState grants this handler read-write access to ctx.Session.
    /// </summary>
    public class HandlerWithSessionState : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext ctx)
        {
            string sessionString = (string)ctx.Session["SomeSessionData"];

            if (String.IsNullOrEmpty(sessionString))
            {
                sessionString = "Dies wird im Sitzungszustand abgelegt:";
                ctx.Session["SomeSessionData"] = sessionString;
            }

            ctx.Response.Write("Dies befand sich im Sitzungszustand: " + sessionString);
        }
        public bool IsReusable
        {
            get
            {
                return true;
            }
        }
    }
}
