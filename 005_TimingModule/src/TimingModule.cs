using System;
using System.Web;


namespace TimingModule
{
   public interface ITimerModule
   {
      TimeSpan GetAverageLengthOfRequest();
   }


   public class Timer : IHttpModule, ITimerModule
   {
      /// <summary>
      /// The summed durations of all finished requests, in ticks, and how many they are.
      /// </summary>
      protected long _lAllRequestTicks;
      protected long _lRequestCount;

      public Timer()
      {
      }

      public void Init (HttpApplication httpApp)
      {
         httpApp.BeginRequest += new EventHandler(OnBeginRequest);
         httpApp.EndRequest += new EventHandler(OnEndRequest);
      }

      public void Dispose() {}

      public void OnBeginRequest (Object o, EventArgs ea)
      {
         DateTime dateTimeBeginRequest = DateTime.Now;
         HttpContext ctx = HttpContext.Current;
         ctx.Items["dateTimeBeginRequest"] = dateTimeBeginRequest;
      }

      public void OnEndRequest (object o, EventArgs ea)
      {
         DateTime dateTimeEndRequest = DateTime.Now;
         HttpContext ctx = HttpContext.Current;
         // The cast unboxes the value stored by OnBeginRequest; if BeginRequest did not run for
         // this request, the entry is null and the cast throws.
         DateTime dateTimeBeginRequest = (DateTime) ctx.Items["dateTimeBeginRequest"];
         TimeSpan timeSpanRequestDuration = dateTimeEndRequest - dateTimeBeginRequest;


         // Duration() makes the printed value non-negative even if the clock moved back between
         // the two readings. Only an HTML page takes the line; other content stays as it is.
         if (ctx.Response.ContentType == "text/html")
            ctx.Response.Write("<b> Aus TimingModule: Anforderungsdauer "
                               + timeSpanRequestDuration.Duration().ToString() + "</b></br>");
         _lAllRequestTicks += timeSpanRequestDuration.Ticks;
         _lRequestCount++;
      }

      public TimeSpan GetAverageLengthOfRequest()
      {
         // compute the average length of a request
         // With no recorded requests, return zero instead of dividing by zero.
         if (_lRequestCount == 0)
            return TimeSpan.Zero;
         // Integer division truncates: durations of 3 and 4 ticks average to 3 ticks.
         long lAverageRequestTicks = _lAllRequestTicks / _lRequestCount;
         return new TimeSpan(lAverageRequestTicks);
      }

   }
}
