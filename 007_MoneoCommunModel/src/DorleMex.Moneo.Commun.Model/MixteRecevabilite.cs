/*
 * Holds the recevabilite data attached to a RemunerationMixte, mapped to JSON by Newtonsoft
 * attributes. It has two integer numbers, a Statut string, a list of MessageExplicatif and an
 * optional total paid amount. Equals and GetHashCode cover all five fields, and Clone gives a
 * shallow copy. The message list takes part by reference rather than by content in both Equals and
 * GetHashCode.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DorleMex.Moneo.Commun.Model
{
    public class MixteRecevabilite : IEquatable<MixteRecevabilite>, ICloneable
    {

        /// <summary>
        /// This is not nullable, so when the JSON omits it the property keeps 0, and that 0 is what
        /// equality and hashing see.
        /// </summary>
        [JsonProperty("numeroControleExterne", Required = Required.Default)]
        public int NumeroControleExterne { get; set; }

        [JsonProperty("numeroAttestation", Required = Required.Default)]
        public int NumeroAttestation { get; set; }

        [JsonProperty("statut", Required = Required.Default)]
        public string Statut { get; set; }

        [JsonProperty("messagesExplicatifs", Required = Required.Default)]
        public List<MessageExplicatif> MessagesExplicatifs { get; set; }

        [JsonProperty("montantTotalPaye", Required = Required.Default)]
        public int? MontantTotalPaye { get; set; }

        public bool Equals(MixteRecevabilite other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // Object.Equals on two lists falls back to List<T>'s inherited reference equality. The
            // messages therefore match only when both are null or both point to the same list, and
            // two separate lists with equal contents do not match.
            return NumeroControleExterne == other.NumeroControleExterne
                && NumeroAttestation == other.NumeroAttestation
                && Statut == other.Statut
                && Object.Equals(MessagesExplicatifs, other.MessagesExplicatifs)
                && MontantTotalPaye == other.MontantTotalPaye;
        }

        public override int GetHashCode()
        {
            int hashcode = NumeroControleExterne.GetHashCode();
            hashcode = (hashcode * 397) ^ NumeroAttestation.GetHashCode();
            hashcode = (hashcode * 397) ^ (Statut != null ? Statut.GetHashCode() : 0);
            // This matches Equals: List<T>.GetHashCode is the reference-based default, so another
            // list instance with equal contents usually hashes differently.
            hashcode = (hashcode * 397) ^ (MessagesExplicatifs != null ? MessagesExplicatifs.GetHashCode() : 0);
            hashcode = (hashcode * 397) ^ MontantTotalPaye.GetHashCode();
            return hashcode;
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            MixteRecevabilite x = obj as MixteRecevabilite;
            if (x is null)
                return false;
            return Equals(x);
        }

        object ICloneable.Clone()
        {
            return MemberwiseClone();
        }
        /// <summary>
        /// Shallow copy: the clone shares the same MessagesExplicatifs list, which keeps it equal
        /// to the original under the reference comparison above.
        /// </summary>
        public MixteRecevabilite Clone()
        {
            return (MixteRecevabilite)MemberwiseClone();
        }
    }
}
