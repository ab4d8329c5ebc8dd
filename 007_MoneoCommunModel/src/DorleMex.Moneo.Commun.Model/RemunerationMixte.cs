/*
 * Holds a mixed remuneration record exchanged as JSON. It carries identifiers and revision, a
 * MixteRecevabilite, Professionnel, LieuDispensation, Departement, period dates, totals,
 * Mandataire, Responsable, approval and category data, the MixteLigne list, and creation and
 * deletion stamps. Equals compares every property, hands nested objects to their own Equals and
 * walks Lignes in order. GetHashCode mixes the same properties so that equal instances hash alike.
 * The == and != operators route through this equality, Clone gives a shallow copy and ToString
 * delegates to ParseUtils.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DorleMex.Moneo.Commun.Model;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DorleMex.Moneo.Commun.Model
{
    public class RemunerationMixte : IEquatable<RemunerationMixte>, ICloneable
    {
        [JsonProperty("idExterne", Required = Required.Default)]
        public string IdExterne { get; set; }

        [JsonProperty("id", Required = Required.Default)]
        public int? Id { get; set; }

        [JsonProperty("idRevision", Required = Required.Default)]
        public int? IdRevision { get; set; }

        /// <summary>
        /// This is compared through MixteRecevabilite.Equals, whose message list matches only by
        /// reference. Two records holding separate non-null message lists are therefore unequal
        /// even when the messages agree.
        /// </summary>
        [JsonProperty("recevabilite", Required = Required.Default)]
        public MixteRecevabilite Recevabilite { get; set; }

        [JsonProperty("professionnel", Required = Required.Default)]
        public Professionnel Professionnel { get; set; }

        [JsonProperty("lieuDispensation", Required = Required.Default)]
        public LieuDispensation LieuDispensation { get; set; }

        [JsonProperty("departement", Required = Required.Default)]
        public string Departement { get; set; }
        /// <summary>
        /// The converter receives the date-only pattern "yyyy-MM-dd". The two timestamps further
        /// down receive "o", the standard .NET round-trip pattern, which keeps the time.
        /// </summary>
        [JsonProperty("dateDebutPeriode", Required = Required.Default)]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDebutPeriode { get; set; }

        [JsonProperty("dateFinPeriode", Required = Required.Default)]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateFinPeriode { get; set; }

        [JsonProperty("renseignementComplementaire", Required = Required.Default)]
        public string RenseignementComplementaire { get; set; }

        [JsonProperty("totalMinuteTravaillee", Required = Required.Default)]
        public int? TotalMinuteTravaillee { get; set; }

        [JsonProperty("nombrePerDiem", Required = Required.Default)]
        public int? NombrePerDiem { get; set; }

        [JsonProperty("considerationSpeciale", Required = Required.Default)]
        public string ConsiderationSpeciale { get; set; }
        /// <summary>
        /// This is compared and hashed through Personnne's value equality over Nom and Prenom.
        /// </summary>
        [JsonProperty("mandataire", Required = Required.Default)]
        public Personnne Mandataire { get; set; }

        [JsonProperty("dateDemande", Required = Required.Default)]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateDemande { get; set; }

        [JsonProperty("responsable", Required = Required.Default)]
        public Responsable Responsable { get; set; }

        [JsonProperty("dateApprobation", Required = Required.Default)]
        [JsonConverter(typeof(DateFormatConverter), "yyyy-MM-dd")]
        public DateTime? DateApprobation { get; set; }

        [JsonProperty("categorie", Required = Required.Default)]
        public string Categorie { get; set; }

        [JsonProperty("sousCategorie", Required = Required.Default)]
        public string SousCategorie { get; set; }

        /// <summary>
        /// Order matters: Lignes is compared with SequenceEqual using MixteLigne.Equals, and a null
        /// list equals only another null list.
        /// </summary>
        [JsonProperty("lignes", Required = Required.Default)]
        public List<MixteLigne> Lignes { get; set; }

        [JsonProperty("supprimeLe", Required = Required.Default)]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTime? SupprimeLe { get; set; }

        [JsonProperty("dateHeureCreation", Required = Required.Default)]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTime? DateHeureCreation { get; set; }

        [JsonProperty("utilisateur", Required = Required.Default)]
        public string Utilisateur { get; set; }


        /// <summary>
        /// Object.Equals(x, y) returns true for two nulls and false when only one is null;
        /// otherwise it calls x.Equals(object). Because == goes through this operator, the Equals
        /// methods below test with "is null" and ReferenceEquals instead, so they never call back
        /// into it.
        /// </summary>
        public static bool operator ==(RemunerationMixte x, RemunerationMixte y)
        {
            return Object.Equals(x, y);
        }

        public static bool operator !=(RemunerationMixte x, RemunerationMixte y)
        {
            return !Object.Equals(x, y);
        }

        public bool Equals(RemunerationMixte other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // Strings and nullables use ==, which compares string values and treats null as equal
            // only to null. The two-argument Equals calls bind to the static Object.Equals, which
            // handles nulls before calling the nested type's Equals. The && chain stops at the
            // first difference.
            return IdExterne == other.IdExterne
                && Id == other.Id
                && IdRevision == other.IdRevision
                && Equals(Recevabilite, other.Recevabilite)
                && Equals(Professionnel, other.Professionnel)
                && Equals(LieuDispensation, other.LieuDispensation)
                && Departement == other.Departement
                && DateDebutPeriode == other.DateDebutPeriode
                && DateFinPeriode == other.DateFinPeriode
                && RenseignementComplementaire == other.RenseignementComplementaire
                && TotalMinuteTravaillee == other.TotalMinuteTravaillee
                && NombrePerDiem == other.NombrePerDiem
                && ConsiderationSpeciale == other.ConsiderationSpeciale
                && Equals(Mandataire, other.Mandataire)
                && DateDemande == other.DateDemande
                && Equals(Responsable, other.Responsable)
                && DateApprobation == other.DateApprobation
                && Categorie == other.Categorie
                && SousCategorie == other.SousCategorie
                && (Lignes == null ? other.Lignes == null
                    : other.Lignes != null && Lignes.SequenceEqual(other.Lignes))
                && SupprimeLe == other.SupprimeLe
                && DateHeureCreation == other.DateHeureCreation
                && Utilisateur == other.Utilisateur;
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // The pattern match rejects any object that is not a RemunerationMixte; instances of
            // derived classes still pass.
            if (!(obj is RemunerationMixte x))
                return false;
            return Equals(x);
        }

        public override int GetHashCode()
        {
            // Built in the same property order as Equals, with null references and null nullables
            // adding 0. Example: IdExterne null and Id 5 give 0*397^5 = 5, then IdRevision 1 gives
            // 5*397^1 = 1985^1 = 1984.
            int hashcode = !(IdExterne is null) ? IdExterne.GetHashCode() : 0;
            hashcode = (hashcode * 397) ^ Id.GetHashCode();
            hashcode = (hashcode * 397) ^ IdRevision.GetHashCode();
            hashcode = (hashcode * 397) ^ (Recevabilite != null ? Recevabilite.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ (Professionnel != null ? Professionnel.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ (LieuDispensation != null ? LieuDispensation.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ (Departement != null ? Departement.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ DateDebutPeriode.GetHashCode();
            hashcode = (hashcode * 397) ^ DateFinPeriode.GetHashCode();
            hashcode = (hashcode * 397) ^ (RenseignementComplementaire != null ? RenseignementComplementaire.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ TotalMinuteTravaillee.GetHashCode();
            hashcode = (hashcode * 397) ^ NombrePerDiem.GetHashCode();
            hashcode = (hashcode * 397) ^ (ConsiderationSpeciale != null ? ConsiderationSpeciale.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ (Mandataire != null ? Mandataire.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ DateDemande.GetHashCode();
            hashcode = (hashcode * 397) ^ (Responsable != null ? Responsable.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ DateApprobation.GetHashCode();
            hashcode = (hashcode * 397) ^ (Categorie != null ? Categorie.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ (SousCategorie != null ? SousCategorie.GetHashCode() : 0);
            // Only the count of Lignes is mixed in, which agrees with the SequenceEqual test
            // because equal sequences have the same count.
            hashcode = (hashcode * 397) ^ (Lignes != null ? Lignes.Count : 0);
            hashcode = (hashcode * 397) ^ SupprimeLe.GetHashCode();
            hashcode = (hashcode * 397) ^ DateHeureCreation.GetHashCode();
            hashcode = (hashcode * 397) ^ (Utilisateur != null ? Utilisateur.GetHashCode() : 0);

            return hashcode;
        }

        object ICloneable.Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares Recevabilite, Professionnel,
        /// Responsable, Mandataire and the Lignes list with the original. Editing a line through
        /// the clone also changes the original.
        /// </summary>
        public RemunerationMixte Clone()
        {
            return (RemunerationMixte)MemberwiseClone();
        }

        public override string ToString()
        {
            // Delegates to ParseUtils.ToSerializeObject with Formatting.None, Newtonsoft's setting
            // for no indentation, and passes null as the last argument.
            return ParseUtils.ToSerializeObject(this, Formatting.None, null);
        }
    }
}
