/*
 * Error entries together with a version string.
 */
using System;
using System.Collections.Generic;

namespace EVVEVAN.Web.UI.Model.Insights
{
    public class InsightsModel
    {
        public IEnumerable<Error> Errors;
        public string Version { get; set; }
        
    }
}
