/*
 * A news feed entry with an ID, a title, a publication date, a link and comments text.
 */
using System;

namespace PrivoMex.Model
{
    public class NewsFeedItemModel
    {
        public int ID { get; set; }

        public string Title { get; set; }

        public DateTime PublicationDate { get; set; }

        public string Link { get; set; }

        public string Comments { get; set; }
    }
}
