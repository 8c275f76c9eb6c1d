/*
 * Declares three data contract classes that the data contract serializer fills from service
 * messages and writes back out, and that other code can watch for edits through
 * INotifyPropertyChanged. All three follow one pattern. Private backing fields sit behind public
 * properties marked as data members, and the serializer reads and writes through those properties.
 * Each setter compares the new value with the stored one, stores it, and then calls the class's
 * own RaisePropertyChanged. The classes share no base type and no state: each instance holds its
 * own extension data and its own subscriber list. Element names on the wire come from the property
 * names and go out in ordinal order of those names, not in declaration order.
 */
namespace CalmeVel.EltevanServiceReferenceCL {
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RENVAREN_SUBE_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel")]
    [global::System.SerializableAttribute()]
    public class RENVAREN_SUBE_S : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// RENVAREN_SUBE_S carries one branch record. Its wire name and namespace come from the
        /// DataContract attribute, not from the class name. Renaming the class does not affect the
        /// wire, but editing the attribute's Name or Namespace stops it matching the service. This
        /// field holds members the service sends that this contract does not declare, and returns
        /// them on the next send. [NonSerialized] keeps it out of [Serializable] binary copies,
        /// where those members are lost.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField matters only to [Serializable] formatting, which stores fields by name: a
        /// stream that lacks this field still loads, leaving it null. Renaming a backing field
        /// therefore breaks such streams, while the data contract wire, keyed on the property name,
        /// is unaffected.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ATTRIBUTE1Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ATTRIBUTE11Field;
        
        /// <summary>
        /// Nullable so that an absent or nil element comes back as null rather than 0. Callers can
        /// tell "no value" apart from a real 0 here, unlike the plain int fields.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE11_IDField;
        
        /// <summary>
        /// Plain int: a message without this element leaves the field at 0, and a message that
        /// carries 0 gives the same result, so the two cases cannot be told apart after
        /// deserialization.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ATTRIBUTE12Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE12_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ATTRIBUTE13Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE13_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ATTRIBUTE14Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE14_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ATTRIBUTE15Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE15_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ATTRIBUTE16Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE16_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ATTRIBUTE17Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE17_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ATTRIBUTE18Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE18_IDField;
        
        /// <summary>
        /// Declaration order has no effect on the wire. Members are written in ordinal order of
        /// their names, so ATTRIBUTE18_ID ('8' is 0x38) goes out before ATTRIBUTE1_ID ('_' is
        /// 0x5F), and ATTRIBUTE11 goes out before ATTRIBUTE11_ID because the shorter name sorts
        /// first.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE1_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ATTRIBUTE2Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE2_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE3_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ATTRIBUTE5Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE5_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ATTRIBUTE6Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE6_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ATTRIBUTE7Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE7_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ATTRIBUTE8Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<long> ATTRIBUTE8_IDField;
        
        /// <summary>
        /// Stored as a plain int with no range check, so any Int32 the service sends is accepted as
        /// is; nothing here limits it to particular values.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CLOSEDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CODEField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CODE3Field;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NODELIVERYField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NOSHIPMENTField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ODT_NODELIVERYField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ODT_NOSHIPMENTField;
        
        /// <summary>
        /// A short holds -32768 to 32767, so an element carrying 40000 makes deserialization of the
        /// whole object fail rather than truncating the value.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<short> PP_TIPField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string REGIONField;
        
        /// <summary>
        /// Non-nullable long: a missing element leaves 0, but an element sent as nil cannot be
        /// stored in a long and makes deserialization fail.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long REGION_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SALESORG_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<int> SIRKET_KODUField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string STOREBRANDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long STOREBRAND_IDField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string STORETYPEField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long STORETYPE_IDField;
        
        /// <summary>
        /// A nullable DateTime keeps its Kind through the data contract serializer: Utc values are
        /// written with a 'Z' suffix, Local values with an offset, and Unspecified values with
        /// neither.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<global::System.DateTime> SUBE_ACILIS_TARIHIField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SUBE_ADIField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SUBE_ADRESField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<global::System.DateTime> SUBE_KAPANIS_TARIHIField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<int> SUBE_SATIS_KANALField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ULKE_KODUField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long WH_IDField;
        
