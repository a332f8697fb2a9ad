/*
 * A recorded error: origin, message, url, stack trace and creation time.
 */
using System;

namespace EVVEVAN.Web.UI.Model.Insights
{
    public class Error
    {
        public string Origin { get; set; }
        public string Message { get; set; }
        public string Url { get; set; }
        public string StackTrace { get; set; }
        public DateTime Created { get; set; }

        
    }
}
