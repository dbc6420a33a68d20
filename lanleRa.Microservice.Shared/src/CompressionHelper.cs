/*
 * Turns text and JSON record streams into Base64-encoded gzip strings and back. The three
 * CompressJsonArray overloads write one compact JSON array straight into a GZipStream over a
 * MemoryStream, one record at a time, so the uncompressed JSON is never built as one string.
 * Compress does the same for a plain string. Decompress returns the text inside any of these
 * strings, and DeserializeData reads an array written by CompressJsonArray back as a lazy sequence
 * of JObjects. The dictionary overloads share one converter so that System.Text.Json values inside
 * a record are written as their own JSON.
 */
using System.Collections;
using System.IO.Compression;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using JsonSerializer = Newtonsoft.Json.JsonSerializer;

namespace lanleRa.Microservice.Shared;

public static class CompressionHelper
{
    /// <summary>Writes <see cref="JsonElement"/>, <see cref="JsonDocument"/>, and
    /// <see cref="JsonNode"/> as raw JSON through Newtonsoft.</summary>
    private sealed class SystemTextJsonRawConverter : JsonConverter
    {
        /// <summary>
        /// With CanRead false, Newtonsoft does not call ReadJson, so this converter is only used
        /// when writing.
        /// </summary>
        public override bool CanRead => false;

        /// <summary>
        /// JsonElement and JsonDocument match only by exact type, while any JsonNode subclass
        /// (object, array or value node) is accepted through IsAssignableFrom.
        /// </summary>
        public override bool CanConvert(Type objectType) =>
            objectType == typeof(JsonElement)
            || objectType == typeof(JsonDocument)
            || typeof(JsonNode).IsAssignableFrom(objectType);

        /// <summary>
        /// Copies each value's existing JSON text into the output unchanged through WriteRawValue;
        /// for example, a JsonElement holding {"x":1} inside a dictionary appears in the record as
        /// that same {"x":1}.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value is JsonElement element)    { writer.WriteRawValue(element.GetRawText());                return; }
            if (value is JsonDocument doc)       { writer.WriteRawValue(doc.RootElement.GetRawText());        return; }
            if (value is JsonNode node)          { writer.WriteRawValue(node.ToJsonString());                  return; }
            // Any other value that reaches this converter is written as a JSON null.
            writer.WriteNull();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            => throw new NotSupportedException();
    }

    /// <summary>
    /// One shared instance serves every serializer, since the converter keeps no state between
    /// calls.
    /// </summary>
    static readonly SystemTextJsonRawConverter RawConverter = new();

    /// <summary>
    /// Builds a serializer with default settings plus the raw converter; each dictionary overload
    /// calls this once per compression and reuses the serializer for every record.
    /// </summary>
    static JsonSerializer CreateSerializer()
    {
        var s = new JsonSerializer();
        s.Converters.Add(RawConverter);
        return s;
    }

    /// <summary>
    /// Fully asynchronous version: streams records from the `IAsyncEnumerable` to a GZipStream.
    /// </summary>
    public static async Task<string> CompressJsonArray(
        IAsyncEnumerable<Dictionary<string, object>> data)
    {
        // The MemoryStream outlives the inner block because disposing the gzip stream is what
        // writes its final block and footer; ToArray still returns the bytes after the gzip stream
        // has closed the MemoryStream.
        await using var memoryStream = new MemoryStream();
        await using (var gzipStream = new GZipStream(memoryStream, CompressionLevel.Optimal))
        await using (var streamWriter = new StreamWriter(gzipStream, new UTF8Encoding(encoderShouldEmitUTF8Identifier: false)))
        using (var jsonWriter = new JsonTextWriter(streamWriter) { Formatting = Formatting.None })
        {
            var serializer = CreateSerializer();

            // The brackets are written by hand so that records can be serialized one by one as the
            // source yields them; an empty source still produces a compressed [].
            jsonWriter.WriteStartArray();
            await foreach (var obj in data)
            {
                serializer.Serialize(jsonWriter, obj);
            }
            jsonWriter.WriteEndArray();
            // Pushes buffered JSON text into the gzip stream before the writers are disposed in
            // reverse order at the end of the block.
            await jsonWriter.FlushAsync();
        }
        // Base64 turns the binary gzip output into a string.
        return Convert.ToBase64String(memoryStream.ToArray());
    }
    /// <summary>
    /// Convenience overload for a synchronous `IEnumerable` source.
    /// </summary>
    public static string CompressJsonArray(
        IEnumerable<Dictionary<string, object>> data)
    {
        // Same layout as the async dictionary overload, but the source is enumerated synchronously
        // and the writer is flushed with Flush.
        using var memoryStream = new MemoryStream();
        using (var gzipStream = new GZipStream(memoryStream, CompressionLevel.Optimal))
        using (var streamWriter = new StreamWriter(gzipStream, Encoding.UTF8))
        using (var jsonWriter = new JsonTextWriter(streamWriter) { Formatting = Formatting.None })
        {
            var serializer = CreateSerializer();

            jsonWriter.WriteStartArray();
            foreach (var obj in data)
            {
                serializer.Serialize(jsonWriter, obj);
            }
            jsonWriter.WriteEndArray();
            jsonWriter.Flush();
        }
        return Convert.ToBase64String(memoryStream.ToArray());
    }

