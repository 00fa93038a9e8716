using System;
using System.IO;
using Newtonsoft.Json;
using ErrorEventArgs = Newtonsoft.Json.Serialization.ErrorEventArgs;

namespace SeltaVel.Core.JsonPlus
{
    /// <summary>
    /// Writes objects to JSON files and reads them back with the settings the caller asks for.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// True writes the formatting the caller asks for; false writes compact JSON.
        /// </summary>
        public static bool ReadableJson { get; set; }

        public static void Write(string path, object toSave, TypeNameHandling typeNameHandling, Formatting formatting,
            PreserveReferencesHandling preserveReferences, DefaultValueHandling defaultValues)
        {
            var settings = new JsonSerializerSettings
            {
                TypeNameHandling = typeNameHandling,
                PreserveReferencesHandling = preserveReferences,
                DefaultValueHandling = defaultValues
            };
            var json = JsonConvert.SerializeObject(toSave, ReadableJson ? formatting : Formatting.None, settings);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllText(path, json);
        }

        /// <summary>
        /// Throws on JSON it cannot read, unless handlerOrNull marks the error handled.
        /// </summary>
        public static T Convert<T>(string path, TypeNameHandling typeNameHandling,
            PreserveReferencesHandling preserveReferences, EventHandler<ErrorEventArgs> handlerOrNull)
        {
            var settings = new JsonSerializerSettings
            {
                TypeNameHandling = typeNameHandling,
                PreserveReferencesHandling = preserveReferences,
                Error = handlerOrNull
            };
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path), settings);
        }
    }
}
