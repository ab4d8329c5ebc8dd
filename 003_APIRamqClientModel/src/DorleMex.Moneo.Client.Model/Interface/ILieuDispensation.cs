/*
 * COM-visible contract for a place of dispensation. It holds code, postal code, description, type,
 * category, establishment type, activity sector, location and precision fields, and two territory
 * strings, all read-write.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("15F99D4B-7428-437A-A777-6B69EBFE167D")]
    public interface ILieuDispensation
    {
        string Code { get; set; }

        string CodePostal { get; set; }

        string Description { get; set; }

        string TypeLieu { get; set; }

        string Categorie { get; set; }

        string TypeEtablissement { get; set; }

        /// <summary>
        /// The sector is an object with its own code and description, not a string.
        /// </summary>
        SecteurActivite SecteurActivite { get; set; }

        string Emplacement { get; set; }

        string PrecisionLieu { get; set; }

        string PrecisionSecteur { get; set; }

        string TerritoireLE171 { get; set; }

        string TerritoireSupraregional { get; set; }
    }
}
