/*
 * Embedded media player component: its media links plus chart details such as chart id, vote
 * count, vote visibility, clip urn, weeks on the list and chart date.
 */
using System;
using System.Collections.Generic;

namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    public class EmbeddedPlayer : ArticleComponentBase
    {
        /// <summary>
        /// This field has no initializer, so it is null until a list is assigned.
        /// </summary>
        public List<MediaLink> MediaLinks;
        public string ChartId { get; set; }
        public int VoteCount { get; set; }
        public bool ShowVote { get; set; }
        public string ClipUrn { get; set; }
        public int WeeksOnList { get; set; }
        public DateTime ChartDate { get; set; }
    }
}
