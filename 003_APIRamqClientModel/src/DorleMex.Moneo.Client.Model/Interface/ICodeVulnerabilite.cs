/*
 * COM-visible contract for a vulnerability code that is valid between a start date and an end
 * date, both held as strings.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("B4C6649C-237F-4E67-92B5-1B42FA362005")]
    public interface ICodeVulnerabilite
    {
        string Code { get; set; }

        string StrDateDebut { get; set; }

        string StrDateFin { get; set; }
    }
}
