// Replacement of WordPressPCL (not served here): reads posts and media of the WordPress REST API
// over HTTP, JSON by Newtonsoft.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WordPressPCL.Models;

namespace WordPressPCL.Models
{
    public class Title
    {
        [JsonProperty("rendered")]
        public string Rendered { get; set; }
    }

    public class Content
    {
        [JsonProperty("rendered")]
        public string Rendered { get; set; }
    }

    public class Post
    {
        [JsonProperty("id")] public int Id { get; set; }
        [JsonProperty("date")] public DateTime Date { get; set; }
        [JsonProperty("modified")] public DateTime Modified { get; set; }
        [JsonProperty("link")] public string Link { get; set; }
        [JsonProperty("title")] public Title Title { get; set; }
        [JsonProperty("content")] public Content Content { get; set; }
        [JsonProperty("featured_media")] public int FeaturedMedia { get; set; }
    }

    public class MediaItem
    {
        [JsonProperty("id")] public int Id { get; set; }
        [JsonProperty("source_url")] public string SourceUrl { get; set; }
    }
}

namespace WordPressPCL
{
    public class WordPressClient
    {
        public WordPressClient(string uri, string defaultPath = "wp/v2/")
        {
            var http = new Api(uri + defaultPath);
            Posts = new Posts(http);
            Media = new Media(http);
        }

        public Posts Posts { get; }
        public Media Media { get; }
    }

    class Api
    {
        static readonly HttpClient client = new HttpClient();
        readonly string root;

        public Api(string root) { this.root = root; }

        public async Task<T> Get<T>(string path)
        {
            var response = await client.GetAsync(root + path);
            response.EnsureSuccessStatusCode();
            return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
        }
    }

    public class Posts
    {
        readonly Api api;
        internal Posts(Api api) { this.api = api; }

        /// <summary>
        /// Embed and useAuth are ignored: this is one plain GET of posts with no query, so the list
        /// holds only what the server returns for that single request.
        /// </summary>
        public Task<IEnumerable<Post>> GetAll(bool embed = false, bool useAuth = false) => api.Get<IEnumerable<Post>>("posts");

        public Task<Post> GetByID(object id, bool embed = false, bool useAuth = false) => api.Get<Post>("posts/" + id);
    }

    public class Media
    {
        readonly Api api;
        internal Media(Api api) { this.api = api; }

        /// <summary>
        /// Embed and useAuth are ignored here too.
        /// </summary>
        public Task<MediaItem> GetByID(object id, bool embed = false, bool useAuth = false) => api.Get<MediaItem>("media/" + id);
    }
}
