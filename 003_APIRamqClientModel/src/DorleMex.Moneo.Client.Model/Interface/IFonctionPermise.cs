/*
 * COM-visible contract for an allowed function: an integer id, the function name, an agency id and
 * a rule type.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("78B4D16C-E08E-47F2-89BD-07DA384F74E9")]
    public interface IFonctionPermise
    {
        int Id { get; set; }

        string Fonction { get; set; }

        string IdAgence { get; set; }

        string TypeRegle { get; set; }
    }
}
