/*
 * Holds the data-contract types for invoice history, places, invoice lines, lots, medications,
 * error messages and password renewal, each exposed to COM through a fixed Guid and
 * ClassInterfaceType.None, with members serialized under their DataMember names rather than their
 * C# names. Several types keep a private List that only an Add method fills and expose it as an
 * array property; that array is a fresh copy on each read and is null while the list is empty, so
 * a serializer sees null instead of an empty array. Some amounts and counters also have a Str twin
 * that formats and parses text, so COM callers can pass values as strings. An unparsable string
 * resets the value to null rather than keeping the old one.
 */
using Dorlemex.MoneoUtilities.ComLibrary.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Dorlemex.MoneoUtilities.ComLibrary.Implementations
{
    #region Class
    #region WebServiceStructures
    #region HistoriqueFactures

    /// <summary>
    /// Invoice history for one agency and one professional. The entries are not set directly:
    /// callers build them up through AddHistoriqueFacture, and Historique reads them back as an
    /// array.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("436FE905-3C25-454E-BF23-03EC7FB5609C")]
    [ComVisible(true)]
    [DataContract(Name = "HistoriqueFactures")]
    public class HistoriqueFactures : IHistoriqueFactures
    {

        #region Properties
        /// <summary>
        /// Id Agence
        /// </summary>
        [DataMember(Name = "idAgence", IsRequired = true)]
        public string IdAgence { get; set; }

        /// <summary>
        /// ProfessionnelLot
        /// </summary>
        [DataMember(Name = "professionnel", IsRequired = true)]
        public ProfessionnelLot Professionnel { get; set; }

        /// <summary>
        /// Liste des historiques
        /// </summary>
        [DataMember(Name = "historiqueFactures", IsRequired = true)]
        public HistoriqueFacture[] Historique
        {
            // Returns a new array on each call, so editing the returned array does not change
            // _historique. Example: after two AddHistoriqueFacture calls it returns a 2-element
            // array in insertion order.
            get
            {
                // An empty list yields null, not a zero-length array, so callers must null-check
                // before looping.
                if (_historique.Count > 0)
                    return _historique.ToArray();
                else
                    return null;
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Initialized inline, so AddHistoriqueFacture never meets a null list, even on a freshly
        /// constructed instance.
        /// </summary>
        private List<HistoriqueFacture> _historique = new List<HistoriqueFacture>();
        #endregion

        #region Methods
        /// <summary>
        /// Appends in call order with no duplicate or null check, so a null item ends up as a null
        /// slot in Historique.
        /// </summary>
        public void AddHistoriqueFacture(HistoriqueFacture item)
        {
            _historique.Add(item);
        }
        #endregion

    }
    #endregion

    #region IdentificationPatient

    /// <summary>
    /// Wraps a single PatientEdition, which is serialized under the name "patient" rather than the
    /// property name.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7E7E6203-C45F-4768-9B9F-3978DB53FBEF")]
    [ComVisible(true)]
    [DataContract(Name = "IdentificationPatient")]
    public class IdentificationPatient : IIdentificationPatient
    {
        #region Properties

        /// <summary>
        /// PatientEdition
        /// </summary>
        [DataMember(Name = "patient", IsRequired = false)]
        public PatientEdition PatientEdition { get; set; }
        #endregion
    }
    #endregion

    #region LieuDispensation

    /// <summary>
    /// A place with id, description and type, all optional. The type is sent as "type", unlike
    /// LieuDispensationAjout, which sends "typeLieu".
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("ED9B6759-CF54-4B71-B980-2E0C6C797AD6")]
    [ComVisible(true)]
    [DataContract(Name = "LieuDispensation")]
    public class LieuDispensation : ILieuDispensation
    {
        #region Properties

        /// <summary>
        /// Id du lieu
        /// </summary>
        [DataMember(Name = "id", IsRequired = false)]
        public string Id { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }

        /// <summary>
        /// Type de Lie
        /// </summary>
        [DataMember(Name = "type", IsRequired = false)]
        public string Type { get; set; }

        #endregion
    }
    #endregion

    #region LieuDispensationAjout

    /// <summary>
    /// Same fields as LieuDispensation, but Id is required and the type goes out as "typeLieu".
    /// LigneFactureClient uses this variant for its LieuReference, whereas LigneFacture uses
    /// LieuDispensation.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D5DD1094-CA33-4896-9D44-C5FAFFA1F3DC")]
    [ComVisible(true)]
    [DataContract(Name = "LieuDispensationAjout")]
    public class LieuDispensationAjout : ILieuDispensationAjout
    {
        #region Properties

        /// <summary>
        /// Id du lieu
        /// </summary>
        [DataMember(Name = "id", IsRequired = true)]
        public string Id { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [DataMember(Name = "description", IsRequired = false)]
        public string Description { get; set; }

        /// <summary>
        /// Type de Lie
        /// </summary>
        [DataMember(Name = "typeLieu", IsRequired = false)]
        public string TypeLieu { get; set; }

        #endregion
    }
    #endregion

    #region LigneFacture

    /// <summary>
    /// Full invoice line carrying reference, place and admissibility data. Its context and
    /// measurable elements are plain settable arrays, unlike LigneFactureClient, which fills lists
    /// through Add methods. Amounts are decimal? and each has a string twin for COM callers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2B9C97C1-7DC6-4B96-9271-619C0B7499D0")]
    [ComVisible(true)]
    [DataContract(Name = "LigneFacture")]
    public class LigneFacture : ILigneFacture
    {
        #region Properties

       
        /// <summary>
        /// Id de la ligne de facture
        /// </summary>
        [DataMember(Name = "id", IsRequired = false)]
        public int Id { get; set; }
    

        /// <summary>
        /// Numero  de couple RL
        /// </summary>
        [DataMember(Name = "numero", IsRequired = true)]
        public int Numero { get; set; }

        /// <summary>
        /// Code de facturation
        /// </summary>
        [DataMember(Name = "codeFacturation", IsRequired = true)]
        public CodeFacturation CodeFacturation { get; set; }

        /// <summary>
        /// Date du service
        /// </summary>
        [DataMember(Name = "dateService", IsRequired = true)]
        public string DateService { get; set; }

        /// <summary>
        /// Role du patient
        /// </summary>
        [DataMember(Name = "role", IsRequired = true)]
        public int Role { get; set; }


        /// <summary>
        /// Liste d'elements contextes
        /// </summary>
        [DataMember(Name = "elementsContexte", IsRequired = false)]
        public ElementContexte[] ElementsContexte { get; set; }

        /// <summary>
        /// Liste d'elements mesurables
        /// </summary>
        [DataMember(Name = "elementsMesurable", IsRequired = false)]
        public ElementMesurable[] ElementsMesurable { get; set; }

        /// <summary>
        /// Code de la référence
        /// </summary>
        [DataMember(Name = "codeReference", IsRequired = false)]
        public string CodeReference { get; set; }

        /// <summary>
        /// Date de fin du service
        /// </summary>
        [DataMember(Name = "dateFinService", IsRequired = false)]
        public string DateFinService { get; set; }

        /// <summary>
        /// Heure de debut du service
        /// </summary>
        [DataMember(Name = "heureDebutService", IsRequired = false)]
        public string HeureDebutService { get; set; }

        /// <summary>
        /// Heure de fin du service
        /// </summary>
        [DataMember(Name = "heureFinService", IsRequired = false)]
        public string HeureFinService { get; set; }

        /// <summary>
        /// Type de professionnel de la reference
        /// </summary>
        [DataMember(Name = "typeReferenceProfessionnel", IsRequired = true)]
        public string TypeReferenceProfessionnel { get; set; }

        /// <summary>
        /// Licence du professionnel de la reference
        /// </summary>
        [DataMember(Name = "licenceReferenceProfessionnel", IsRequired = false)]
        public string LicenceReferenceProfessionnel { get; set; }

        /// <summary>
        /// Nom du professionnel de la reference
        /// </summary>
        [DataMember(Name = "nomReferenceProfessionnel", IsRequired = false)]
        public string NomReferenceProfessionnel { get; set; }


        /// <summary>
        /// Prenom du professionnel de la reference
        /// </summary>
        [DataMember(Name = "prenomReferenceProfessionnel", IsRequired = false)]
        public string PrenomReferenceProfessionnel { get; set; }


        /// <summary>
        /// Territoire du professionnel de la reference
        /// </summary>
        [DataMember(Name = "territoireReferenceProfessionnel", IsRequired = false)]
        public string TerritoireReferenceProfessionnel { get; set; }

        /// <summary>
        /// Type de profession du professionnel de la reference
        /// </summary>
        [DataMember(Name = "typeProfessionReferenceProfessionnel", IsRequired = false)]
        public string TypeProfessionReferenceProfessionnel { get; set; }

        /// <summary>
        /// Information du lieu de la refenrece
        /// </summary>
        [DataMember(Name = "lieuReference", IsRequired = false)]
        public LieuDispensation LieuReference { get; set; }


        /// <summary>
        /// Type du lieu
        /// </summary>
        [DataMember(Name = "typeLieuReference", IsRequired = false)]
        public string TypeLieuReference { get; set; }


        /// <summary>
        /// Code OMIM
        /// </summary>
        [DataMember(Name = "codeOmim", IsRequired = false)]
        public string CodeOmim { get; set; }


        /// <summary>
        /// Date du la demande de la refenrece
        /// </summary>
        [DataMember(Name = "dateDemandeReference", IsRequired = false)]
        public string DateDemandeReference { get; set; }

        /// <summary>
        /// Heure du la demande de la refenrece
        /// </summary>
        [DataMember(Name = "heureDemandeReference", IsRequired = false)]
        public string HeureDemandeReference { get; set; }


        /// <summary>
        /// Secteur du lie de la refenrece
        /// </summary>
        [DataMember(Name = "secteurActiviteLieuReference", IsRequired = false)]
        public SecteurActivite SecteurActiviteLieuReference { get; set; }


        /// <summary>
        /// Emplacement du lieu de la refenrece
        /// </summary>
        [DataMember(Name = "emplacementLieuReference", IsRequired = false)]
        public string EmplacementLieuReference { get; set; }

        /// <summary>
        /// Code Postale du lieu de la refenrece
        /// </summary>
        [DataMember(Name = "codePostalLieuReference", IsRequired = false)]
        public string CodePostalLieuReference { get; set; }


        /// <summary>
        /// Territoire LE171 du lieu de la refenrece
        /// </summary>
        [DataMember(Name = "territoireLE171LieuReference", IsRequired = false)]
        public string TerritoireLE171LieuReference { get; set; }


        /// <summary>
        /// Territoire Supraregional du lieu de la refenrece
        /// </summary>
        [DataMember(Name = "territoireSupraregionalLieuReference", IsRequired = false)]
        public string TerritoireSupraregionalLieuReference { get; set; }


        /// <summary>
        /// Precision du lieu de la refenrece
        /// </summary>
        [DataMember(Name = "precisionLieuReference", IsRequired = false)]
        public string PrecisionLieuReference { get; set; }


        /// <summary>
        /// Precision secteur du lieu de la refenrece
        /// </summary>
        [DataMember(Name = "precisionSecteurLieuReference", IsRequired = false)]
        public string PrecisionSecteurLieuReference { get; set; }

        /// <summary>
        /// Montant percu
        /// </summary>
        [DataMember(Name = "montantPercu", IsRequired = false)]
        public int MontantPercu { get; set; }


        /// <summary>
        /// Statut du recevabilite
        /// </summary>
        [DataMember(Name = "statutRecevabilite", IsRequired = false)]
        public StatutRecevabiliteLigneFacture StatutRecevabilite { get; set; }

        /// <summary>
        /// Montant Preliminaire
        /// </summary>
        public string StrMontantPreliminaire
        {
            // Formats with the invariant culture, so 12.5m becomes "12.5" whatever the machine
            // culture is. A null amount becomes an empty string.
            get
            {
                if (MontantPreliminaire.HasValue)
                    return MontantPreliminaire.Value.ToString(CultureInfo.InvariantCulture);
                else
                    return string.Empty;
            }
            // Parses text back into MontantPreliminaire, so setting the string also changes the
            // serialized decimal.
            set
            {
                decimal d;
                // NumberStyles.Number accepts surrounding whitespace, a leading sign, a '.'
                // decimal point and ',' as a group separator. Under the invariant culture, "
                // -1,234.50 " gives -1234.50, and "12,50" gives 1250, not 12.5.
                if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                {
                    MontantPreliminaire = d;
                }
                else
                {
                    // Any text that fails to parse, including null and "", clears the amount
                    // instead of leaving the previous value in place.
                    MontantPreliminaire = null;
                }
            }
        }

        /// <summary>
        /// Montant paye
        /// </summary>
        public string StrMontantPaye
        {
            // Same formatting as StrMontantPreliminaire, applied to MontantPaye. Example: 3.75m
            // gives "3.75", and null gives "".
            get
            {
                if (MontantPaye.HasValue)
                    return MontantPaye.Value.ToString(CultureInfo.InvariantCulture);
                else
                    return string.Empty;
            }
            // Writing this string rewrites MontantPaye, which is the member that actually gets
            // serialized as "montantPaye".
            set
            {
                decimal d;
                // Uses the same invariant-culture rules as the preliminary amount: "3.75" parses,
                // while "3.75 $" fails because a currency symbol is not allowed under
                // NumberStyles.Number.
                if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                {
                    MontantPaye = d;
                }
                else
                {
                    // A failed parse leaves MontantPaye null, which the getter then shows as an
                    // empty string.
                    MontantPaye = null;
                }
            }
        }




        /// <summary>
        /// Formule Calcul
        /// </summary>
        [DataMember(Name = "formuleCalcul", IsRequired = false)]
        public string FormuleCalcul { get; set; }


        /// <summary>
        /// Montant Preliminaire
        /// </summary>
        [DataMember(Name = "montantPreliminaire", IsRequired = false)]
        public decimal? MontantPreliminaire { get; set; }


        /// <summary>
        /// Montant paye
        /// </summary>
        [DataMember(Name = "montantPaye", IsRequired = false)]
        public decimal? MontantPaye { get; set; }



        #endregion
    }
    #endregion

    #region DetailRecevabiliteLigneFacture

    /// <summary>
    /// Admissibility result for one invoice line. The line number is sent as "numeroLigne" and the
    /// status is a free string, unlike the typed status on LigneFacture.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AACD12E5-C92C-4605-8BE6-DC6FC789E4BF")]
    [ComVisible(true)]
    [DataContract(Name = "DetailRecevabiliteLigneFacture")]
    public class DetailRecevabiliteLigneFacture : IDetailRecevabiliteLigneFacture
    {
        #region Properties

        /// <summary>
        /// Numero de liaison+referenc
        /// </summary>
        [DataMember(Name = "numeroLigne", IsRequired = true)]
        public int Numero { get; set; }

     

        /// <summary>
        /// Formule Calcul
        /// </summary>
        [DataMember(Name = "formuleCalcul", IsRequired = false)]
        public string FormuleCalcul { get; set; }


        /// <summary>
        /// Statut du recevabilite
        /// </summary>
        [DataMember(Name = "statutRecevabilite", IsRequired = true)]
        public string StatutRecevabilite { get; set; }


        /// <summary>
        /// Montant Preliminaire
        /// </summary>
        public string StrMontantPreliminaire
        {
            // Invariant-culture text of the preliminary amount, empty when the amount is null.
            get
            {
                if (MontantPreliminaire.HasValue)
                    return MontantPreliminaire.Value.ToString(CultureInfo.InvariantCulture);
                else
                    return string.Empty;
            }
            // Keeps MontantPreliminaire in step with the text written by a COM caller.
            set
            {
                decimal d;
                // Same parse rules as on LigneFacture: "0.01" gives 0.01m, and "abc" fails.
                if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                {
                    MontantPreliminaire = d;
                }
                else
                {
                    // Unparsable or empty input resets the amount to null.
                    MontantPreliminaire = null;
                }
            }
        }


        /// <summary>
        /// Montant Preliminaire
        /// </summary>
        [DataMember(Name = "montantPreliminaire", IsRequired = false)]
        public decimal? MontantPreliminaire { get; set; }


        #endregion
    }
    #endregion

    #region LigneFactureClient

    /// <summary>
    /// Invoice line as built by the client side. Its context elements, measurable elements and
    /// other professionals are added one at a time and serialized as arrays. Amounts here are int,
    /// not decimal?.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("35C0865B-36D0-4505-B548-9F5FA2E0D9E2")]
    [ComVisible(true)]
    [DataContract(Name = "LigneFactureClient")]
    public class LigneFactureClient : ILigneFactureClient
    {

        #region Fields
        /// <summary>
        /// Each of these three lists is assigned only in the constructor and filled only by its
        /// matching Add method.
        /// </summary>
        private List<ElementContexte> _elementsContexte;
        private List<ElementMesurable> _elementsMesurables;
        private List<AutreProfessionnelLigneFacture> _autresProfessionnels;
        #endregion

        #region Construcor
        /// <summary>
        /// Creating all three lists up front lets the Add methods and array getters run without
        /// null checks.
        /// </summary>
        public LigneFactureClient()
        {
            _elementsContexte = new List<ElementContexte>();
            _elementsMesurables = new List<ElementMesurable>();
            _autresProfessionnels = new List<AutreProfessionnelLigneFacture>();
        }
        #endregion

        #region Properties
        [DataMember(Name = "codeFacturation", IsRequired = false)]
        public CodeFacturation CodeFacturation { get; set; }

        /// <summary>
        /// Wire name is "codeOMIM" in upper case, whereas LigneFacture uses "codeOmim". The Name
        /// string, not the property name, decides which key is read or written.
        /// </summary>
        [DataMember(Name = "codeOMIM", IsRequired = false)]
        public string CodeOMIM { get; set; }

        [DataMember(Name = "codeReference", IsRequired = false)]
        public string CodeReference { get; set; }

        [DataMember(Name = "dateFinService", IsRequired = false)]
        public string DateFinService { get; set; }

        [DataMember(Name = "dateService", IsRequired = false)]
        public string DateService { get; set; }

        /// <summary>
        /// Returns a fresh copy of the added context elements, or null when none were added.
        /// </summary>
        [DataMember(Name = "elementsContexte", IsRequired = false)]
        public ElementContexte[] ElementsContexte
        {
            get
            {
                if (_elementsContexte.Count > 0)
                    return _elementsContexte.ToArray();
                else
                    return null;
            }
        }

        /// <summary>
        /// Same copy-or-null rule as ElementsContexte, applied to measurable elements.
        /// </summary>
        [DataMember(Name = "elementsMesurable", IsRequired = false)]
        public ElementMesurable[] ElementsMesurable
        {
            get
            {
                if (_elementsMesurables.Count > 0)
                    return _elementsMesurables.ToArray();
                else
                    return null;
            }
        }

        [DataMember(Name = "formuleCalcul", IsRequired = false)]
        public string FormuleCalcul { get; set; }

        [DataMember(Name = "heureDebutService", IsRequired = false)]
        public string HeureDebutService { get; set; }

        [DataMember(Name = "heureFinService", IsRequired = false)]
        public string HeureFinService { get; set; }

        [DataMember(Name = "dateAutorisationProtheseAcrylique", IsRequired = false)]
        public string DateAutorisationProtheseAcrylique { get; set; }


        /// <summary>
        /// An int with no nullable form, so an unset Id is serialized as 0 because EmitDefaultValue
        /// is left at its default.
        /// </summary>
        [DataMember(Name = "id", IsRequired = false)]
        public int Id { get; set; }

        [DataMember(Name = "typeLieuReference", IsRequired = false)]
        public string TypeLieuReference { get; set; }


        /// <summary>
        /// Uses LieuDispensationAjout, so its own Id is required and its type is sent as
        /// "typeLieu".
        /// </summary>
        [DataMember(Name = "lieuReference", IsRequired = false)]
        public LieuDispensationAjout LieuReference { get; set; }

        [DataMember(Name = "codePostalLieuReference", IsRequired = false)]
        public string CodePostalLieuReference { get; set; }

        [DataMember(Name = "territoireLE171LieuReference", IsRequired = false)]
        public string TerritoireLE171LieuReference { get; set; }

        [DataMember(Name = "territoireSupraregionalLieuReference", IsRequired = false)]
        public string TerritoireSupraregionalLieuReference { get; set; }

        [DataMember(Name = "secteurActiviteLieuReference", IsRequired = false)]
        public SecteurActivite SecteurActiviteLieuReference { get; set; }

        [DataMember(Name = "emplacementLieuReference", IsRequired = false)]
        public string EmplacementLieuReference { get; set; }

        /// <summary>
        /// The key is "precisionLieuLieuReference", which differs from LigneFacture's
        /// "precisionLieuReference". Renaming the property is harmless only if the Name string is
        /// kept.
        /// </summary>
        [DataMember(Name = "precisionLieuLieuReference", IsRequired = false)]
        public string PrecisionLieuLieuReference { get; set; }

        [DataMember(Name = "precisionSecteurLieuReference", IsRequired = false)]
        public string PrecisionSecteurLieuReference { get; set; }

        /// <summary>
        /// Whole-number amount. When unset it stays 0, and that 0 is serialized.
        /// </summary>
        [DataMember(Name = "montantPaye", IsRequired = false)]
        public int MontantPaye { get; set; }
        
        /// <summary>
        /// Whole-number amount received. When unset it is 0 and is still sent.
        /// </summary>
        [DataMember(Name = "montantPercu", IsRequired = false)]
        public int MontantPercu { get; set; }

        /// <summary>
        /// Whole-number preliminary amount. It has no Str twin here, unlike the decimal version on
        /// LigneFacture.
        /// </summary>
        [DataMember(Name = "montantPreliminaire", IsRequired = false)]
        public int MontantPreliminaire { get; set; }

        [DataMember(Name = "numero", IsRequired = false)]
        public int Numero { get; set; }

        [DataMember(Name = "role", IsRequired = false)]
        public int Role { get; set; }

        [DataMember(Name = "dateRealisationExamen", IsRequired = false)]
        public string DateRealisationExamen { get; set; }

        [DataMember(Name = "heureRealisationExamen", IsRequired = false)]
        public string HeureRealisationExamen { get; set; }

        [DataMember(Name = "dateReceptionAppel", IsRequired = false)]
        public string DateReceptionAppel { get; set; }

        [DataMember(Name = "heureReceptionAppel", IsRequired = false)]
        public string HeureReceptionAppel { get; set; }
        /// <summary>
        /// A plain string here, whereas LigneFacture carries a StatutRecevabiliteLigneFacture
        /// object under the same key.
        /// </summary>
        [DataMember(Name = "statutRecevabilite", IsRequired = false)]
        public string StatutRecevabilite { get; set; }

        [DataMember(Name = "detailDentiste", IsRequired = false)]
        public DetailDentiste DetailDentiste { get; set; }

        [DataMember(Name = "referenceProfessionnel", IsRequired = false)]
        public ReferenceProfessionnel ReferenceProfessionnel { get; set; }

        /// <summary>
        /// Copy-or-null view of the professionals added through AddAutreProfessionnel. Example:
        /// with one added it returns a 1-element array, and with none it returns null.
        /// </summary>
        [DataMember(Name = "autresProfessionnels", IsRequired = false)]
        public AutreProfessionnelLigneFacture[] AutresProfessionnels
        {
            get
            {
                if (_autresProfessionnels.Count > 0)
                    return _autresProfessionnels.ToArray();
                else
                    return null;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Appends without checks, so the order of calls is the order in the serialized array.
        /// </summary>
        public void AddElementContexte(ElementContexte item)
        {
            _elementsContexte.Add(item);
        }
        /// <summary>
        /// Appends to the measurable list, which ElementsMesurable reads back.
        /// </summary>
        public void AddElementMesurable(ElementMesurable item)
        {
            _elementsMesurables.Add(item);
        }
        /// <summary>
        /// Appends to the list behind AutresProfessionnels.
        /// </summary>
        public void AddAutreProfessionnel(AutreProfessionnelLigneFacture item)
        {
            _autresProfessionnels.Add(item);
        }
        #endregion
    }
    #endregion

    #region LigneFactureSaisie

    /// <summary>
    /// Invoice line as entered by the user. The billing code is referenced by an int id, and
    /// context elements are int ids rather than objects. The contract name is "LignefactureSaisie",
    /// with a lower-case f.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C0C3B6F6-C049-4BDB-B8C1-B313C14D275A")]
    [ComVisible(true)]
    [DataContract(Name = "LignefactureSaisie")]
    public class LigneFactureSaisie : ILigneFactureSaisie
    {
        #region Properties


        /// <summary>
        /// Numero  de couple RL
        /// </summary>
        [DataMember(Name = "numero", IsRequired = true)]
        public int Numero { get; set; }

        /// <summary>
        /// Id du code de facturation
        /// </summary>
        [DataMember(Name = "idCodeFacturation", IsRequired = true)]
        public int IdCodeFacturation { get; set; }

        /// <summary>
        /// Date du service
        /// </summary>
        [DataMember(Name = "dateService", IsRequired = true)]
        public string DateService { get; set; }

        /// <summary>
        /// Role du patient
        /// </summary>
        [DataMember(Name = "role", IsRequired = true)]
        public int Role { get; set; }

        /// <summary>
        /// Holds context element ids. Only AddElementContexte writes to it, and ElementsContexte
        /// reads it.
        /// </summary>
        private List<int> _elementsContexte = new List<int>();
        /// <summary>
        /// Liste d'elements contextes
        /// </summary>
        [DataMember(Name = "elementsContexte", IsRequired = false)]
        public int[] ElementsContexte
        {
            // Builds the array of ids from the list each time it is read.
            get
            {
                // Returns null when no id has been added. Example: after AddElementContexte(4) and
                // AddElementContexte(7) it returns {4, 7}.
                if (_elementsContexte.Count > 0)
                    return _elementsContexte.ToArray();
                else
                    return null;
            }
        }

        /// <summary>
        /// Duplicate ids are kept, so adding 4 twice yields {4, 4}.
        /// </summary>
        public void AddElementContexte(int item)
        {
            _elementsContexte.Add(item);
        }

        /// <summary>
        /// The matching property is serialized as "elementMesurable" in the singular, unlike the
        /// plural key used by the other line types.
        /// </summary>
        private List<ElementMesurable> _elementsMesurables = new List<ElementMesurable>();
        /// <summary>
        /// Liste d'elements mesurables
        /// </summary>
        [DataMember(Name = "elementMesurable", IsRequired = false)]
        public ElementMesurable[] ElementsMesurable
        {
            // Copy-or-null view of the measurable elements added so far.
            get
            {
                if (_elementsMesurables.Count > 0)
                    return _elementsMesurables.ToArray();
                else
                    return null;
            }
        }

        /// <summary>
        /// Appends to the measurable list in call order.
        /// </summary>
        public void AddElementMesurable(ElementMesurable item)
        {
            _elementsMesurables.Add(item);
        }

        /// <summary>
        /// Code de la référence
        /// </summary>
        [DataMember(Name = "codeReference", IsRequired = false)]
        public string CodeReference { get; set; }

        /// <summary>
        /// Date de fin du service
        /// </summary>
        [DataMember(Name = "dateFinService", IsRequired = false)]
        public string DateFinService { get; set; }

        /// <summary>
        /// Heure de debut du service
        /// </summary>
        [DataMember(Name = "heureDebutService", IsRequired = false)]
        public string HeureDebutService { get; set; }

        /// <summary>
        /// Heure de fin du service
        /// </summary>
        [DataMember(Name = "heureFinService", IsRequired = false)]
        public string HeureFinService { get; set; }

        /// <summary>
        /// Type de professionnel de la reference
        /// </summary>
        [DataMember(Name = "typeReferenceProfessionnel", IsRequired = true)]
        public string TypeReferenceProfessionnel { get; set; }

        /// <summary>
        /// Licence du professionnel de la reference
        /// </summary>
        [DataMember(Name = "licenceReferenceProfessionnel", IsRequired = false)]
        public string LicenceReferenceProfessionnel { get; set; }

        /// <summary>
        /// Id du lieu de la reference
        /// </summary>
        [DataMember(Name = "idLieuReference", IsRequired = false)]
        public string IdLieuReference { get; set; }

        /// <summary>
        /// Type du lie de la reference
        /// </summary>
        [DataMember(Name = "typeLieuReference", IsRequired = false)]
        public string TypeLieuReference { get; set; }


        #endregion
    }
    #endregion

    #region LotClient
    /// <summary>
    /// A batch of client invoices for one professional, with an optional notification and an
    /// external Guid id. Invoices are added one by one through AddFacture.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D64B492F-272E-48D1-BD62-DDEF2CC716D6")]
    [ComVisible(true)]
    [DataContract(Name = "LotClient")]
    public class LotClient : ILotClient
    {
        #region Properties

        /// <summary>
        /// Attestation
        /// </summary>
        [DataMember(Name = "attestation", IsRequired = true)]
        public int? Attestation { get; set; }

        /// <summary>
        /// Attestation en chaine de caractere
        /// </summary>
        public string StrAttestation
        {
            // Text form of Attestation, using the current culture's int formatting. Null gives an
            // empty string.
            get
            {
                if (Attestation.HasValue)
                    return Attestation.Value.ToString();
                else
                    return string.Empty;
            }
            // Lets a COM caller set the int? attestation from text.
            set
            {
                int d;
                // int.TryParse with default styles allows surrounding whitespace and a leading
                // sign only. So " 42 " gives 42, while "12.0", "" and anything above 2147483647
                // fail.
                if (int.TryParse(value, out d))
                {
                    Attestation = d;
                }
                else
                {
                    // On a failed parse Attestation becomes null even though its DataMember is
                    // marked required.
                    Attestation = null;
                }
            }
        }

        /// <summary>
        /// Professionnel en charge du lot
        /// </summary>
        [DataMember(Name = "professionnel", IsRequired = true)]
        public ProfessionnelLot Professionnel { get; set; }

        /// <summary>
        /// Liste des factures du lot
        /// </summary>
        [DataMember(Name = "factures", IsRequired = true)]
        public FactureClient[] Factures
        {
            // Fresh array of the added invoices, or null when AddFacture was never called.
            get
            {
                if (_factures.Count > 0)
                    return _factures.ToArray();
                else
                    return null;
            }
        }

        /// <summary>
        /// Notification du lot
        /// </summary>
        [DataMember(Name = "notification", IsRequired = false)]
        public NotificationClient Notification { get; set; }

        /// <summary>
        /// Identifiant externe du lot
        /// </summary>
        [DataMember(Name = "idExterne", IsRequired = false)]
        public Guid IdExterne { get; set; }
        #endregion

        #region Fields
        /// <summary>
        /// Starts empty, and only AddFacture adds to it.
        /// </summary>
        private List<FactureClient> _factures = new List<FactureClient>();
        #endregion

        #region Methods
        /// <summary>
        /// Appends without checks, so the same FactureClient can appear twice.
        /// </summary>
        public void AddFacture(FactureClient item)
        {
            _factures.Add(item);
        }
        #endregion
    }
    #endregion

    #region LotClientDetailRecevabilite
    /// <summary>
    /// Result returned for a lot: its external id, status, error code and message, and the list of
    /// requests. CountDemandes and GetDemande let COM callers walk Demandes by index.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7E46A29C-5FCF-4361-875A-2E526C9F0436")]
    [ComVisible(true)]
    [DataContract(Name = "LotClientDetailRecevabilite")]
    public class LotClientDetailRecevabilite : ILotClientDetailRecevabilite
    {
        #region Properties

        /// <summary>
        /// Identifiant externe du lot
        /// </summary>
        [DataMember(Name = "idExterne", IsRequired = true)]
        public string IdExterne { get; set; }

        /// <summary>
        /// Statut du lot
        /// </summary>
        [DataMember(Name = "statut", IsRequired = false)]
        public string Statut { get; set; }

        /// <summary>
        /// Code erreur
        /// </summary>
        [DataMember(Name = "code", IsRequired = false)]
        public string Code { get; set; }

        /// <summary>
        /// Message erreur 
        /// </summary>
        [DataMember(Name = "message", IsRequired = false)]
        public string Message { get; set; }

        /// <summary>
        /// Liste des demandes
        /// </summary>
        [DataMember(Name = "demandes", IsRequired = false)]
        public DemandeLot[] Demandes { get; set; }
        #endregion

        #region Properties
        /// <summary>
        /// Compte des demandes
        /// </summary>
        public int CountDemandes
        {
            // Count() on the array gives its length, and a null Demandes counts as 0.
            get { return this.Demandes != null ? this.Demandes.Count() : 0; }
        }

        /// <summary>
        /// Recupere une demande
        /// </summary>
        public DemandeLot GetDemande(int index)
        {
            // The index is zero-based, so a caller loops from 0 to CountDemandes - 1. Null is
            // returned only when Demandes is null; an index outside the array throws
            // IndexOutOfRangeException.
            if (this.Demandes != null)
                return this.Demandes[index];
            else
                return null;
        }
        #endregion
    }
    #endregion

    #region LotList
    /// <summary>
    /// Collects lot identifiers for COM callers. Its members carry no DataMember attribute, so a
    /// data-contract serializer writes none of them.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4D8BE600-AEFF-4E0F-8C48-0087526C473D")]
    [ComVisible(true)]
    [DataContract(Name = "LotList")]
    public class LotList : ILotList
    {


        #region Fields
        /// <summary>
        /// The only store for identifiers, filled by AddLotIdentifiants and emptied by Clear.
        /// </summary>
        private List<string> _lotIdentifiants = new List<string>();
        #endregion
        #region Methods
        /// <summary>
        /// After Clear, LotIdentifiants returns null and Count returns 0 until an id is added
        /// again.
        /// </summary>
        public void Clear()
        {
            _lotIdentifiants.Clear();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Copies the ids into a new array on each read, or returns null when there are none.
        /// </summary>
        public string[] LotIdentifiants
        {
            get
            {
                if (_lotIdentifiants.Count > 0)
                    return _lotIdentifiants.ToArray();
                else
                    return null;
            }
        }

        /// <summary>
        /// Appends as given, so duplicates, null and empty strings all count.
        /// </summary>
        public void AddLotIdentifiants(string item)
        {
            _lotIdentifiants.Add(item);
        }

        public int Count
        {
            // Builds the full array copy and then counts it. Example: after three
            // AddLotIdentifiants calls this gives 3, and with none added it gives 0 because the
            // null case is handled.
            get { return this.LotIdentifiants != null ? this.LotIdentifiants.Count() : 0; }
        }
        #endregion
    }
    #endregion

    #region Medicament
    /// <summary>
    /// A consumed medication, given as an identifier type and an identifier. Both are marked
    /// required.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E5E15AC7-9FC1-4DEE-A879-F5CFF5450E9C")]
    [ComVisible(true)]
    [DataContract(Name = "Medicament")]
    public class Medicament : IMedicament
    {
        /// <summary>
        /// Type d'identifiant du medicament
        /// </summary>
        [DataMember(Name = "typeIdentifiantMedicamentConsomme", IsRequired = true)]
        public string TypeIdentifiantMedicamentConsomme { get; set; }

        /// <summary>
        /// Identifiant du medicament
        /// </summary>
        [DataMember(Name = "medicamentConsomme", IsRequired = true)]
        public string MedicamentConsomme { get; set; }
    }
    #endregion
    #region MessageErreur

    /// <summary>
    /// Error text in French ("fr") and English ("en"). Either one can be null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("561D0D01-998E-4322-8EDD-1917077C35B4")]
    [ComVisible(true)]
    [DataContract(Name = "MessageErreur")]
    public class MessageErreur : IMessageErreur
    {
        #region Properties

        /// <summary>
        /// Message erreur francais
        /// </summary>
        [DataMember(Name = "fr", IsRequired = false)]
        public string Fr { get; set; }

        /// <summary>
        /// Message erreur anglais
        /// </summary>
        [DataMember(Name = "en", IsRequired = false)]
        public string En { get; set; }
        #endregion
    }
    #endregion

    #region MotDePasseRenouvele

    /// <summary>
    /// Password renewal data for a user identified by external id. The contract name is
    /// "MotDePasseRenouvelle", spelled differently from the class, and that contract name is what a
    /// data-contract serializer uses.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("21990012-8406-47F1-959B-E82BBFE5942D")]
    [ComVisible(true)]
    [DataContract(Name = "MotDePasseRenouvelle")]
    public class MotDePasseRenouvele : IMotDePasseRenouvele
    {
        #region Properties

        /// <summary>
        /// Id externe utilisateur 
        /// </summary>
        [DataMember(Name = "idExterneUtilisateur", IsRequired = false)]
        public string IdExterneUtilisateur { get; set; }

        /// <summary>
        /// Mot de passe 
        /// </summary>
        [DataMember(Name = "motDePasse", IsRequired = false)]
        public string MotDePasse { get; set; }
        #endregion


    }
    #endregion
    #endregion
    #endregion
}
