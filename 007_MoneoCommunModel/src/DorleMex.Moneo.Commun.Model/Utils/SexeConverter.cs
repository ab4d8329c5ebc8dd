/*
 * Serializes a Sexe object as the bare name of its Code, such as "feminin", and reads that name
 * back into a new Sexe.
 */
using System;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Model.Validation;

namespace DorleMex.Moneo.Commun.Model.Utils
{
    public class SexeConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var sexe = (Sexe) value;
            writer.WriteValue(sexe.Code.ToString());
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var sexe = new Sexe
            {
                Code = (SexeEnumeration)Enum.Parse(typeof(SexeEnumeration), (string) reader.Value)
            };
            return sexe;
        }

        public override bool CanConvert(Type objectType)
        {
            // Matches only System.Enum itself, not Sexe, so the converter takes effect when a
            // JsonConverter attribute names it, since Newtonsoft skips CanConvert in that case.
            return objectType == typeof(Enum);
        }
    }
}
