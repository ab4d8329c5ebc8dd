namespace DorleMex.Commun.Ramq.Referentiel.Dentiste
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ramq-gouv-qc-ca:RFP", IsNullable=false)]
    public class site_trait_denta {
    
        private string cod_fich_ext_aide_saisField;
        
        private string no_versi_fichField;
        
        private System.DateTime dat_extrField;
        
        private site_trait_dentaListe_site_trait_denta[] liste_site_trait_dentaField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string cod_fich_ext_aide_sais {
            get {
                return this.cod_fich_ext_aide_saisField;
            }
            set {
                this.cod_fich_ext_aide_saisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string no_versi_fich {
            get {
                return this.no_versi_fichField;
            }
            set {
                this.no_versi_fichField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dat_extr {
            get {
                return this.dat_extrField;
            }
            set {
                this.dat_extrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("liste_site_trait_denta")]
        public site_trait_dentaListe_site_trait_denta[] liste_site_trait_denta {
            get {
                return this.liste_site_trait_dentaField;
            }
            set {
                this.liste_site_trait_dentaField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class site_trait_dentaListe_site_trait_denta {

        public string cod_site_trait_denta { get; set; }
        public string des_site_trait_denta { get; set; }
    }
}
