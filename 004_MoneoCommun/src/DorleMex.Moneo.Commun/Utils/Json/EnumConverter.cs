using Newtonsoft.Json.Converters;

namespace DorleMex.Moneo.Commun.Utils.Json
{
    /// <summary>
    /// Convertisseur JSON des énumérations : le nom du membre est la valeur échangée.
    /// </summary>
    public class EnumConverter : StringEnumConverter
    {
    }
}
