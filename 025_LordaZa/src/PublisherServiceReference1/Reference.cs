namespace LordaZa.PublisherServiceReference1 {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="JqbReport", Namespace="http://schemas.datacontract.org/2004/07/SolbeTix")]
    [System.SerializableAttribute()]
    public class JqbReport : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private uint jqbJslNeiPanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private uint jqbJslWaiPanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte mZiDingYi1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte mZiDingYi2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfBuyPrice1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfBuyPrice2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfBuyPrice3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfBuyPrice4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfBuyPrice5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfBuyVolume1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfBuyVolume2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfBuyVolume3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfBuyVolume4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfBuyVolume5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfHighField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfLastCloseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfLowField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfNewPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfOpenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfSellPrice1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfSellPrice2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfSellPrice3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfSellPrice4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfSellPrice5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfSellVolume1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfSellVolume2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfSellVolume3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfSellVolume4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfSellVolume5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float mfVolumeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int mlabelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mszNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private uint mtimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ushort mwMarketField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint jqbJslNeiPan {
            get {
                return this.jqbJslNeiPanField;
            }
            set {
                if ((this.jqbJslNeiPanField.Equals(value) != true)) {
                    this.jqbJslNeiPanField = value;
                    this.RaisePropertyChanged("jqbJslNeiPan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint jqbJslWaiPan {
            get {
                return this.jqbJslWaiPanField;
            }
            set {
                if ((this.jqbJslWaiPanField.Equals(value) != true)) {
                    this.jqbJslWaiPanField = value;
                    this.RaisePropertyChanged("jqbJslWaiPan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte mZiDingYi1 {
            get {
                return this.mZiDingYi1Field;
            }
            set {
                if ((this.mZiDingYi1Field.Equals(value) != true)) {
                    this.mZiDingYi1Field = value;
                    this.RaisePropertyChanged("mZiDingYi1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte mZiDingYi2 {
            get {
                return this.mZiDingYi2Field;
            }
            set {
                if ((this.mZiDingYi2Field.Equals(value) != true)) {
                    this.mZiDingYi2Field = value;
                    this.RaisePropertyChanged("mZiDingYi2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfAmount {
            get {
                return this.mfAmountField;
            }
            set {
                if ((this.mfAmountField.Equals(value) != true)) {
                    this.mfAmountField = value;
                    this.RaisePropertyChanged("mfAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfBuyPrice1 {
            get {
                return this.mfBuyPrice1Field;
            }
            set {
                if ((this.mfBuyPrice1Field.Equals(value) != true)) {
                    this.mfBuyPrice1Field = value;
                    this.RaisePropertyChanged("mfBuyPrice1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfBuyPrice2 {
            get {
                return this.mfBuyPrice2Field;
            }
            set {
                if ((this.mfBuyPrice2Field.Equals(value) != true)) {
                    this.mfBuyPrice2Field = value;
                    this.RaisePropertyChanged("mfBuyPrice2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfBuyPrice3 {
            get {
                return this.mfBuyPrice3Field;
            }
            set {
                if ((this.mfBuyPrice3Field.Equals(value) != true)) {
                    this.mfBuyPrice3Field = value;
                    this.RaisePropertyChanged("mfBuyPrice3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfBuyPrice4 {
            get {
                return this.mfBuyPrice4Field;
            }
            set {
                if ((this.mfBuyPrice4Field.Equals(value) != true)) {
                    this.mfBuyPrice4Field = value;
                    this.RaisePropertyChanged("mfBuyPrice4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfBuyPrice5 {
            get {
                return this.mfBuyPrice5Field;
            }
            set {
                if ((this.mfBuyPrice5Field.Equals(value) != true)) {
                    this.mfBuyPrice5Field = value;
                    this.RaisePropertyChanged("mfBuyPrice5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfBuyVolume1 {
            get {
                return this.mfBuyVolume1Field;
            }
            set {
                if ((this.mfBuyVolume1Field.Equals(value) != true)) {
                    this.mfBuyVolume1Field = value;
                    this.RaisePropertyChanged("mfBuyVolume1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfBuyVolume2 {
            get {
                return this.mfBuyVolume2Field;
            }
            set {
                if ((this.mfBuyVolume2Field.Equals(value) != true)) {
                    this.mfBuyVolume2Field = value;
                    this.RaisePropertyChanged("mfBuyVolume2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfBuyVolume3 {
            get {
                return this.mfBuyVolume3Field;
            }
            set {
                if ((this.mfBuyVolume3Field.Equals(value) != true)) {
                    this.mfBuyVolume3Field = value;
                    this.RaisePropertyChanged("mfBuyVolume3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfBuyVolume4 {
            get {
                return this.mfBuyVolume4Field;
            }
            set {
                if ((this.mfBuyVolume4Field.Equals(value) != true)) {
                    this.mfBuyVolume4Field = value;
                    this.RaisePropertyChanged("mfBuyVolume4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfBuyVolume5 {
            get {
                return this.mfBuyVolume5Field;
            }
            set {
                if ((this.mfBuyVolume5Field.Equals(value) != true)) {
                    this.mfBuyVolume5Field = value;
                    this.RaisePropertyChanged("mfBuyVolume5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfHigh {
            get {
                return this.mfHighField;
            }
            set {
                if ((this.mfHighField.Equals(value) != true)) {
                    this.mfHighField = value;
                    this.RaisePropertyChanged("mfHigh");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfLastClose {
            get {
                return this.mfLastCloseField;
            }
            set {
                if ((this.mfLastCloseField.Equals(value) != true)) {
                    this.mfLastCloseField = value;
                    this.RaisePropertyChanged("mfLastClose");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfLow {
            get {
                return this.mfLowField;
            }
            set {
                if ((this.mfLowField.Equals(value) != true)) {
                    this.mfLowField = value;
                    this.RaisePropertyChanged("mfLow");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfNewPrice {
            get {
                return this.mfNewPriceField;
            }
            set {
                if ((this.mfNewPriceField.Equals(value) != true)) {
                    this.mfNewPriceField = value;
                    this.RaisePropertyChanged("mfNewPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfOpen {
            get {
                return this.mfOpenField;
            }
            set {
                if ((this.mfOpenField.Equals(value) != true)) {
                    this.mfOpenField = value;
                    this.RaisePropertyChanged("mfOpen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfSellPrice1 {
            get {
                return this.mfSellPrice1Field;
            }
            set {
                if ((this.mfSellPrice1Field.Equals(value) != true)) {
                    this.mfSellPrice1Field = value;
                    this.RaisePropertyChanged("mfSellPrice1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfSellPrice2 {
            get {
                return this.mfSellPrice2Field;
            }
            set {
                if ((this.mfSellPrice2Field.Equals(value) != true)) {
                    this.mfSellPrice2Field = value;
                    this.RaisePropertyChanged("mfSellPrice2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfSellPrice3 {
            get {
                return this.mfSellPrice3Field;
            }
            set {
                if ((this.mfSellPrice3Field.Equals(value) != true)) {
                    this.mfSellPrice3Field = value;
                    this.RaisePropertyChanged("mfSellPrice3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfSellPrice4 {
            get {
                return this.mfSellPrice4Field;
            }
            set {
                if ((this.mfSellPrice4Field.Equals(value) != true)) {
                    this.mfSellPrice4Field = value;
                    this.RaisePropertyChanged("mfSellPrice4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfSellPrice5 {
            get {
                return this.mfSellPrice5Field;
            }
            set {
                if ((this.mfSellPrice5Field.Equals(value) != true)) {
                    this.mfSellPrice5Field = value;
                    this.RaisePropertyChanged("mfSellPrice5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfSellVolume1 {
            get {
                return this.mfSellVolume1Field;
            }
            set {
                if ((this.mfSellVolume1Field.Equals(value) != true)) {
                    this.mfSellVolume1Field = value;
                    this.RaisePropertyChanged("mfSellVolume1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfSellVolume2 {
            get {
                return this.mfSellVolume2Field;
            }
            set {
                if ((this.mfSellVolume2Field.Equals(value) != true)) {
                    this.mfSellVolume2Field = value;
                    this.RaisePropertyChanged("mfSellVolume2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfSellVolume3 {
            get {
                return this.mfSellVolume3Field;
            }
            set {
                if ((this.mfSellVolume3Field.Equals(value) != true)) {
                    this.mfSellVolume3Field = value;
                    this.RaisePropertyChanged("mfSellVolume3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfSellVolume4 {
            get {
                return this.mfSellVolume4Field;
            }
            set {
                if ((this.mfSellVolume4Field.Equals(value) != true)) {
                    this.mfSellVolume4Field = value;
                    this.RaisePropertyChanged("mfSellVolume4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfSellVolume5 {
            get {
                return this.mfSellVolume5Field;
            }
            set {
                if ((this.mfSellVolume5Field.Equals(value) != true)) {
                    this.mfSellVolume5Field = value;
                    this.RaisePropertyChanged("mfSellVolume5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float mfVolume {
            get {
                return this.mfVolumeField;
            }
            set {
                if ((this.mfVolumeField.Equals(value) != true)) {
                    this.mfVolumeField = value;
                    this.RaisePropertyChanged("mfVolume");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int mlabel {
            get {
                return this.mlabelField;
            }
            set {
                if ((this.mlabelField.Equals(value) != true)) {
                    this.mlabelField = value;
                    this.RaisePropertyChanged("mlabel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mszName {
            get {
                return this.mszNameField;
            }
            set {
                if ((object.ReferenceEquals(this.mszNameField, value) != true)) {
                    this.mszNameField = value;
                    this.RaisePropertyChanged("mszName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint mtime {
            get {
                return this.mtimeField;
            }
            set {
                if ((this.mtimeField.Equals(value) != true)) {
                    this.mtimeField = value;
                    this.RaisePropertyChanged("mtime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ushort mwMarket {
            get {
                return this.mwMarketField;
            }
            set {
                if ((this.mwMarketField.Equals(value) != true)) {
                    this.mwMarketField = value;
                    this.RaisePropertyChanged("mwMarket");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="MyCollectionOfJqbReport", ItemName="JqbReport", Namespace="http://schemas.datacontract.org/2004/07/Publisher")]
    [System.SerializableAttribute()]
    public class MyCollectionOfJqbReport : System.Collections.Generic.List<LordaZa.PublisherServiceReference1.JqbReport> {
        
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="MyCollectionOfint", ItemName="int", Namespace="http://schemas.datacontract.org/2004/07/Publisher")]
    [System.SerializableAttribute()]
    public class MyCollectionOfint : System.Collections.Generic.List<int> {
        
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="MyCollectionOfArrayOfKeyValueOfstringMyCollectionOfintE82P8ouD", ItemName="ArrayOfKeyValueOfstringMyCollectionOfintE82P8ouD", Namespace="http://schemas.datacontract.org/2004/07/Publisher")]
    [System.SerializableAttribute()]
    public class MyCollectionOfArrayOfKeyValueOfstringMyCollectionOfintE82P8ouD : System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, LordaZa.PublisherServiceReference1.MyCollectionOfint>> {
        
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="MyCollectionOfMyCollectionOfstring", ItemName="MyCollectionOfstring", Namespace="http://schemas.datacontract.org/2004/07/Publisher")]
    [System.SerializableAttribute()]
    public class MyCollectionOfMyCollectionOfstring : System.Collections.Generic.List<LordaZa.PublisherServiceReference1.MyCollectionOfstring> {
        
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="MyCollectionOfstring", ItemName="string", Namespace="http://schemas.datacontract.org/2004/07/Publisher")]
    [System.SerializableAttribute()]
    public class MyCollectionOfstring : System.Collections.Generic.List<string> {
        
    }
}
