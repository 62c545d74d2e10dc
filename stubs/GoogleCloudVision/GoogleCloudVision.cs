// Stand-in for Google.Cloud.Vision.V1 (served by no registry) and for the parts of the Google/gRPC client surface
// 056 GoogleOCR calls with it: Gax's CallSettings/CallTiming/Expiration (CallTiming is gone from the served Gax 4),
// GoogleCredential.FromJson/CreateScoped, Grpc.Core.Channel and Grpc.Auth's ToChannelCredentials. Only members the
// callers use. ImageAnnotatorClient.DetectText does the text detection here, through the Tesseract stand-in
// (Debian's tesseract command, English data): entry 0 is the whole text with the box around all words, then one
// entry per word with its four corners (top-left, top-right, bottom-right, bottom-left), as the real service answers.
// The channel, credential, language hints and deadline are kept but not used: nothing is sent over the network.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Tesseract;

namespace Google.Api.Gax
{
    public sealed class Expiration
    {
        public TimeSpan? Timeout { get; private set; }
        public static Expiration FromTimeout(TimeSpan timeout) => new Expiration { Timeout = timeout };
    }
}

namespace Google.Api.Gax.Grpc
{
    public sealed class CallTiming
    {
        public Expiration Expiration { get; private set; }
        public static CallTiming FromExpiration(Expiration expiration) => new CallTiming { Expiration = expiration };
    }

    public sealed class CallSettings
    {
        public CallTiming Timing { get; private set; }
        public static CallSettings FromCallTiming(CallTiming timing) => new CallSettings { Timing = timing };
    }
}

namespace Google.Apis.Auth.OAuth2
{
    public class GoogleCredential
    {
        public JObject Json { get; private set; }
        public IReadOnlyList<string> Scopes { get; private set; } = new string[0];

        /// <summary>Reads a credential JSON (service account or user); throws on anything else, as the library does.</summary>
        public static GoogleCredential FromJson(string json)
        {
            var parsed = JObject.Parse(json);
            if (string.IsNullOrEmpty((string)parsed["type"]))
                throw new InvalidOperationException("Error creating credential from JSON. Unrecognized credential type.");
            return new GoogleCredential { Json = parsed };
        }

        public GoogleCredential CreateScoped(IEnumerable<string> scopes) => new GoogleCredential { Json = Json, Scopes = scopes.ToList() };
    }
}

namespace Grpc.Core
{
    public class ChannelCredentials
    {
        public object Credential { get; set; }
    }

    public class Channel
    {
        public string Target { get; private set; }
        public ChannelCredentials Credentials { get; private set; }
        public Channel(string target, ChannelCredentials credentials) { Target = target; Credentials = credentials; }
    }
}

namespace Grpc.Auth
{
    public static class GoogleGrpcCredentials
    {
        public static Grpc.Core.ChannelCredentials ToChannelCredentials(this Google.Apis.Auth.OAuth2.GoogleCredential credential) =>
            new Grpc.Core.ChannelCredentials { Credential = credential };
    }
}

namespace Google.Cloud.Vision.V1
{
    public sealed class Image
    {
        private byte[] content;
        private string uri;

        public static Image FromFile(string path) => new Image { content = File.ReadAllBytes(path) };
        public static Image FromBytes(byte[] bytes) => new Image { content = bytes };
        public static Image FromUri(string uri) => new Image { uri = uri };

        public static Image FromStream(Stream stream)
        {
            using (var ms = new MemoryStream()) { stream.CopyTo(ms); return FromBytes(ms.ToArray()); }
        }

        internal byte[] Content()
        {
            if (content != null) return content;
            using (var web = new WebClient()) return web.DownloadData(uri);
        }
    }

    public sealed class ImageContext
    {
        public IList<string> LanguageHints { get; } = new List<string>();
    }

    public sealed class Vertex
    {
        public int X { get; set; }
        public int Y { get; set; }
    }

    public sealed class BoundingPoly
    {
        public IList<Vertex> Vertices { get; } = new List<Vertex>();
    }

    public sealed class EntityAnnotation
    {
        public string Description { get; set; }
        public BoundingPoly BoundingPoly { get; set; }
    }

    public sealed class ImageAnnotatorClient
    {
        public static IReadOnlyList<string> DefaultScopes { get; } = new[] { "https://www.googleapis.com/auth/cloud-platform", "https://www.googleapis.com/auth/cloud-vision" };
        public static string DefaultEndpoint { get; } = "vision.googleapis.com:443";

        private Grpc.Core.Channel channel;

        public static ImageAnnotatorClient Create(Grpc.Core.Channel channel) => new ImageAnnotatorClient { channel = channel };

        /// <summary>TEXT_DETECTION: the whole text first, then the words; maxResults 0 means no limit.</summary>
        public IReadOnlyList<EntityAnnotation> DetectText(Image image, ImageContext context = null, int maxResults = 0, Google.Api.Gax.Grpc.CallSettings callSettings = null)
        {
            var words = new List<EntityAnnotation>();
            string text;
            using (var stream = new MemoryStream(image.Content()))
            using (var bitmap = new Bitmap(stream))
            using (var engine = new TesseractEngine(null, "eng", EngineMode.Default))
            using (var page = engine.Process(bitmap, PageSegMode.SparseText))
            using (var it = page.GetIterator())
            {
                it.Begin();
                do
                {
                    if (!string.IsNullOrWhiteSpace(it.GetText(PageIteratorLevel.Word)) && it.TryGetBoundingBox(PageIteratorLevel.Word, out var b))
                        words.Add(Annotation(it.GetText(PageIteratorLevel.Word), b.X1, b.Y1, b.X1 + b.Width, b.Y1 + b.Height));
                } while (it.Next(PageIteratorLevel.Word));
                text = page.GetText();
            }
            if (maxResults > 0) words = words.Take(maxResults).ToList();
            if (words.Count == 0) return words;
            var all = words.Select(w => w.BoundingPoly.Vertices).ToList();
            words.Insert(0, Annotation(text, all.Min(v => v[0].X), all.Min(v => v[0].Y), all.Max(v => v[2].X), all.Max(v => v[2].Y)));
            return words;
        }

        private static EntityAnnotation Annotation(string text, int left, int top, int right, int bottom)
        {
            var poly = new BoundingPoly();
            foreach (var p in new[] { (left, top), (right, top), (right, bottom), (left, bottom) })
                poly.Vertices.Add(new Vertex { X = p.Item1, Y = p.Item2 });
            return new EntityAnnotation { Description = text, BoundingPoly = poly };
        }
    }
}
