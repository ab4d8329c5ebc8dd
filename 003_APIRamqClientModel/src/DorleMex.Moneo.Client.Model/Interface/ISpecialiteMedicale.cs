/*
 * COM-visible contract for a medical specialty: code, description, agreement number and
 * professional role, with the number and role kept as strings.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("D752DC3C-4E0F-4E74-B1B7-9B595A30E297")]
    public interface ISpecialiteMedicale
    {
        string Code { get; set; }

        string Description { get; set; }

        string StrNumeroEntente { get; set; }

        string StrRoleProfessionnel { get; set; }
    }
}
