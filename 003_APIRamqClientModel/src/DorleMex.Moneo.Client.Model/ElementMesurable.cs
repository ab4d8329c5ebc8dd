/*
 * Measurable element of a billing code: an integer code, a unit enum and an optional value. Each
 * has a text view whose setter parses into the typed field and whose getter formats it back.
 */
using DorleMex.Moneo.Client.Model.Interface;
using DorleMex.Moneo.Commun.Model.Enumeration;
using DorleMex.Moneo.Commun.Utils;
using System;
using System.Runtime.InteropServices;

namespace DorleMex.Moneo.Client.Model
{
    #region COM
    [Guid("F2A87ED1-92E3-4BDF-B019-2667D2DC5004")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ElementMesurable : IElementMesurable
    {
        public int Code { get; set; }
        public string StrCode
        {
            get => ParseUtils.ToString(Code);
            set => Code = ParseUtils.ToInt(value);
        }
        public string Description { get; set; }
        public UniteElementMesurableEnumeration UniteMesure { get; set; }
        public string StrUniteMesure
        {
            get => UniteMesure.ToString();
            // Enum.Parse here is case-sensitive and throws for null or for a name the enum does
            // not define. A numeric string is accepted as the underlying value.
            set => UniteMesure = (UniteElementMesurableEnumeration)Enum.Parse(typeof(UniteElementMesurableEnumeration), value);
        }
        public int? Valeur { get; set; }
        public string StrValeur
        {
            get => ParseUtils.ToString(Valeur);
            set => Valeur = ParseUtils.ToNullableInt(value);
        }
    }
    #endregion
}
