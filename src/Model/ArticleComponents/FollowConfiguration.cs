/*
 * Follow settings for Twitter, Facebook and YouTube, with one on/off flag per network, single
 * name, url or id fields, and list fields that each start empty.
 */
using System.Collections.Generic;
using EVVEVAN.Web.UI.Model;

namespace EVVEVAN.Web.UI.Model.ArticleComponents
{
    public class FollowConfiguration
    {
        public List<string> TwitterNameList = new List<string>();
        public List<string> FacebookPageUrlList = new List<string>();
        public List<string> YoutubeIdList = new List<string>();

        public bool IsActiveTwitter { get; set; }
        public bool IsActiveFacebook { get; set; }
        public bool IsActiveYoutube { get; set; }

        public string TwitterName { get; set; }
        public string FacebookPageUrl { get; set; }
        public string YoutubeId { get; set; }
        public string YoutubeName { get; set; }

        /// <summary>
        /// A plain flag for article pages; these types contain no code that reads it.
        /// </summary>
        public bool IsArticle { get; set; }
    }
}
