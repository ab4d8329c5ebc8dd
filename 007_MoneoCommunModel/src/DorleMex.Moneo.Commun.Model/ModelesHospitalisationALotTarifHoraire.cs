/*
 * Plain data types for hospital stays, login credentials, dispensation places, billing lines,
 * localities and batches of hourly-rate or mixed-pay entries, exchanged as JSON through Newtonsoft
 * attributes. Some classes also carry DataContract/DataMember attributes for
 * DataContractSerializer. Dates travel in one of two ways: a DateTime property with
 * DateFormatConverter and the "yyyy-MM-dd" pattern, or an unattributed DateTime? paired with a
 * string property that converts through DateUtils on every get and set. The only behaviour beyond
 * storage is the Code-based equality of LieuDispensation and the constructor defaults of
 * Hospitalisation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using DorleMex.Moneo.Commun.Model.Interface;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Commun.Utils.Json;

namespace DorleMex.Moneo.Commun.Model
{
    /// <summary>
    /// One hospital stay. It links a professional and a patient to entry and exit dates,
    /// diagnostics, a dispensation place and a period, plus optional clinical dates sent as
    /// yyyy-MM-dd strings.
    /// </summary>
    public class Hospitalisation
    {
        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        [JsonProperty(PropertyName = "professionnel")]
        public Professionnel Professionnel { get; set; }

        /// <summary>
        /// DateEntree is non-nullable, so a stay read from JSON without this key keeps
        /// DateTime.MinValue rather than null. DateSortie and the dates below are nullable and can
        /// stay empty.
        /// </summary>
        [JsonProperty(PropertyName = "dateEntree")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime DateEntree { get; set; }

        [JsonProperty(PropertyName = "dateSortie")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateSortie { get; set; }

        [JsonProperty(PropertyName = "dateDebutMenstruation")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutMenstruation { get; set; }

        [JsonProperty(PropertyName = "dateEvenementCsst")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateEvenementCsst { get; set; }

        [JsonProperty(PropertyName = "datePrevueAccouchement")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DatePrevueAccouchement { get; set; }

        [JsonProperty(PropertyName = "patient")]
        public Patient Patient { get; set; }

        [JsonProperty(PropertyName = "situationPatient")]
        public string SituationPatient { get; set; }

        [JsonProperty(PropertyName = "diagnostics")]
        public List<Diagnostic> Diagnostics { get; set; }

        [JsonProperty(PropertyName = "lieuDispensation")]
        public LieuDispensation LieuDispensation { get; set; }

        [JsonProperty(PropertyName = "referenceProfessionnel")]
        public ProfessionnelReference ReferenceProfessionnel { get; set; }

        [JsonProperty(PropertyName = "note")]
        public string Note { get; set; }

        [JsonProperty(PropertyName = "carteAssuranceMaladieValide")]
        public bool? CarteAssuranceMaladieValide { get; set; }

        [JsonProperty(PropertyName = "periode")]
        public Periode Periode { get; set; }

        /// <summary>
        /// Pre-creating these two objects means code that reads them after construction needs no
        /// null check. When JSON omits the keys they remain empty instances. An explicit null in
        /// the JSON still replaces them with null.
        /// </summary>
        public Hospitalisation()
        {
            LieuDispensation = new LieuDispensation();
            Periode = new Periode();
        }
    }

    /// <summary>
    /// Identifier and password pair sent as JSON. There is no behaviour beyond storage.
    /// </summary>
    public class IdentifiantAgp
    {
        [JsonProperty(PropertyName = "identifiant")]
        public string Identifiant { get; set; }

        [JsonProperty(PropertyName = "motDePasse")]
        public string MotDePasse { get; set; }

        public IdentifiantAgp()
        {
        }

    }

    /// <summary>
    /// Machine credentials with a renewal date kept as a raw string and not parsed here.
    /// MotDePasseCrypte is a flag serialized alongside MotDePasse, but nothing in this file reads
    /// it.
    /// </summary>
    public class IdentifiantMachine
    {
        [JsonProperty(PropertyName = "dateRenouvellement")]
        public string DateRenouvellement { get; set; }

        [JsonProperty(PropertyName = "id")]
        public int? Id { get; set; }

        [JsonProperty(PropertyName = "identifiant")]
        public string Identifiant { get; set; }

        [JsonProperty(PropertyName = "motDePasse")]
        public string MotDePasse { get; set; }

        [JsonProperty(PropertyName = "motDePasseCrypte")]
        public bool MotDePasseCrypte { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        public IdentifiantMachine()
        {
        }
    }

    /// <summary>
    /// One calendar day of a stay and its sessions. Seances is not initialized, so it is null until
    /// assigned or deserialized.
    /// </summary>
    public class JourneeHospitalisation
    {
        [JsonProperty(PropertyName = "date")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime Date { get; set; }

        [JsonProperty(PropertyName = "seances")]
        public List<Seance> Seances { get; set; }

        public JourneeHospitalisation()
        {
        }
    }

    /// <summary>
    /// Place where care is given. Because the class has a DataContract, Json.NET serializes only
    /// members carrying DataMember or JsonProperty, and DataContractSerializer uses only the
    /// DataMember names. Categorie, TypeEtablissement, SecteurActivite and Emplacement therefore
    /// appear in JSON but not in DataContract output.
    /// </summary>
    [DataContract(Name = "LieuDispensation")]
    public class LieuDispensation : IEquatable<LieuDispensation>
    {
        /// <summary>
        /// Values meant for Emplacement. No code here checks Emplacement against them, so any
        /// string is accepted.
        /// </summary>
        public const string CONST_EMPLACEMENT_CABINET = "cabinet";
        public const string CONST_EMPLACEMENT_DOMICILE = "domicile";
        public const string CONST_EMPLACEMENT_AUTRE = "autre";

        /// <summary>
        /// Values meant for TypeEtablissement. "cabinet" and "autre" are the same strings as the
        /// Emplacement constants, so comparing against either set gives the same result.
        /// </summary>
        public const string CONST_TYPE_ETABLISSEMENT_CABINET = "cabinet";
        public const string CONST_TYPE_ETABLISSEMENT_ETABLISSEMENT = "etablissement";
        public const string CONST_TYPE_ETABLISSEMENT_AUTRE = "autre";

        /// <summary>
        /// Values meant for TypeLieu, which decide whether the place is an establishment or a
        /// locality. TypeLocalite and the territory fields below go with the locality case.
        /// </summary>
        public const string CONST_TYPE_LIEU_DISPENSATION_ETABLISSEMENT = "etablissement";
        public const string CONST_TYPE_LIEU_DISPENSATION_LOCALITE = "localite";

        [DataMember(Name = "code", IsRequired = false)]
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [DataMember(Name = "description", IsRequired = false)]
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// TypeLieu is the only DataMember marked IsRequired, so DataContractSerializer rejects
        /// input that lacks "typeLieu".
        /// </summary>
        [DataMember(Name = "typeLieu", IsRequired = true)]
        [JsonProperty(PropertyName = "typeLieu")]
        public string TypeLieu { get; set; }

        [JsonProperty(PropertyName = "categorie")]
        public string Categorie { get; set; }

        [JsonProperty(PropertyName = "typeEtablissement")]
        public string TypeEtablissement { get; set; }

        [JsonProperty(PropertyName = "secteurActivite")]
        public SecteurActivite SecteurActivite { get; set; }

        [JsonProperty(PropertyName = "emplacement")]
        public string Emplacement { get; set; }

        [DataMember(Name = "codePostal", IsRequired = false)]
        [JsonProperty(PropertyName = "codePostal")]
        public string CodePostal { get; set; }

        [DataMember(Name = "precisionLieu", IsRequired = false)]
        [JsonProperty(PropertyName = "precisionLieu")]
        public string PrecisionLieu { get; set; }

        [DataMember(Name = "precisionSecteur", IsRequired = false)]
        [JsonProperty(PropertyName = "precisionSecteur")]
        public string PrecisionSecteur { get; set; }

        [DataMember(Name = "typeLocalite", IsRequired = false)]
        [JsonProperty(PropertyName = "typeLocalite")]
        public string TypeLocalite { get; set; }

        [DataMember(Name = "territoireLE171", IsRequired = false)]
        [JsonProperty(PropertyName = "territoireLE171")]
        public string TerritoireLE171 { get; set; }

        [DataMember(Name = "territoireSupraregional", IsRequired = false)]
        [JsonProperty(PropertyName = "territoireSupraregional")]
        public string TerritoireSupraregional { get; set; }

        /// <summary>
        /// The list property is named FeriesRamq in C#, but both serializers use the key "feries".
        /// </summary>
        [DataMember(Name = "feries", IsRequired = false)]
        [JsonProperty(PropertyName = "feries")]
        public List<LieuDispensationFerieRamq> FeriesRamq { get; set; }

        /// <summary>
        /// Identity rests on Code alone, so two places with the same code but different
        /// descriptions or postal codes count as equal. Two places whose Code is null are also
        /// equal, since string.Equals(null, null) is true.
        /// </summary>
        public bool Equals(LieuDispensation other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // The comparison is ordinal and case-sensitive: "ABC" and "abc" are different places.
            return string.Equals(Code, other.Code);
        }

        /// <summary>
        /// This overload demands the exact same runtime type. A LieuPratique and a LieuDispensation
        /// with the same Code are unequal here. The typed Equals(LieuDispensation) above, however,
        /// returns true for them, so the result depends on which overload the caller binds to.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // GetType, not "is", is used, so subclasses never match their base through this path.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((LieuDispensation)obj);
        }

        /// <summary>
        /// The hash is built from the same single field as Equals, which keeps equal objects
        /// hashing alike. A null Code hashes to 0. Changing Code after the object is placed in a
        /// HashSet or used as a dictionary key makes it unfindable there.
        /// </summary>
        public override int GetHashCode()
        {
            return Code != null ? Code.GetHashCode() : 0;
        }
    }

    /// <summary>
    /// A dispensation place with a responsible person attached. It inherits Code-based equality,
    /// but the object overload of Equals never matches a plain LieuDispensation. Responsable has
    /// only a JsonProperty attribute, which Json.NET still honours under the inherited
    /// DataContract.
    /// </summary>
    public class LieuPratique : LieuDispensation
    {
        [JsonProperty(PropertyName = "responsable")]
        public Responsable Responsable { get; set; }

        public LieuPratique()
        {
        }
    }

    /// <summary>
    /// A holiday tied to a dispensation place, valid from AnneeDebut to AnneeFin. Both are plain
    /// ints that default to 0 when absent.
    /// </summary>
    [DataContract(Name = "LieuDispensationFerieRamq")]
    public class LieuDispensationFerieRamq
    {
        [DataMember(Name = "typeFerie", IsRequired = false)]
        [JsonProperty(PropertyName = "typeFerie")]
        public TypeFerieRamq TypeFerie { get; set; }

        [DataMember(Name = "anneeDebut", IsRequired = false)]
        [JsonProperty(PropertyName = "anneeDebut")]
        public int AnneeDebut { get; set; }

        [DataMember(Name = "anneeFin", IsRequired = false)]
        [JsonProperty(PropertyName = "anneeFin")]
        public int AnneeFin { get; set; }

        /// <summary>
        /// This is the typed value used by code. It has no serialization attribute, so under the
        /// DataContract neither serializer writes it; DateFerieString carries it instead.
        /// </summary>
        public DateTime? DateFerie { get; set; }

        /// <summary>
        /// The setter maps null or "" to null before calling DateUtils.ToDateTime, so an empty
        /// "dateFerie" clears the date. The getter formats through DateUtils.ToDateString, and
        /// every read reflects the current DateFerie.
        /// </summary>
        [DataMember(Name = "dateFerie", IsRequired = false)]
        [JsonProperty(PropertyName = "dateFerie")]
        public string DateFerieString { get { return DateUtils.ToDateString(DateFerie); } set { DateFerie = string.IsNullOrEmpty(value) ? null : DateUtils.ToDateTime(value); } }
    }

    /// <summary>
    /// A saved dispensation place with its own external id and a locally chosen description. It
    /// holds a reference to a LieuDispensation rather than its fields.
    /// </summary>
    public class LieuDispensationPrefere
    {
        [JsonProperty(PropertyName = "idExterne")]
        public string IdExterne { get; set; }

        [JsonProperty(PropertyName = "lieuDispensation")]
        public LieuDispensation LieuDispensation { get; set; }

        [JsonProperty(PropertyName = "descriptionMaison")]
        public string DescriptionMaison { get; set; }

        public LieuDispensationPrefere()
        {
        }
    }

    /// <summary>
    /// Billing line for a travel lump sum. Numero, CodeFacturation and dateService are the
    /// DataMembers marked required. Amounts are nullable ints and stay null until filled.
    /// </summary>
    [DataContract(Name = "LigneForfaitDeplacement")]
    public class LigneForfaitDeplacement
    {
        [DataMember(Name = "id", IsRequired = false)]
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [DataMember(Name = "numero", IsRequired = true)]
        [JsonProperty(PropertyName = "numero")]
        public int? Numero { get; set; }

        [DataMember(Name = "codeFacturation", IsRequired = true)]
        [JsonProperty(PropertyName = "codeFacturation")]
        public v1.CodeFacturation CodeFacturation { get; set; }

        /// <summary>
        /// Typed service date, not serialized itself; DateServiceString below is the wire form.
        /// </summary>
        public DateTime? DateService { get; set; }

        /// <summary>
        /// Unlike LieuDispensationFerieRamq, this setter has no empty check of its own. Every
        /// incoming string, empty or null included, goes straight to DateUtils.ToDateTime.
        /// </summary>
        [DataMember(Name = "dateService", IsRequired = true)]
        [JsonProperty(PropertyName = "dateService")]
        public string DateServiceString { get { return DateUtils.ToDateString(DateService); } set { DateService = DateUtils.ToDateTime(value); } }

        [DataMember(Name = "montantPreliminaire", IsRequired = false)]
        [JsonProperty(PropertyName = "montantPreliminaire")]
        public int? MontantPreliminaire { get; set; }

        [DataMember(Name = "montantPaye", IsRequired = false)]
        [JsonProperty(PropertyName = "montantPaye")]
        public int? MontantPaye { get; set; }

        [DataMember(Name = "elementsContexte", IsRequired = false)]
        [JsonProperty(PropertyName = "elementsContexte")]
        public List<ElementContexte> ElementsContexte { get; set; }

        [DataMember(Name = "statutRecevabilite", IsRequired = false)]
        [JsonProperty(PropertyName = "statutRecevabilite")]
        public string StatutRecevabilite { get; set; }
    }

    /// <summary>
    /// Billing line for stay fees. Its shape matches LigneForfaitDeplacement, with a single Montant
    /// and a TypeFraisSejour added. The date is handled by the same DateService/DateServiceString
    /// pair.
    /// </summary>
    [DataContract(Name = "LigneFraisSejour")]
    public class LigneFraisSejour
    {
        [DataMember(Name = "id", IsRequired = false)]
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [DataMember(Name = "numero", IsRequired = true)]
        [JsonProperty(PropertyName = "numero")]
        public int? Numero { get; set; }

        [DataMember(Name = "montant", IsRequired = false)]
        [JsonProperty(PropertyName = "montant")]
        public int? Montant { get; set; }

        public DateTime? DateService { get; set; }

        [DataMember(Name = "dateService", IsRequired = true)]
        [JsonProperty(PropertyName = "dateService")]
        public string DateServiceString { get { return DateUtils.ToDateString(DateService); } set { DateService = DateUtils.ToDateTime(value); } }

        [DataMember(Name = "codeFacturation", IsRequired = true)]
        [JsonProperty(PropertyName = "codeFacturation")]
        public v1.CodeFacturation CodeFacturation { get; set; }

        [DataMember(Name = "typeFrais", IsRequired = false)]
        [JsonProperty(PropertyName = "typeFrais")]
        public TypeFraisSejour TypeFraisSejour { get; set; }

        [DataMember(Name = "montantPreliminaire", IsRequired = false)]
        [JsonProperty(PropertyName = "montantPreliminaire")]
        public int? MontantPreliminaire { get; set; }

        [DataMember(Name = "montantPaye", IsRequired = false)]
        [JsonProperty(PropertyName = "montantPaye")]
        public int? MontantPaye { get; set; }

        [DataMember(Name = "elementsContexte", IsRequired = false)]
        [JsonProperty(PropertyName = "elementsContexte")]
        public List<ElementContexte> ElementsContexte { get; set; }

        [DataMember(Name = "statutRecevabilite", IsRequired = false)]
        [JsonProperty(PropertyName = "statutRecevabilite")]
        public string StatutRecevabilite { get; set; }
    }

    /// <summary>
    /// Billing line for transport costs, tied to a parent line through NumeroParent, with distance,
    /// means of transport and a list of fee details.
    /// </summary>
    [DataContract(Name = "LigneFraisTransport")]
    public class LigneFraisTransport
    {
        [DataMember(Name = "id", IsRequired = false)]
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [DataMember(Name = "numero", IsRequired = false)]
        [JsonProperty(PropertyName = "numero")]
        public int? Numero { get; set; }

        public DateTime? DateService { get; set; }

        /// <summary>
        /// This property has no access modifier, so it is private. Both serializers still include
        /// it because it is marked with DataMember and JsonProperty. C# callers must use
        /// DateService instead.
        /// </summary>
        [DataMember(Name = "dateService", IsRequired = true)]
        [JsonProperty(PropertyName = "dateService")]
        string DateServiceString { get { return DateUtils.ToDateString(DateService); } set { DateService = DateUtils.ToDateTime(value); } }

        [DataMember(Name = "codeFacturation", IsRequired = true)]
        [JsonProperty(PropertyName = "codeFacturation")]
        public v1.CodeFacturation CodeFacturation { get; set; }

        [DataMember(Name = "numeroParent", IsRequired = true)]
        [JsonProperty(PropertyName = "numeroParent")]
        public int? NumeroParent { get; set; }

        [DataMember(Name = "nbKmAller", IsRequired = false)]
        [JsonProperty(PropertyName = "nbKmAller")]
        public int? NbKmAller { get; set; }

        [DataMember(Name = "moyenTransport", IsRequired = true)]
        [JsonProperty(PropertyName = "moyenTransport")]
        public MoyenTransport MoyenTransport { get; set; }

        [DataMember(Name = "fraisTransport", IsRequired = false)]
        [JsonProperty(PropertyName = "fraisTransport")]
        public List<FraisTransport> FraisTransport { get; set; }

        [DataMember(Name = "montantPreliminaire", IsRequired = false)]
        [JsonProperty(PropertyName = "montantPreliminaire")]
        public int? MontantPreliminaire { get; set; }

        [DataMember(Name = "montantPaye", IsRequired = false)]
        [JsonProperty(PropertyName = "montantPaye")]
        public int? MontantPaye { get; set; }

        [DataMember(Name = "elementsContexte", IsRequired = false)]
        [JsonProperty(PropertyName = "elementsContexte")]
        public List<ElementContexte> ElementsContexte { get; set; }

        [DataMember(Name = "statutRecevabilite", IsRequired = false)]
        [JsonProperty(PropertyName = "statutRecevabilite")]
        public string StatutRecevabilite { get; set; }
    }

    /// <summary>
    /// Line for a super code. It has only JSON attributes and no DataContract, so Json.NET also
    /// serializes any public member without an attribute.
    /// </summary>
    public class LigneSupercode
    {
        [JsonProperty(PropertyName = "numero")]
        public int? Numero { get; set; }

        /// <summary>
        /// This is a public field, not a property, and it uses CodeFacturation without the v1
        /// prefix the other lines use. Json.NET serializes it under "codeFacturation" all the same.
        /// </summary>
        [JsonProperty(PropertyName = "codeFacturation")]
        public CodeFacturation CodeFacturation;

        [JsonProperty(PropertyName = "role")]
        public int? Role { get; set; }

        [JsonProperty(PropertyName = "descriptionMaison")]
        public string DescriptionMaison { get; set; }

        [JsonProperty(PropertyName = "elementsContexte")]
        public List<ElementContexte> ElementsContexte { get; set; }

        public LigneSupercode()
        {
        }
    }

    /// <summary>
    /// Billing line for travel time, with distance, travel hours and waiting hours. Here
    /// NumeroParent is optional, unlike in LigneFraisTransport.
    /// </summary>
    [DataContract(Name = "LigneTempsDeplacement")]
    public class LigneTempsDeplacement
    {
        [DataMember(Name = "id", IsRequired = false)]
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [DataMember(Name = "numero", IsRequired = false)]
        [JsonProperty(PropertyName = "numero")]
        public int? Numero { get; set; }

        [DataMember(Name = "numeroParent", IsRequired = false)]
        [JsonProperty(PropertyName = "numeroParent")]
        public int? NumeroParent { get; set; }

        public DateTime? DateService { get; set; }

        [DataMember(Name = "dateService", IsRequired = true)]
        [JsonProperty(PropertyName = "dateService")]
        public string DateServiceString { get { return DateUtils.ToDateString(DateService); } set { DateService = DateUtils.ToDateTime(value); } }

        [DataMember(Name = "codeFacturation", IsRequired = true)]
        [JsonProperty(PropertyName = "codeFacturation")]
        public v1.CodeFacturation CodeFacturation { get; set; }

        [DataMember(Name = "nbKmAller", IsRequired = false)]
        [JsonProperty(PropertyName = "nbKmAller")]
        public int? NbKmAller { get; set; }

        /// <summary>
        /// A duration is held as a DateTime? whose time part carries the value. Only the string
        /// form below reaches the wire.
        /// </summary>
        public DateTime? NbHeuresDeplacement { get; set; }

        /// <summary>
        /// The getter returns null when no time is set and otherwise formats through
        /// DateUtils.ToTimeString. The setter always calls DateUtils.ToTime, so what an empty
        /// string becomes depends on that method. NbHeuresAttenteString below follows the same
        /// scheme.
        /// </summary>
        [DataMember(Name = "nbHeuresDeplacement", IsRequired = false)]
        [JsonProperty(PropertyName = "nbHeuresDeplacement")]
        public string NbHeuresDeplacementString { get { return NbHeuresDeplacement.HasValue ? DateUtils.ToTimeString(NbHeuresDeplacement.Value) : null; } set { NbHeuresDeplacement = DateUtils.ToTime(value); } }

        public DateTime? NbHeuresAttente { get; set; }

        [DataMember(Name = "nbHeuresAttente", IsRequired = false)]
        [JsonProperty(PropertyName = "nbHeuresAttente")]
        public string NbHeuresAttenteString { get { return NbHeuresAttente.HasValue ? DateUtils.ToTimeString(NbHeuresAttente.Value) : null; } set { NbHeuresAttente = DateUtils.ToTime(value); } }

        [DataMember(Name = "moyenTransport", IsRequired = false)]
        [JsonProperty(PropertyName = "moyenTransport")]
        public MoyenTransport MoyenTransport { get; set; }

        [DataMember(Name = "montantPreliminaire", IsRequired = false)]
        [JsonProperty(PropertyName = "montantPreliminaire")]
        public int? MontantPreliminaire { get; set; }

        [DataMember(Name = "montantPaye", IsRequired = false)]
        [JsonProperty(PropertyName = "montantPaye")]
        public int? MontantPaye { get; set; }

        [DataMember(Name = "elementsContexte", IsRequired = false)]
        [JsonProperty(PropertyName = "elementsContexte")]
        public List<ElementContexte> ElementsContexte { get; set; }

        [DataMember(Name = "statutRecevabilite", IsRequired = false)]
        [JsonProperty(PropertyName = "statutRecevabilite")]
        public string StatutRecevabilite { get; set; }
    }

    /// <summary>
    /// A locality with an effectivity window, exposed as a key/value pair through IKeyValuePair.
    /// </summary>
    public class Localite : IKeyValuePair<string, string>
    {
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "dateDebutEffectivite")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutEffectivite { get; set; }

        [JsonProperty(PropertyName = "dateFinEffectivite")]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFinEffectivite { get; set; }

        /// <summary>
        /// Key and Value only alias Code and Description. JsonIgnore keeps them from being written
        /// a second time or being read back as separate keys.
        /// </summary>
        [JsonIgnore]
        public string Key { get { return Code; } }

        [JsonIgnore]
        public string Value { get { return Description; } }
    }

    /// <summary>
    /// A batch of mixed-pay entries for one professional, with attestation and exchange identifiers
    /// kept alongside. The list is not initialized here.
    /// </summary>
    public class LotRemunerationMixte
    {
        [JsonProperty(PropertyName = "attestation")]
        public int? Attestation { get; set; }

        [JsonProperty(PropertyName = "accuseReception")]
        public string AccuseReception { get; set; }

        [JsonProperty(PropertyName = "numeroEchange")]
        public string NumeroEchange { get; set; }

        [JsonProperty(PropertyName = "professionnel")]
        public Professionnel Professionnel { get; set; }

        [JsonProperty(PropertyName = "remunerationMixtes")]
        public List<RemunerationMixte> RemunerationMixtes { get; set; }

        public LotRemunerationMixte()
        {
        }
    }

    /// <summary>
    /// A batch of hourly-rate entries with the same header fields as LotRemunerationMixte. The list
    /// is only TarifHoraire items and is null until assigned.
    /// </summary>
    public class LotTarifHoraire
    {
        [JsonProperty(PropertyName = "attestation")]
        public int? Attestation { get; set; }

        [JsonProperty(PropertyName = "accuseReception")]
        public string AccuseReception { get; set; }

        [JsonProperty(PropertyName = "numeroEchange")]
        public string NumeroEchange { get; set; }

        [JsonProperty(PropertyName = "professionnel")]
        public Professionnel Professionnel { get; set; }

        [JsonProperty(PropertyName = "tarifHoraires")]
        public List<TarifHoraire> TarifHoraires { get; set; }

        public LotTarifHoraire()
        {
        }
    }
}
