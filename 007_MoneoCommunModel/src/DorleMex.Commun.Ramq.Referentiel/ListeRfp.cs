namespace DorleMex.Commun.Ramq.Referentiel
{
    using System.Xml.Serialization;

    /// <summary>
    /// Base des conteneurs de liste générés des fichiers RFP de la RAMQ : le texte mêlé aux éléments de la liste.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public abstract class ListeRfp {

        [System.Xml.Serialization.XmlTextAttribute()]
        public string[] Text { get; set; }
    }
}
