/*
 * Holds a reference code, a subset, an optional version and an ordering number, with no logic.
 */
namespace DorleMex.Moneo.Client.DataSource.Model.Reference
{
    public class ReferenceSource
    {
        public string Code { get; set; }
        public string Subset { get; set; }
        public int? Version { get; set; }
        public int Ordre { get; set; }
    }
}
