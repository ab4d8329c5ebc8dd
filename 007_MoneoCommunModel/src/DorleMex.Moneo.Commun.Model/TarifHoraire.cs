/*
 * Holds a TarifHoraire record exchanged as JSON. It has the shape of RemunerationMixte minus
 * Departement and NombrePerDiem, with a TarifHoraireRecevabilite and TarifHoraireLigne entries in
 * Lignes. Equals and GetHashCode cover every property except SupprimeLe, and the == and !=
 * operators route through that equality. ToString delegates to ParseUtils. Unlike
 * RemunerationMixte, it has no Clone.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DorleMex.Moneo.Commun.Utils;
using DorleMex.Moneo.Commun.Utils.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DorleMex.Moneo.Commun.Model
{
    public class TarifHoraire : IEquatable<TarifHoraire>
    {
        [JsonProperty("idExterne", Required = Required.Default)]
        public string IdExterne { get; set; }

        [JsonProperty("id", Required = Required.Default)]
        public int? Id { get; set; }

        [JsonProperty("idRevision", Required = Required.Default)]
        public int? IdRevision { get; set; }

        /// <summary>
        /// This is compared and hashed through TarifHoraireRecevabilite's own Equals and
        /// GetHashCode.
        /// </summary>
        [JsonProperty("recevabilite", Required = Required.Default)]
        public TarifHoraireRecevabilite Recevabilite { get; set; }

        [JsonProperty("professionnel", Required = Required.Default)]
        public Professionnel Professionnel { get; set; }

        [JsonProperty("lieuDispensation", Required = Required.Default)]
        public LieuDispensation LieuDispensation { get; set; }
        /// <summary>
        /// The date fields receive the date-only pattern "yyyy-MM-dd", but equality compares the
        /// full DateTime, time included.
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

        [JsonProperty("considerationSpeciale", Required = Required.Default)]
        public string ConsiderationSpeciale { get; set; }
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
        /// Order matters: Lignes is compared with SequenceEqual using TarifHoraireLigne's equality,
        /// and a null list equals only another null list.
        /// </summary>
        [JsonProperty("lignes", Required = Required.Default)]
        public List<TarifHoraireLigne> Lignes { get; set; }

        [JsonProperty("utilisateur", Required = Required.Default)]
        public string Utilisateur { get; set; }

        /// <summary>
        /// The converter receives "o", the standard .NET round-trip pattern, which keeps the time
        /// of creation.
        /// </summary>
        [JsonProperty("dateHeureCreation", Required = Required.Default)]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTime? DateHeureCreation { get; set; }

        /// <summary>
        /// SupprimeLe is read and written as JSON but takes no part in Equals or GetHashCode, so
        /// two records that differ only here are equal and hash alike.
        /// </summary>
        [JsonProperty("supprimeLe", Required = Required.Default)]
        [JsonConverter(typeof(DateFormatConverter), "o")]
        public DateTime? SupprimeLe { get; set; }

        /// <summary>
        /// Object.Equals handles two nulls and a single null itself and otherwise calls the virtual
        /// Equals(object). Because of this, comparing with null through == never recurses into this
        /// operator.
        /// </summary>
        public static bool operator ==(TarifHoraire x, TarifHoraire y)
        {
            return Object.Equals(x, y);
        }

        public static bool operator !=(TarifHoraire x, TarifHoraire y)
        {
            return !Object.Equals(x, y);
        }

        public bool Equals(TarifHoraire other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // The two-argument Equals binds to the static Object.Equals. For two non-null strings
            // it calls string's value Equals, so it gives the same result as == on strings. The
            // remaining nested objects are handled the same way.
            return Equals(IdExterne, other.IdExterne)
                && Id == other.Id
                && IdRevision == other.IdRevision
                && Equals(Recevabilite, other.Recevabilite)
                && Equals(Professionnel, other.Professionnel)
                && Equals(LieuDispensation, other.LieuDispensation)
                && DateDebutPeriode == other.DateDebutPeriode
                && DateFinPeriode == other.DateFinPeriode
                && RenseignementComplementaire == other.RenseignementComplementaire
                && TotalMinuteTravaillee == other.TotalMinuteTravaillee
                && ConsiderationSpeciale == other.ConsiderationSpeciale
                && Equals(Mandataire, other.Mandataire)
                && DateDemande == other.DateDemande
                && Equals(Responsable, other.Responsable)
                && DateApprobation == other.DateApprobation
                && Categorie == other.Categorie
                && SousCategorie == other.SousCategorie
                && (Lignes == null ? other.Lignes == null
                    : other.Lignes != null && Lignes.SequenceEqual(other.Lignes))
                && Utilisateur == other.Utilisateur
                && DateHeureCreation == other.DateHeureCreation;
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // The pattern match rejects any object that is not a TarifHoraire; instances of
            // derived classes still pass.
            if (!(obj is TarifHoraire x))
                return false;
            return Equals(x);
        }

        public override int GetHashCode()
        {
            // Properties are mixed in the same order as Equals compares them, with nulls adding 0.
            // Example: IdExterne null and Id 3 give 3, then IdRevision 2 gives 3*397^2 = 1191^2 =
            // 1189.
            int hashcode = IdExterne != null ? IdExterne.GetHashCode() : 0;
            hashcode = (hashcode * 397) ^ Id.GetHashCode();
            hashcode = (hashcode * 397) ^ IdRevision.GetHashCode();
            hashcode = (hashcode * 397) ^ (Recevabilite != null ? Recevabilite.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ (Professionnel != null ? Professionnel.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ (LieuDispensation != null ? LieuDispensation.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ DateDebutPeriode.GetHashCode();
            hashcode = (hashcode * 397) ^ DateFinPeriode.GetHashCode();
            hashcode = (hashcode * 397) ^ (RenseignementComplementaire != null ? RenseignementComplementaire.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ TotalMinuteTravaillee.GetHashCode();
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
            hashcode = (hashcode * 397) ^ (Utilisateur != null ? Utilisateur.GetHashCode() : 0);
            // The chain ends with DateHeureCreation and leaves SupprimeLe out, which keeps the
            // hash in step with Equals.
            hashcode = (hashcode * 397) ^ DateHeureCreation.GetHashCode();
            return hashcode;
        }

        public override string ToString()
        {
            // Delegates to ParseUtils.ToSerializeObject with Formatting.None, Newtonsoft's setting
            // for no indentation, and passes null as the last argument.
            return ParseUtils.ToSerializeObject(this, Formatting.None, null);
        }
    }
}
