/*
 * COM-visible contract for a consumed medication: the medication value and the type of identifier
 * it uses.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("A8B58BBD-942B-4DBC-9660-70655BF34D28")]
    public interface IMedicament
    {
        string TypeIdentifiantMedicamentConsomme { get; set; }

        string MedicamentConsomme { get; set; }
    }
}
