namespace DorleMex.Commun.Ramq.Referentiel.ElementContexte.Omni
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class elm_contxVal_elm_contxUtil_elm_contxListe_cod_factVal_cod_fact {
        
        private long cod_factField;
        
        private System.DateTime dd_effec_cod_factField;
        
        private System.DateTime df_effec_cod_factField;
        
        private bool df_effec_cod_factFieldSpecified;
        
        public long cod_fact {
            get {
                return this.cod_factField;
            }
            set {
                this.cod_factField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dd_effec_cod_fact {
            get {
                return this.dd_effec_cod_factField;
            }
            set {
                this.dd_effec_cod_factField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime df_effec_cod_fact {
            get {
                return this.df_effec_cod_factField;
            }
            set {
                this.df_effec_cod_factField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool df_effec_cod_factSpecified {
            get {
                return this.df_effec_cod_factFieldSpecified;
            }
            set {
                this.df_effec_cod_factFieldSpecified = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ramq-gouv-qc-ca:RFP")]
    public class elm_contxVal_elm_contxUtil_elm_contxListe_cod_fact : ListeRfp {

        [System.Xml.Serialization.XmlElementAttribute("val_cod_fact")]
        public elm_contxVal_elm_contxUtil_elm_contxListe_cod_factVal_cod_fact[] val_cod_fact { get; set; }
    }
}
