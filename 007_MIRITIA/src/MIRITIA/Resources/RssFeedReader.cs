/*
 * Downloads an RSS or Atom feed from a URL with SyndicationFeed and keeps at most its first five
 * items in News, which callers read after Load. StripHTML is a separate text helper.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.ServiceModel;
using System.ServiceModel.Syndication;
using System.ServiceModel.Web;
using System.Xml;

namespace MIRITIA.Resources
{
    public class RssFeedReader
    {
        private string m_RssUrl;
        private XmlTextReader m_XmlReader;

        //Stories
        private SyndicationFeed m_RssFeed;
        List<System.ServiceModel.Syndication.SyndicationItem> m_News;

        public RssFeedReader()
        {
            m_RssUrl = "";
            m_XmlReader = null;
            m_RssFeed = null;
            m_News = new List<SyndicationItem>(); ;
        }

        // Method to strip HTML tags from a string
        public string StripHTML(string HTMLText)
        {
            // Removes every run from "<" to the next ">", e.g. "<b>Hi</b>" becomes "Hi"; entities
            // such as "&amp;" are left as they are.
            Regex reg = new Regex("<[^>]+>", RegexOptions.IgnoreCase);
            return reg.Replace(HTMLText, "");
        }

        /// <summary>
        /// Does nothing for an empty URL. Items are appended to News, which is never cleared, so
        /// each Load adds to earlier results. Any failure is swallowed, and News keeps whatever was
        /// added before it, possibly nothing.
        /// </summary>
        public void Load(string rssUrl)
        {
            if (rssUrl.Length > 0)
            {
                try
                {
                    m_RssUrl = rssUrl;
                    m_XmlReader = new XmlTextReader(rssUrl);
                    // DTDs are ignored, so a feed that declares one can still be parsed.
                    m_XmlReader.DtdProcessing = DtdProcessing.Ignore;

                    m_RssFeed = SyndicationFeed.Load(m_XmlReader);
                    int i = 0;
                    foreach (SyndicationItem item in m_RssFeed.Items)
                    {
                        try
                        {
                            m_News.Add(item);
                            i++;
                            // Stops after the fifth item, so each Load adds at most five entries.
                            if (i == 5)
                            {
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }

                    m_XmlReader.Close();
                }
                catch
                {
                }
            }
        }

        public List<SyndicationItem> News
        {
            get { return m_News; }
        }
    }
}
