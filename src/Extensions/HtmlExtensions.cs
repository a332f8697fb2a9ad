/*
 * Maps heading styles, icon types, URLs and image dimensions to CSS class names and, for uncommon
 * aspect ratios, to an inline CSS rule. ClassNameByUrl asks IconTypeByUrl for an icon type, falls
 * back to a default when none is found, and passes the result to IconTypeToClassName.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Mvc;
using EVVEVAN.Web.UI.ViewConfig;

namespace EVVEVAN.Web.UI.Extensions
{
	/// <summary>
	/// Contains methods that aid implementing the UI design specs
	/// </summary>
	public static class HtmlExtensions
	{
		/// <summary>
		/// Enum.GetName returns null for a value the enum does not define, so only such values fall
		/// back to defaultSuffix; all other values give heading- plus the lowercased member name.
		/// </summary>
		public static string HeadingEnumToClassName<TModel>(this HtmlHelper<TModel> htmlHelper, HeadingStyleEnum headingEnum, string defaultSuffix)
		{
			string classSuffix = defaultSuffix;
			var className = Enum.GetName(typeof(HeadingStyleEnum), headingEnum);
			if (className != null)
			{
				classSuffix = className.ToLower();
			}
			return "heading-" + classSuffix;
		}


		/// <summary>
		/// Listed icon types, or any type when isBoxed is true, get the -boxed suffix: play becomes
		/// dr-icon-play-boxed, while an unlisted type such as email becomes dr-icon-email.
		/// </summary>
		public static string IconTypeToClassName<TModel>(this HtmlHelper<TModel> htmlHelper, string iconType, bool isBoxed = false)
		{
			var iconClassName = iconType;
			var hasBox = new List<string>
				{
					"play",
					"link",
					"twitter",
					"facebook",
					"play-medium",
					"link-medium",
					"twitter-medium",
					"facebook-medium",
					"play-large",
					"link-large",
					"twitter-large",
					"facebook-large",
				};

			if (hasBox.Contains(iconType) || isBoxed)
			{
				iconClassName = iconClassName + "-boxed";

			}
			// An empty type that is not boxed returns an empty string, so no class is emitted.
			return iconClassName != "" ? "dr-icon-" + iconClassName : iconClassName;
		}

		public static string ClassNameByUrl<TModel>(this HtmlHelper<TModel> htmlHelper, string url, string defaultIconType, bool isBoxed = false)
		{
			var iconType = IconTypeByUrl(htmlHelper, url, "");
			if (iconType == "")
			{
				iconType = defaultIconType;
			}
			return IconTypeToClassName(htmlHelper, iconType, isBoxed);
		}
		public static string ClassNameByUrl<TModel>(this HtmlHelper<TModel> htmlHelper, string url)
		{
			return ClassNameByUrl(htmlHelper, url, "", false);
		}

		public static string IconTypeByUrl<TModel>(this HtmlHelper<TModel> htmlHelper, string url, string defaultIconType)
		{
			var urlLower = url.ToLower();

			string iconType = string.IsNullOrEmpty(defaultIconType) ? "" : defaultIconType;

			if (urlLower.StartsWith("itpc://"))
			{
				iconType = "podcast";
			}
			// Podcast XML feeds (not failsafe)
			else if (urlLower.EndsWith(".xml") && urlLower.Contains("podcast"))
			{
				iconType = "feed";
			}
			else if (urlLower.Contains("/radio/live/") || urlLower.Contains("/radio/ondemand/"))
			{
				iconType = "audio";

			}
			else if (urlLower.Contains("/tv/se/"))
			{
				iconType = "play";
			}
			return iconType;

		}
		public static string IconTypeByUrl<TModel>(this HtmlHelper<TModel> htmlHelper, string url)
		{
			return IconTypeByUrl(htmlHelper, url, "");
		}

		public static string GetRatioClassName<TModel>(this HtmlHelper<TModel> htmlHelper, int width, int height)
		{
			if (width == 0 && height == 0)
			{
				return "ratio-16-9"; //Default ratio is 16:9
			}

			// Float division keeps the fraction; 1920x1080 gives about 1.78.
			var ratio = (width / (float)height);
			var ratioClassName = "";
			var ratios = new Dictionary<string, double>() { { "ratio-3-4", 0.75 }, { "ratio-1-1", 1 }, { "ratio-4-3", 4 / 3.0 }, { "ratio-16-9", 16 / 9.0 } };

			foreach (KeyValuePair<string, double> pair in ratios)
			{
				// A ratio within 5% of a known ratio matches, and the bands do not overlap; 4:3,
				// for example, covers about 1.27 to 1.40. A zero height gives infinity and a zero
				// width gives 0, and neither matches, so the result is an empty string.
				if (ratio < pair.Value * 1.05 && ratio > pair.Value * 0.95)
				{
                    ratioClassName = pair.Key;
                    break;
				}
			}

			return ratioClassName; //Return default value of empty string => no ratio specified
		}
	
		public static string GetArbitraryRatioClassName<TModel>(this HtmlHelper<TModel> htmlHelper, int width, int height)
		{
			return "ratio-" + width + "-" + height;
		}

		public static string GetArbitraryRatioCSS<TModel>(this HtmlHelper<TModel> htmlHelper, int width, int height)
		{
			var result = "";
			var ratioClassName = GetRatioClassName(htmlHelper, width, height);

			if (ratioClassName == "")
			{
				ratioClassName = GetArbitraryRatioClassName(htmlHelper, width, height);
				// Only ratios outside the known set get a rule: 200x100 gives class ratio-200-100
				// with padding-bottom 50%. The invariant culture keeps a dot as the decimal
				// separator whatever the server's culture.
				result = ".js .image-wrap." + ratioClassName + ":after {padding-bottom: " + ((float)height / width * 100).ToString(CultureInfo.InvariantCulture) + "%;}";
			}
			return result;
		}
	}
}
