/*
 * COM-visible contract for a patient's representative: Nam, last and first names and a title.
 */
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("6449C37E-D98B-4292-93E6-4410D33117A8")]
    public interface IRepresentant
    {
        string Nam { get; set; }

        string Nom { get; set; }

        string Prenom { get; set; }

        string Titre { get; set; }
    }
}
