namespace DorleMex.Commun.Ramq.Referentiel.Dentiste
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="urn:ramq-gouv-qc-ca:RFP", IsNullable=false)]
    public class comb_surf_dent {
    
        private string cod_fich_ext_aide_saisField;
        
        private string no_versi_fichField;
        
        private System.DateTime dat_extrField;
        
        private comb_surf_dentVal_comb_surf_dent[] liste_val_comb_surf_dentField;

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
        
        [System.Xml.Serialization.XmlArrayItemAttribute("val_comb_surf_dent", IsNullable=false)]
        public comb_surf_dentVal_comb_surf_dent[] liste_val_comb_surf_dent {
            get {
                return this.liste_val_comb_surf_dentField;
            }
            set {
                this.liste_val_comb_surf_dentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class comb_surf_dentVal_comb_surf_dent {
    
        private string cod_comb_surf_dentField;
        
        private string des_comb_surf_dentField;
        
        private int nbr_surf_dentField;
        
        private string[] liste_cpo_surf_dentField;
        
        public string cod_comb_surf_dent {
            get {
                return this.cod_comb_surf_dentField;
            }
            set {
                this.cod_comb_surf_dentField = value;
            }
        }
        
        public string des_comb_surf_dent {
            get {
                return this.des_comb_surf_dentField;
            }
            set {
                this.des_comb_surf_dentField = value;
            }
        }
        
        public int nbr_surf_dent {
            get {
                return this.nbr_surf_dentField;
            }
            set {
                this.nbr_surf_dentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("cod_cpo_surf_dent", IsNullable=false)]
        public string[] liste_cpo_surf_dent {
            get {
                return this.liste_cpo_surf_dentField;
            }
            set {
                this.liste_cpo_surf_dentField = value;
            }
        }
    }
}
