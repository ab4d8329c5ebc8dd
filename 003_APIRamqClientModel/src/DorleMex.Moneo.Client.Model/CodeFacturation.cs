/*
 * Billing code that COM clients reach through ICodeFacturation. The numeric code and the agreement
 * number have text views that parse on write and format on read, and measurable elements sit in a
 * list with add, index and count helpers.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Utils;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("A6459221-D49B-4EDC-B8CC-EB46E5A88150")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CodeFacturation : ICodeFacturation
    {
        public int Code { get; set; }
        public string StrCode
        {
            // Reading pads to five characters with leading zeros, e.g. text "42" becomes "00042".
            // Writing text that ParseUtils.IsNumerique rejects stores 0 instead of throwing.
            get => ParseUtils.ToString(Code).PadLeft(5, '0');
            set => Code = ParseUtils.IsNumerique(value) ? ParseUtils.ToInt(value) : 0;
        }
        public string Description { get; set; }
        public SpecialiteMedicale SpecialiteMedicale { get; set; }
        public List<ElementMesurable> ElementsMesurable { get; set; } = new List<ElementMesurable>();
        public string StrNumeroEntente
        {
            get => ParseUtils.ToString(SpecialiteMedicale?.NumeroEntente);
            // The write is silently dropped while SpecialiteMedicale is null, so the specialty
            // must be assigned before this text.
            set { if (SpecialiteMedicale != null) SpecialiteMedicale.NumeroEntente = ParseUtils.ToNullableInt(value); }
        }

        public void AddElementMesurable(ElementMesurable item) => ElementsMesurable.Add(item);
        /// <summary>
        /// The list indexer throws ArgumentOutOfRangeException for an index outside the list rather
        /// than returning null.
        /// </summary>
        public ElementMesurable GetElementMesurable(int index) => ElementsMesurable[index];
        public int ElementsMesurableCount => ElementsMesurable?.Count ?? 0;
    }
    #endregion
}
