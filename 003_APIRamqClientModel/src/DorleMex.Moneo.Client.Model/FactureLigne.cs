/*
 * Billing line that COM clients reach through IFactureLigne. Numbers, amounts and dates are stored
 * as nullable values and mirrored by Str properties: reading formats through ParseUtils or
 * DateUtils, and writing parses back into the same field, so callers can use either view. Nested
 * objects carry the billing code, reference place, referring professional and dental detail. Two
 * lists, context elements and other professionals, are filled and read through add, index-or-null
 * and count helpers.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("DD084BB5-D9E1-444D-9ACF-775A08EB2F63")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class FactureLigne : IFactureLigne
    {
        public string IdClient { get; set; }
        public int? Numero { get; set; }
        public string StrNumero
        {
            get => ParseUtils.ToString(Numero);
            set => Numero = ParseUtils.ToNullableInt(value);
        }
        public int? Role { get; set; }
        public string StrRole
        {
            get => ParseUtils.ToString(Role);
            set => Role = ParseUtils.ToNullableInt(value);
        }
        public DateTime? DateService { get; set; }
        public string StrDateService
        {
            get => DateUtils.ToDateString(DateService);
            set => DateService = DateUtils.ToNullableDateTime(value);
        }
        public DateTime? DateFinService { get; set; }
        public string StrDateFinService
        {
            get => DateUtils.ToDateString(DateFinService);
            set => DateFinService = DateUtils.ToNullableDateTime(value);
        }
        /// <summary>
        /// The start and end times, like HeureRealisationExamen and HeureReceptionAppel further
        /// down, are plain strings with no parsing or format check. They are kept apart from their
        /// date fields.
        /// </summary>
        public string HeureDebutService { get; set; }
        public string HeureFinService { get; set; }
        /// <summary>
        /// Amounts are held as int?, so they can stay unset as null and cannot carry fractions.
        /// </summary>
        public int? MontantPercu { get; set; }
        public string StrMontantPercu
        {
            get => ParseUtils.ToString(MontantPercu);
            set => MontantPercu = ParseUtils.ToNullableInt(value);
        }
        public int? MontantPreliminaire { get; set; }
        public string StrMontantPreliminaire
        {
            get => ParseUtils.ToString(MontantPreliminaire);
            set => MontantPreliminaire = ParseUtils.ToNullableInt(value);
        }
        public CodeFacturation CodeFacturation { get; set; }
        public List<ElementContexte> ElementsContextes { get; set; } = new List<ElementContexte>();
        public string CodeReference { get; set; }
        public string CodeOMIM { get; set; }
        public string TypeLieuReference { get; set; }
        public LieuDispensation LieuReference { get; set; }
        public ProfessionnelReference ReferenceProfessionnel { get; set; }
        /// <summary>
        /// Both lists start empty, so Add works on a fresh instance. Add still throws if a list is
        /// later replaced by null.
        /// </summary>
        public List<ProfessionnelReference> AutresProfessionnels { get; set; } = new List<ProfessionnelReference>();
        public DetailFactureLigneDentiste DetailDentiste { get; set; }
        public DateTime? DateAutorisationProtheseAcrylique { get; set; }
        public string StrDateAutorisationProtheseAcrylique
        {
            get => DateUtils.ToDateString(DateAutorisationProtheseAcrylique);
            set => DateAutorisationProtheseAcrylique = DateUtils.ToNullableDateTime(value);
        }
        public DateTime? DateRealisationExamen { get; set; }
        public string StrDateRealisationExamen
        {
            get => DateUtils.ToDateString(DateRealisationExamen);
            set => DateRealisationExamen = DateUtils.ToNullableDateTime(value);
        }
        public string HeureRealisationExamen { get; set; }
        public DateTime? DateReceptionAppel { get; set; }
        public string StrDateReceptionAppel
        {
            get => DateUtils.ToDateString(DateReceptionAppel);
            set => DateReceptionAppel = DateUtils.ToNullableDateTime(value);
        }
        public string HeureReceptionAppel { get; set; }

        /// <summary>
        /// Add goes straight to the list with no null guard, unlike the index and count members.
        /// </summary>
        public void AddElementContexte(ElementContexte item) => ElementsContextes.Add(item);
        /// <summary>
        /// Returns null for an out-of-range index, e.g. index 3 on a two-item list, instead of
        /// throwing.
        /// </summary>
        public ElementContexte GetElementContexteByIndex(int index) => ElementsContextes?.ElementAtOrDefault(index);

        /// <summary>
        /// Reports 0 when the list is null, so callers can loop from 0 to Count - 1 with
        /// GetElementContexteByIndex safely.
        /// </summary>
        public int ElementsContextesCount => ElementsContextes?.Count ?? 0;
        public void AddAutreProfessionnel(ProfessionnelReference item) => AutresProfessionnels.Add(item);
        public ProfessionnelReference GetAutreProfessionnelByIndex(int index) => AutresProfessionnels?.ElementAtOrDefault(index);
        /// <summary>
        /// Same null and range behaviour as the context-element helpers, applied to
        /// AutresProfessionnels.
        /// </summary>
        public int AutresProfessionnelsCount => AutresProfessionnels?.Count ?? 0;
    }
    #endregion
}
