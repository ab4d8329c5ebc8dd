/*
 * COM-visible contract for a completed-batch event: name, source, agency, operation, recipient and
 * external ids and status as strings, plus a MoneoErreur from the shared error namespace.
 */
using System;
using DorleMex.Moneo.Commun.Erreur;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface
{
    [ComVisible(true)]
    [Guid("416D52D5-2F49-4F4E-9506-C794CDA3B854")]
    public interface IEvenementLotComplete
    {
        string Nom { get; set; }

        string Source { get; set; }

        string IdAgence { get; set; }

        string Operation { get; set; }

        string IdDestinataireFirst { get; set; }

        string IdExterne { get; set; }

        string Statut { get; set; }

        MoneoErreur Erreur { get; set; }
    }
}
