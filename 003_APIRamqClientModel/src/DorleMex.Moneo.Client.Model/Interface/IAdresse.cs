/*
 * COM-visible contract for a postal address: three free-text lines plus a postal code, all
 * read-write strings.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("77D1A252-E20A-470C-AB02-624E9DDBD540")]
    public interface IAdresse
    {
        string Ligne1 { get; set; }

        string Ligne2 { get; set; }

        string Ligne3 { get; set; }

        string CodePostal { get; set; }
    }
}
