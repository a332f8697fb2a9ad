/*
 * Article data model. The base class decides whether an article is a review by matching ReviewPath
 * against regex patterns, then reads a one-digit rating from the matched text. The matching
 * pattern and a positive rating are cached in private fields.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using EVVEVAN.Web.UI.Model.ArticleComponents;

#endregion

namespace EVVEVAN.Web.UI.Model
{
    public class ArticleBase
    {
        public IEnumerable<string> ReviewPatterns = new List<string>();
        public string ReviewPath;
        public int? RatingScale { get; set; }
        private string _reviewPattern;
        private int _rating = 0;

        /// <summary>
        /// Returns false whenever ReviewPatterns is empty, even if a pattern was cached earlier. A
        /// failed match is not cached, so the regex search runs again on each call. The first
        /// pattern that matches, ignoring case, wins.
        /// </summary>
        public bool IsReview()
        {
            if(!ReviewPatterns.Any()) return false;
            if(!string.IsNullOrEmpty(_reviewPattern)) return true;
            
            if(string.IsNullOrEmpty(ReviewPath)) return false;

            _reviewPattern = ReviewPatterns.FirstOrDefault(pattern => Regex.IsMatch(ReviewPath, pattern, RegexOptions.IgnoreCase));
            
            return _reviewPattern != null;
        }
        

        public int Rating()
        {
            if (IsReview())
            {
                if (_rating > 0) return _rating;

                Match firstMatch = Regex.Match(ReviewPath, _reviewPattern,RegexOptions.IgnoreCase);
                
                // The rating is the second-to-last character of the first match. For example, a
                // match at index 10 with length 5 gives index 13.
                int indexOfValue = firstMatch.Index + firstMatch.Length - 2;

                // Match positions of 0 or below are skipped. Only one character is parsed, so
                // ratings run 0 to 9. A non-digit leaves _rating at 0, which is not cached and is
                // parsed again on the next call.
                if (indexOfValue > 0)
                    int.TryParse(ReviewPath.Substring(indexOfValue, 1), out _rating);
                
                return _rating;
            }
            
            return 0;
        }
    }

    public class Article : ArticleBase
    {       
        public string ArticleSummary;
        public string Title { get; set; }
        public DateTime PublishTime;
        public DateTime ModifiedTime;
        public Author Author;        
        public IList<ArticleComponentBase> ArticleBodyComponents;
        public IList<CodeComponent> CodeComponents;

        public ImageInfo LargeWideAspectImage;
        public MediaLink EmbeddedMediaLink;
        public IEnumerable<Link> OtherMediaLinks = new List<Link>();
        public IEnumerable<Link> ReadMoreLinks;
        public IEnumerable<Link> ExternalLinks;
        public FacebookConfiguration FacebookConfiguration { get; set; }

        public FollowConfiguration FollowConfiguration = new FollowConfiguration();
        public int CommentaryModuleTemplateID;
        public int CommentaryModuleThreadID;
        public bool isBackdrop { get; set; }
    }
}
