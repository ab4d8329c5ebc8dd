namespace DorleMex.Commun.Ramq.Referentiel.CodeFacturation.Omni
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ramq-gouv-qc-ca:RFP", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        en_cab_seulm,
        
        en_etab_seulm,
    }
}
