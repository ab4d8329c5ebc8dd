/*
 * Newtonsoft converter for a value of type T that may arrive as JSON text nested inside a string:
 * reading accepts either that string or the plain object, and writing always emits the serialized
 * object as one string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace DorleMex.Moneo.Commun.Utils.Json
{
    /// <summary>
    /// Convertisseur JSON d'une propriété transportée sous forme de texte JSON imbriqué.
    /// </summary>
    /// <typeparam name="T">Type de l'objet sérialisé</typeparam>
    public class SerializeObjectConverter<T> : JsonConverter
    {
        #region Methodes

        public override bool CanConvert(Type objectType)
        {
            return typeof(T).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var token = JToken.Load(reader);

            if (token.Type == JTokenType.Null)
            {
                return null;
            }

            // A string token is parsed as its own JSON text with default settings, while an object
            // or array token is bound with the calling serializer, so both forms give the same T.
            return token.Type == JTokenType.String ? JsonConvert.DeserializeObject<T>((string)token) : token.ToObject<T>(serializer);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(JsonConvert.SerializeObject(value, Formatting.None));
        }

        #endregion Methodes
    }
}
