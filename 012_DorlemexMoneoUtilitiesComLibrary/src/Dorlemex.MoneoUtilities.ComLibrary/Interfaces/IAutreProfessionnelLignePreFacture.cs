/*
 * Exposes to COM the same other-professional data for a pre-invoice line. It differs from
 * IAutreProfessionnelLigneFacture only in naming the type member TypeReference instead of Type.
 */
using System;
using System.Runtime.InteropServices;
using Dorlemex.MoneoUtilities.ComLibrary.Implementations;
using System.Xml.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Interfaces {
    [Guid("5E8352A5-8E59-4F68-A0BB-0BAC5A3AB578")]
    [ComVisible(true)]
    public interface IAutreProfessionnelLignePreFacture {
        string DateDemande { get; set; }
        string HeureDemande { get; set; }
        string Licence { get; set; }
        string Nom { get; set; }
        string Prenom { get; set; }
        string Territoire { get; set; }
        string TypeReference { get; set; }
        string TypeProfession { get; set; }
    }
}
