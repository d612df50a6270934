// Replacement for the maker's SData serializer (Sage.Framework.SData): JSON text is handed on to Newtonsoft.Json.
using System;
using Newtonsoft.Json;

namespace Sage.Framework.SData
{
    public enum MediaType
    {
        Json
    }

    public static class MediaSerializer
    {
        public static T Deserialize<T>(string content, MediaType mediaType)
        {
            if (mediaType != MediaType.Json)
            {
                throw new NotSupportedException(mediaType.ToString());
            }
            return JsonConvert.DeserializeObject<T>(content);
        }
    }
}
