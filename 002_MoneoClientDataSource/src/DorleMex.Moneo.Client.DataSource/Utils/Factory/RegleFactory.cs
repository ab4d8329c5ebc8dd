/*
 * Turns a serialized rule string into a Regle through the shared deserializer, or returns null for
 * a null string.
 */
using DorleMex.Moneo.Commun.Model.Validation.Regles;

namespace DorleMex.Moneo.Client.DataSource.Utils.Factory
{
    public static class RegleFactory
    {
        public static Regle Creer(string strRegle)
        {
            return strRegle != null ? Commun.Utils.ParseUtils.ToDeserializeObject<Regle>(strRegle) : null;
        }
    }
}