    /// <summary>
    /// Each JObject writes its own token tree with WriteTo, so this overload needs no serializer or
    /// raw converter.
    /// </summary>
    public static async Task<string> CompressJsonArray(
        IAsyncEnumerable<JObject> records)
    {
        await using var memoryStream = new MemoryStream();
        await using (var gzipStream = new GZipStream(memoryStream, CompressionLevel.Optimal))
        await using (var streamWriter = new StreamWriter(gzipStream, new UTF8Encoding(encoderShouldEmitUTF8Identifier: false)))
        using (var jsonWriter = new JsonTextWriter(streamWriter) { Formatting = Formatting.None })
        {
            jsonWriter.WriteStartArray();
            await foreach (var record in records)
            {
                record.WriteTo(jsonWriter);
            }
            jsonWriter.WriteEndArray();
            await jsonWriter.FlushAsync();
        }
        return Convert.ToBase64String(memoryStream.ToArray());
    }

    public static string Compress(string data)
    {
        // Null and empty input both return an empty string without producing any gzip data.
        if (string.IsNullOrEmpty(data))
            return string.Empty;

        using var outputStream = new MemoryStream();
        using (var gZipStream = new GZipStream(outputStream, CompressionMode.Compress))
        using (var writer = new StreamWriter(gZipStream, new UTF8Encoding(encoderShouldEmitUTF8Identifier: false)))
        {
            writer.Write(data);
            // Moves the writer's buffered characters into the gzip stream; the end of the block
            // then disposes the gzip stream, which completes the gzip data before ToArray reads
            // it.
            writer.Flush();
        }
        return Convert.ToBase64String(outputStream.ToArray());
    }

    /// <summary>
    /// Reverses Compress: it decodes the Base64, decompresses the gzip data and reads the bytes as
    /// UTF-8 text. For a CompressJsonArray result it returns the raw JSON array text. Input that is
    /// not valid Base64 makes Convert.FromBase64String throw a FormatException.
    /// </summary>
    public static string Decompress(string compressedString)
    {
        using (var inputStream = new MemoryStream(Convert.FromBase64String(compressedString)))
        using (var gZipStream = new GZipStream(inputStream, CompressionMode.Decompress))
        using (var reader = new StreamReader(gZipStream, System.Text.Encoding.UTF8))
        {
            return reader.ReadToEnd();
        }
    }

    /// <summary>
    /// This is an iterator, so nothing is decoded until enumeration starts, and the streams stay
    /// open until enumeration ends or the enumerator is disposed. Input whose first token is not a
    /// JSON array start yields nothing.
    /// </summary>
    public static IEnumerable<JObject> DeserializeData(string compressedString)
    {
        using (var inputStream = new MemoryStream(Convert.FromBase64String(compressedString)))
        using (var gZipStream = new GZipStream(inputStream, CompressionMode.Decompress))
        using (var reader = new StreamReader(gZipStream))
        using (var jsonReader = new JsonTextReader(reader))
        {
            // Advance to the start of the array
            if (!jsonReader.Read() || jsonReader.TokenType != JsonToken.StartArray)
                yield break;

            // Steps onto the first element; for an empty array the reader lands on EndArray and
            // the loop never runs.
            if (!jsonReader.Read())
                yield break;

            // A plain serializer is enough here because each element is loaded as a JObject.
            var serializer = new JsonSerializer();

            // Now iterate: each Deserialize call reads exactly one token/value
            while (jsonReader.TokenType != JsonToken.EndArray)
            {
                // Loads one whole object and leaves the reader on its closing EndObject token; the
                // Read below then moves to the next element or to EndArray. For [{"a":1},{"b":2}]
                // this yields two JObjects.
                JObject obj = serializer.Deserialize<JObject>(jsonReader);
                yield return obj;
                // Move past the end of the object just read
                if (jsonReader.TokenType == JsonToken.EndObject)
                    jsonReader.Read();
            }
        }
    }
}
