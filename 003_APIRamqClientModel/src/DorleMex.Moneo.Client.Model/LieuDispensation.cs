/*
 * Describes a place of service as plain strings plus a nested SecteurActivite object, exposed to
 * COM through ILieuDispensation. It has no logic: values are stored exactly as set, codes and
 * postal codes are not checked, and SecteurActivite stays null until it is assigned.
 */
using DorleMex.Moneo.Client.Model.Interface;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B3C0B25C-5F1B-4C8B-98F0-3EA356D5E353")]
    [ComVisible(true)]
    public class LieuDispensation : ILieuDispensation
    {
        public string Code { get; set; }
        public string CodePostal { get; set; }
        public string Description { get; set; }
        public string TypeLieu { get; set; }
        public string Categorie { get; set; }
        public string TypeEtablissement { get; set; }
        public SecteurActivite SecteurActivite { get; set; }
        public string Emplacement { get; set; }
        public string PrecisionLieu { get; set; }
        public string PrecisionSecteur { get; set; }
        public string TerritoireLE171 { get; set; }
        public string TerritoireSupraregional { get; set; }
    }
}
