/*
 * Turns a reference delta into a typed reference object. The delta's code picks which class its
 * JSON payload is deserialized into. The delta's version and operation are then copied onto that
 * object, so its Statement method can later pick insert, update or delete SQL.
 */
using Newtonsoft.Json;
using MoReference = DorleMex.Moneo.Client.DataSource.Model.Reference;

namespace DorleMex.Moneo.Client.DataSource.Factory
{
    public static class ReferenceFactory
    {
        public static MoReference.Reference Creer(Dorlemex.Commun.DataSource.Model.ReferenceDelta delta)
        {
            MoReference.Reference reference = null;
            // The code is upper-cased first, so "diag", "Diag" and "DIAG" all match the same case.
            switch (delta.ReferenceCode.ToUpper())
            {
                case "DIAG":
                    reference = JsonConvert.DeserializeObject<MoReference.Diagnostic>(delta.Data.Data);
                    break;
                case "PRACTITIONER":
                    reference = JsonConvert.DeserializeObject<MoReference.Referant>(delta.Data.Data);
                    break;
                case "RAMQERRORMESSAGE":
                    reference = JsonConvert.DeserializeObject<MoReference.RamqErrorMessage>(delta.Data.Data);
                    break;
                default:
                    return null;
            }

            reference.Version = delta.Version;
            reference.Operation = delta.Operation;

            return reference;
        }
    }
}
