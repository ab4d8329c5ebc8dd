/*
 * COM-visible contract for a named particularity valid between a start date and an end date, both
 * held as strings.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("702AB97A-83DF-420B-8BEE-CDA2A7679760")]
    public interface IParticularite
    {
        string Nom { get; set; }

        string StrDateDebut { get; set; }

        string StrDateFin { get; set; }
    }
}
