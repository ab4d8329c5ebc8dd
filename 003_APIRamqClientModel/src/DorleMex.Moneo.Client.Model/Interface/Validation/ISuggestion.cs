using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model.Interface.Validation
{
    /// <summary>
    /// Répresente une suggestions suite à une réponse de validation
    /// </summary>
    [ComVisible(true)]
    [Guid("4BFD3CAA-E2BE-467D-9B29-7107228AA6F2")]
    public interface ISuggestion
    {        
        /// <summary>
        /// Type de la suggestion
        /// </summary>
        string TypeSuggestion { get; set; }

        ///<summary>
        ///Rôle du professionnel
        ///</summary>
        Nullable<int> Role { get; set; }
        /// <summary>
        /// String form of Role for COM clients, which cannot use Nullable&lt;int&gt;. In Suggestion
        /// both views share one value, so setting either changes the other.
        /// </summary>
        string StrRole { get; set;}

        /// <summary>
        /// Nouvelle date de fin de service
        /// </summary>
        Nullable<DateTime> NouvelleDateFinService { get; set; }
        /// <summary>
        /// String form of NouvelleDateFinService. In Suggestion, writing either property changes
        /// the other.
        /// </summary>
        string StrNouvelleDateFinService { get; set;}

        /// <summary>
        /// Heure de fin de service
        /// </summary>
        string NouvelleHeureFinService { get; set; }

        /// <summary>
        /// Les codes de facturations
        /// </summary>
        List<CodeFacturation> CodesFacturation { get; set; }

        /// <summary>
        /// Retourne le code de facturation à la position spécifié
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        CodeFacturation GetCodeFacturationByIndex(Int32 index);
        /// <summary>
        /// Paired with GetCodeFacturationByIndex so COM clients can loop without touching the
        /// generic list.
        /// </summary>
        int CodesFacturationCount { get; }

        /// <summary>
        /// Les éléments de contexte
        /// </summary>
        List<ElementContexte> ElementsContexte { get; set; }

        /// <summary>
        /// Retourne l'élément de contexte à la position spécifié
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        ElementContexte GetElementContexteByIndex(Int32 index);
        /// <summary>
        /// Paired with GetElementContexteByIndex so COM clients can enumerate the context elements.
        /// </summary>
        int ElementsContexteCount { get; }

        /// <summary>
        /// Supplément d'heure de début du service
        /// </summary>
        string SupplementHeureDebutService { get; set; }

        /// <summary>
        /// Supplément du service
        /// </summary>
        Nullable<DateTime> SupplementDateService { get; set; }
        /// <summary>
        /// String view of SupplementDateService for COM clients, which cannot use
        /// Nullable&lt;DateTime&gt;.
        /// </summary>
        string StrSupplementDateService { get; set;}

        /// <summary>
        /// Supplément de la date de fin du service
        /// </summary>
        Nullable<DateTime> SupplementDateFinService { get; set; }
        /// <summary>
        /// String view of SupplementDateFinService for COM clients.
        /// </summary>
        string StrSupplementDateFinService { get; set;}

        /// <summary>
        /// Supplément de l'heure de fin du service
        /// </summary>
        string SupplementHeureFinService { get; set; }

        /// <summary>
        /// Supplément des éléments du contexte
        /// </summary>
        List<ElementContexte> SupplementElementsContextes { get; set; }

        /// <summary>
        /// Indique si le professionnel est celui du dentist (copier référence prof)
        /// </summary>
        bool CopieReferenceProfessionnel { get; set; }

        /// <summary>
        /// Retourne le supplément à la position spécifié
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        ElementContexte GetSupplementElementContexte(Int32 index);
        /// <summary>
        /// Paired with GetSupplementElementContexte so COM clients can enumerate the supplements.
        /// </summary>
        int SupplementElementsContextesCount { get; }

        /// <summary>
        /// Indique si le code de facturation est forfaitaire
        /// </summary>
        bool EstForfait { get; set; }

        /// <summary>
        /// Patient
        /// </summary>
        Patient Patient { get; set; }
    }
}
