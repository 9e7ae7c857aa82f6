/*
 * Reuses RssFeedReader unchanged and adds two URL prefixes; callers append an account name to them
 * to form the feed and profile addresses.
 */
namespace MIRITIA.Resources
{
    public class TwitterFeedReader : MIRITIA.Resources.RssFeedReader
    {
        public const string TWITTER_RSS_LINK = "https://api.twitter.com/1.1/statuses/user_timeline.rss?screen_name=";
        public const string TWITTER_PROFILE_LINK = "https://twitter.com/";
       

        public TwitterFeedReader() : base()
        {
        }

    }
}