        /// <summary>
        /// The serializer calls the getter when writing and the setter when reading. Unlike the
        /// data members, the setter skips the change check and raises no event. Setting null
        /// discards whatever unknown members were captured, so the next send omits them.
        /// Browsable(false) keeps it out of property grids.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// DataMember without a Name makes the element name equal to the property name. Renaming
        /// this property changes the wire name, so the service stops recognising it. With the
        /// default EmitDefaultValue, a null value is still written, as a nil element.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ATTRIBUTE1 {
            get {
                return this.ATTRIBUTE1Field;
            }
            set {
                // Comparison is by reference: null over null is a no-op, while a new string
                // holding the same text as the current one still assigns and raises the event.
                if ((object.ReferenceEquals(this.ATTRIBUTE1Field, value) != true)) {
                    this.ATTRIBUTE1Field = value;
                    this.RaisePropertyChanged("ATTRIBUTE1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ATTRIBUTE11 {
            get {
                return this.ATTRIBUTE11Field;
            }
            set {
                if ((object.ReferenceEquals(this.ATTRIBUTE11Field, value) != true)) {
                    this.ATTRIBUTE11Field = value;
                    this.RaisePropertyChanged("ATTRIBUTE11");
                }
            }
        }
        
        /// <summary>
        /// The serializer sets this through the setter during deserialization. At that point the
        /// object has not been constructed normally and has no subscribers, so the null check in
        /// RaisePropertyChanged skips the notification.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE11_ID {
            get {
                return this.ATTRIBUTE11_IDField;
            }
            set {
                // Nullable Equals boxes the argument: null over null and 5 over 5 return true and
                // do nothing, while null over 5 or 5 over null return false, so the value is
                // stored and the event is raised.
                if ((this.ATTRIBUTE11_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE11_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE11_ID");
                }
            }
        }
        
        /// <summary>
        /// Unlike ATTRIBUTE11 this member is an int, so the element text must parse as a 32-bit
        /// integer; text such as "A1" makes deserialization fail.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ATTRIBUTE12 {
            get {
                return this.ATTRIBUTE12Field;
            }
            set {
                // Value comparison: writing 7 over 7 raises nothing, and the first write of 0 to a
                // fresh instance is also silent because the field already holds 0.
                if ((this.ATTRIBUTE12Field.Equals(value) != true)) {
                    this.ATTRIBUTE12Field = value;
                    this.RaisePropertyChanged("ATTRIBUTE12");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE12_ID {
            get {
                return this.ATTRIBUTE12_IDField;
            }
            set {
                if ((this.ATTRIBUTE12_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE12_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE12_ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ATTRIBUTE13 {
            get {
                return this.ATTRIBUTE13Field;
            }
            set {
                if ((this.ATTRIBUTE13Field.Equals(value) != true)) {
                    this.ATTRIBUTE13Field = value;
                    this.RaisePropertyChanged("ATTRIBUTE13");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE13_ID {
            get {
                return this.ATTRIBUTE13_IDField;
            }
            set {
                if ((this.ATTRIBUTE13_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE13_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE13_ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ATTRIBUTE14 {
            get {
                return this.ATTRIBUTE14Field;
            }
            set {
                if ((this.ATTRIBUTE14Field.Equals(value) != true)) {
                    this.ATTRIBUTE14Field = value;
                    this.RaisePropertyChanged("ATTRIBUTE14");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE14_ID {
            get {
                return this.ATTRIBUTE14_IDField;
            }
            set {
                if ((this.ATTRIBUTE14_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE14_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE14_ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ATTRIBUTE15 {
            get {
                return this.ATTRIBUTE15Field;
            }
            set {
                if ((this.ATTRIBUTE15Field.Equals(value) != true)) {
                    this.ATTRIBUTE15Field = value;
                    this.RaisePropertyChanged("ATTRIBUTE15");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE15_ID {
            get {
                return this.ATTRIBUTE15_IDField;
            }
            set {
                if ((this.ATTRIBUTE15_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE15_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE15_ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ATTRIBUTE16 {
            get {
                return this.ATTRIBUTE16Field;
            }
            set {
                if ((this.ATTRIBUTE16Field.Equals(value) != true)) {
                    this.ATTRIBUTE16Field = value;
                    this.RaisePropertyChanged("ATTRIBUTE16");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE16_ID {
            get {
                return this.ATTRIBUTE16_IDField;
            }
            set {
                if ((this.ATTRIBUTE16_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE16_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE16_ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ATTRIBUTE17 {
            get {
                return this.ATTRIBUTE17Field;
            }
            set {
                if ((this.ATTRIBUTE17Field.Equals(value) != true)) {
                    this.ATTRIBUTE17Field = value;
                    this.RaisePropertyChanged("ATTRIBUTE17");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE17_ID {
            get {
                return this.ATTRIBUTE17_IDField;
            }
            set {
                if ((this.ATTRIBUTE17_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE17_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE17_ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ATTRIBUTE18 {
            get {
                return this.ATTRIBUTE18Field;
            }
            set {
                if ((this.ATTRIBUTE18Field.Equals(value) != true)) {
                    this.ATTRIBUTE18Field = value;
                    this.RaisePropertyChanged("ATTRIBUTE18");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE18_ID {
            get {
                return this.ATTRIBUTE18_IDField;
            }
            set {
                if ((this.ATTRIBUTE18_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE18_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE18_ID");
                }
            }
        }
        
        /// <summary>
        /// Same nullable behaviour as the other _ID members: it is null until a message or caller
        /// supplies a value, and a nil element maps back to null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE1_ID {
            get {
                return this.ATTRIBUTE1_IDField;
            }
            set {
                if ((this.ATTRIBUTE1_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE1_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE1_ID");
                }
            }
        }
        
        /// <summary>
        /// Typed as string like ATTRIBUTE1 and ATTRIBUTE11; any text, including empty, is accepted
        /// and stored without trimming or validation.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ATTRIBUTE2 {
            get {
                return this.ATTRIBUTE2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ATTRIBUTE2Field, value) != true)) {
                    this.ATTRIBUTE2Field = value;
                    this.RaisePropertyChanged("ATTRIBUTE2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE2_ID {
            get {
                return this.ATTRIBUTE2_IDField;
            }
            set {
                if ((this.ATTRIBUTE2_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE2_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE2_ID");
                }
            }
        }
        
        /// <summary>
        /// No ATTRIBUTE3 text member sits alongside this ID in the contract, so changing it raises
        /// only the "ATTRIBUTE3_ID" notification.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE3_ID {
            get {
                return this.ATTRIBUTE3_IDField;
            }
            set {
                if ((this.ATTRIBUTE3_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE3_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE3_ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ATTRIBUTE5 {
            get {
                return this.ATTRIBUTE5Field;
            }
            set {
                if ((this.ATTRIBUTE5Field.Equals(value) != true)) {
                    this.ATTRIBUTE5Field = value;
                    this.RaisePropertyChanged("ATTRIBUTE5");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE5_ID {
            get {
                return this.ATTRIBUTE5_IDField;
            }
            set {
                if ((this.ATTRIBUTE5_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE5_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE5_ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ATTRIBUTE6 {
            get {
                return this.ATTRIBUTE6Field;
            }
            set {
                if ((this.ATTRIBUTE6Field.Equals(value) != true)) {
                    this.ATTRIBUTE6Field = value;
                    this.RaisePropertyChanged("ATTRIBUTE6");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE6_ID {
            get {
                return this.ATTRIBUTE6_IDField;
            }
            set {
                if ((this.ATTRIBUTE6_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE6_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE6_ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ATTRIBUTE7 {
            get {
                return this.ATTRIBUTE7Field;
            }
            set {
                if ((this.ATTRIBUTE7Field.Equals(value) != true)) {
                    this.ATTRIBUTE7Field = value;
                    this.RaisePropertyChanged("ATTRIBUTE7");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE7_ID {
            get {
                return this.ATTRIBUTE7_IDField;
            }
            set {
                if ((this.ATTRIBUTE7_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE7_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE7_ID");
                }
            }
        }
        
        /// <summary>
        /// The pattern repeats for each int member: Equals against the stored value, then store,
        /// then notify with the property's exact name. A name passed to RaisePropertyChanged that
        /// differs from the property's name would leave bound listeners unaware of the change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ATTRIBUTE8 {
            get {
                return this.ATTRIBUTE8Field;
            }
            set {
                if ((this.ATTRIBUTE8Field.Equals(value) != true)) {
                    this.ATTRIBUTE8Field = value;
                    this.RaisePropertyChanged("ATTRIBUTE8");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ATTRIBUTE8_ID {
            get {
                return this.ATTRIBUTE8_IDField;
            }
            set {
                if ((this.ATTRIBUTE8_IDField.Equals(value) != true)) {
                    this.ATTRIBUTE8_IDField = value;
                    this.RaisePropertyChanged("ATTRIBUTE8_ID");
                }
            }
        }
        
        /// <summary>
        /// The contract carries this as an int, not a bool, so values beyond 0 and 1 pass through
        /// the client unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CLOSED {
            get {
                return this.CLOSEDField;
            }
            set {
                if ((this.CLOSEDField.Equals(value) != true)) {
                    this.CLOSEDField = value;
                    this.RaisePropertyChanged("CLOSED");
                }
            }
        }
        
        /// <summary>
        /// Reference comparison again, so reassigning a trimmed or re-read copy of the same text
        /// raises the event even though the text is unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CODE {
            get {
                return this.CODEField;
            }
            set {
                if ((object.ReferenceEquals(this.CODEField, value) != true)) {
                    this.CODEField = value;
                    this.RaisePropertyChanged("CODE");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CODE3 {
            get {
                return this.CODE3Field;
            }
            set {
                if ((object.ReferenceEquals(this.CODE3Field, value) != true)) {
                    this.CODE3Field = value;
                    this.RaisePropertyChanged("CODE3");
                }
            }
        }
        
        /// <summary>
        /// Int32 identifier with no nullability: an incoming message without it yields 0, and
        /// nothing here rejects 0 or negative values.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// The four int members NODELIVERY, NOSHIPMENT, ODT_NODELIVERY and ODT_NOSHIPMENT are
        /// independent; setting one never updates another, and each raises only its own name.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NODELIVERY {
            get {
                return this.NODELIVERYField;
            }
            set {
                if ((this.NODELIVERYField.Equals(value) != true)) {
                    this.NODELIVERYField = value;
                    this.RaisePropertyChanged("NODELIVERY");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NOSHIPMENT {
            get {
                return this.NOSHIPMENTField;
            }
            set {
                if ((this.NOSHIPMENTField.Equals(value) != true)) {
                    this.NOSHIPMENTField = value;
                    this.RaisePropertyChanged("NOSHIPMENT");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ODT_NODELIVERY {
            get {
                return this.ODT_NODELIVERYField;
            }
            set {
                if ((this.ODT_NODELIVERYField.Equals(value) != true)) {
                    this.ODT_NODELIVERYField = value;
                    this.RaisePropertyChanged("ODT_NODELIVERY");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ODT_NOSHIPMENT {
            get {
                return this.ODT_NOSHIPMENTField;
            }
            set {
                if ((this.ODT_NOSHIPMENTField.Equals(value) != true)) {
                    this.ODT_NOSHIPMENTField = value;
                    this.RaisePropertyChanged("ODT_NOSHIPMENT");
                }
            }
        }
        
        /// <summary>
        /// Nullable short: null over null is silent, and the comparison boxes the new value just as
        /// the nullable long members do.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> PP_TIP {
            get {
                return this.PP_TIPField;
            }
            set {
                if ((this.PP_TIPField.Equals(value) != true)) {
                    this.PP_TIPField = value;
                    this.RaisePropertyChanged("PP_TIP");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string REGION {
            get {
                return this.REGIONField;
            }
            set {
                if ((object.ReferenceEquals(this.REGIONField, value) != true)) {
                    this.REGIONField = value;
                    this.RaisePropertyChanged("REGION");
                }
            }
        }
        
        /// <summary>
        /// Typed as long while the class's own ID is int, so a value above 2147483647 fits here but
        /// would not fit in ID.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long REGION_ID {
            get {
                return this.REGION_IDField;
            }
            set {
                if ((this.REGION_IDField.Equals(value) != true)) {
                    this.REGION_IDField = value;
                    this.RaisePropertyChanged("REGION_ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SALESORG_ID {
            get {
                return this.SALESORG_IDField;
            }
            set {
                if ((this.SALESORG_IDField.Equals(value) != true)) {
                    this.SALESORG_IDField = value;
                    this.RaisePropertyChanged("SALESORG_ID");
                }
            }
        }
        
        /// <summary>
        /// Nullable int; the comparison returns true only when both values are null or both hold
        /// the same number.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> SIRKET_KODU {
            get {
                return this.SIRKET_KODUField;
            }
            set {
                if ((this.SIRKET_KODUField.Equals(value) != true)) {
                    this.SIRKET_KODUField = value;
                    this.RaisePropertyChanged("SIRKET_KODU");
                }
            }
        }
        
        /// <summary>
        /// The text and its _ID counterpart are separate members; setting one does not change or
        /// check the other, so a caller can leave them inconsistent.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STOREBRAND {
            get {
                return this.STOREBRANDField;
            }
            set {
                if ((object.ReferenceEquals(this.STOREBRANDField, value) != true)) {
                    this.STOREBRANDField = value;
                    this.RaisePropertyChanged("STOREBRAND");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long STOREBRAND_ID {
            get {
                return this.STOREBRAND_IDField;
            }
            set {
                if ((this.STOREBRAND_IDField.Equals(value) != true)) {
                    this.STOREBRAND_IDField = value;
                    this.RaisePropertyChanged("STOREBRAND_ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string STORETYPE {
            get {
                return this.STORETYPEField;
            }
            set {
                if ((object.ReferenceEquals(this.STORETYPEField, value) != true)) {
                    this.STORETYPEField = value;
                    this.RaisePropertyChanged("STORETYPE");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long STORETYPE_ID {
            get {
                return this.STORETYPE_IDField;
            }
            set {
                if ((this.STORETYPE_IDField.Equals(value) != true)) {
                    this.STORETYPE_IDField = value;
                    this.RaisePropertyChanged("STORETYPE_ID");
                }
            }
        }
        
        /// <summary>
        /// Same notification flow as the other nullable members; the serializer sets it without
        /// raising anything because no handler exists yet.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> SUBE_ACILIS_TARIHI {
            get {
                return this.SUBE_ACILIS_TARIHIField;
            }
            set {
                // DateTime equality compares ticks only. A value with the same ticks but a
                // different Kind counts as equal, so the field keeps its old Kind and no event
                // fires.
                if ((this.SUBE_ACILIS_TARIHIField.Equals(value) != true)) {
                    this.SUBE_ACILIS_TARIHIField = value;
                    this.RaisePropertyChanged("SUBE_ACILIS_TARIHI");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SUBE_ADI {
            get {
                return this.SUBE_ADIField;
            }
            set {
                if ((object.ReferenceEquals(this.SUBE_ADIField, value) != true)) {
                    this.SUBE_ADIField = value;
                    this.RaisePropertyChanged("SUBE_ADI");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SUBE_ADRES {
            get {
                return this.SUBE_ADRESField;
            }
            set {
                if ((object.ReferenceEquals(this.SUBE_ADRESField, value) != true)) {
                    this.SUBE_ADRESField = value;
                    this.RaisePropertyChanged("SUBE_ADRES");
                }
            }
        }
        
        /// <summary>
        /// Independent of SUBE_ACILIS_TARIHI; nothing here requires one to come before the other or
        /// to be set at all.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> SUBE_KAPANIS_TARIHI {
            get {
                return this.SUBE_KAPANIS_TARIHIField;
            }
            set {
                if ((this.SUBE_KAPANIS_TARIHIField.Equals(value) != true)) {
                    this.SUBE_KAPANIS_TARIHIField = value;
                    this.RaisePropertyChanged("SUBE_KAPANIS_TARIHI");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> SUBE_SATIS_KANAL {
            get {
                return this.SUBE_SATIS_KANALField;
            }
            set {
                if ((this.SUBE_SATIS_KANALField.Equals(value) != true)) {
                    this.SUBE_SATIS_KANALField = value;
                    this.RaisePropertyChanged("SUBE_SATIS_KANAL");
                }
            }
        }
        
        /// <summary>
        /// A plain string with no length or format check; whatever the service or a caller provides
        /// is stored and sent back unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ULKE_KODU {
            get {
                return this.ULKE_KODUField;
            }
            set {
                if ((object.ReferenceEquals(this.ULKE_KODUField, value) != true)) {
                    this.ULKE_KODUField = value;
                    this.RaisePropertyChanged("ULKE_KODU");
                }
            }
        }
        
        /// <summary>
        /// Non-nullable long like REGION_ID: absent means 0, and a nil element fails
        /// deserialization.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long WH_ID {
            get {
                return this.WH_IDField;
            }
            set {
                if ((this.WH_IDField.Equals(value) != true)) {
                    this.WH_IDField = value;
                    this.RaisePropertyChanged("WH_ID");
                }
            }
        }
        
        /// <summary>
        /// Handlers run synchronously on the thread that called the setter, and each receives only
        /// the property name, not the old or new value.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected, so derived classes can raise notifications for their own members through the
        /// same subscriber list.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local means a handler removed on another thread between
            // the check and the call cannot leave a null reference to invoke.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Called after the field is assigned, so a handler that reads the property sees
                // the new value. An exception thrown by a handler reaches the setter's caller with
                // the field already changed.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RENVAREN_GNL_SUBE_OG_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel")]
    [global::System.SerializableAttribute()]
    public class RENVAREN_GNL_SUBE_OG_S : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// RENVAREN_GNL_SUBE_OG_S follows the same contract rules as RENVAREN_SUBE_S. The attribute fixes
        /// its wire name and namespace, and this field keeps undeclared members for a data-contract
        /// round trip only.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField: binary streams without this field still load and leave it null. The data
        /// contract wire depends on the property name AD, not on this field's name.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ADField;
        
        /// <summary>
        /// Missing on the wire leaves 0, the same as an explicit 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        /// <summary>
        /// Same behaviour as the ExtensionData property in RENVAREN_SUBE_S: no change check, no
        /// event, and setting null drops captured unknown members.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Element name is the property name; within this contract AD is written before ID because
        /// of ordinal name order.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AD {
            get {
                return this.ADField;
            }
            set {
                // Reference comparison, as in RENVAREN_SUBE_S: an equal but distinct string instance
                // still raises the event.
                if ((object.ReferenceEquals(this.ADField, value) != true)) {
                    this.ADField = value;
                    this.RaisePropertyChanged("AD");
                }
            }
        }
        
        /// <summary>
        /// Int32 with no nullability, so a missing element gives 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                // Value equality: reassigning the same number is silent, and any different number
                // stores it and raises "ID".
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// Each instance has its own subscriber list; subscribing to one object does not observe
        /// another, even one deserialized from the same message.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Repeats the pattern in RENVAREN_SUBE_S as a separate copy, since the classes share no
        /// base type; a change to one copy does not affect the others.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // Null when nobody has subscribed, including throughout deserialization, in which case
            // the notification is skipped.
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RENVAREN_GNL_SUBE_OG_DETAY_S", Namespace="http://schemas.datacontract.org/2004/07/EltevanSurrogateLibrary.Genel")]
    [global::System.SerializableAttribute()]
    public class RENVAREN_GNL_SUBE_OG_DETAY_S : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// RENVAREN_GNL_SUBE_OG_DETAY_S has four members. Without Order they go on the wire in ordinal
        /// name order: BASLIK_ID, DEGER, ID, SUBE_ID. This field keeps undeclared members for a
        /// data-contract round trip only.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Int32 that defaults to 0 when absent from the message.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BASLIK_IDField;
        
        /// <summary>
        /// Nullable so that a missing or nil value arrives as null instead of 0.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::System.Nullable<int> DEGERField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        /// <summary>
        /// Int32 like RENVAREN_SUBE_S.ID, defaulting to 0 when absent.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SUBE_IDField;
        
        /// <summary>
        /// Same no-check, no-event accessor as in the other two classes.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Setting changes only this member and raises only "BASLIK_ID"; no other member is
        /// recalculated.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BASLIK_ID {
            get {
                return this.BASLIK_IDField;
            }
            set {
                if ((this.BASLIK_IDField.Equals(value) != true)) {
                    this.BASLIK_IDField = value;
                    this.RaisePropertyChanged("BASLIK_ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> DEGER {
            get {
                return this.DEGERField;
            }
            set {
                // Nullable equality: null over null or 3 over 3 does nothing, while null over 3 or
                // 3 over null stores the value and raises "DEGER".
                if ((this.DEGERField.Equals(value) != true)) {
                    this.DEGERField = value;
                    this.RaisePropertyChanged("DEGER");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// Typed as int to match ID in RENVAREN_SUBE_S; nothing here checks that the number refers
        /// to an existing record.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SUBE_ID {
            get {
                return this.SUBE_IDField;
            }
            set {
                if ((this.SUBE_IDField.Equals(value) != true)) {
                    this.SUBE_IDField = value;
                    this.RaisePropertyChanged("SUBE_ID");
                }
            }
        }
        
        /// <summary>
        /// Separate subscriber list for each instance; handlers run in the order they were added.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            // Taking a local copy first keeps the null check and the call on the same delegate
            // instance.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // The sender passed to handlers is this instance, so one handler can serve many
                // objects and tell them apart.
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
