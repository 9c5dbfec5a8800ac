/*
 * Defines three mutable protobuf messages for a gRPC service. The first is a column-info request
 * carrying a database handle, a Connector value, a column index and a name length. The second is
 * its response, carrying a column name, an ODBC type, nullability, scale, precision and length.
 * The third is an info request that may hold a nested OdbcConnectionOptions message. Serialization
 * goes from WriteTo into InternalWriteTo, with CalculateSize predicting the same byte count, and
 * parsing goes from MergeFrom(CodedInputStream) into InternalMergeFrom. A field at its default
 * value is never written, counted, hashed or merged, so zero and absent cannot be told apart on
 * the wire. Unrecognised tags are kept in _unknownFields and written back out.
 */
#pragma warning disable 0414, 1591, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

  /// <summary>
  /// Request message of four scalar fields; since every field is a value type, instances compare
  /// and copy by value apart from the unknown-field set.
  /// </summary>
  public sealed class OdbcGetColumnInfoRequest : pb::IMessage<OdbcGetColumnInfoRequest>, pb::IMessage, global::System.IEquatable<OdbcGetColumnInfoRequest>, pb::IDeepCloneable<OdbcGetColumnInfoRequest>, pb::IBufferMessage {
    /// <summary>
    /// One parser is shared by all callers; its factory hands each parse a fresh empty instance, so
    /// parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<OdbcGetColumnInfoRequest> _parser = new pb::MessageParser<OdbcGetColumnInfoRequest>(() => new OdbcGetColumnInfoRequest());
    /// <summary>
    /// Stays null until an unrecognised tag is parsed or merged in; every method that touches it
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<OdbcGetColumnInfoRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The index 15 must match this message's position in the reflection descriptor's message
      // list, or Descriptor returns another message's schema.
      get { return GrpcServiceReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public OdbcGetColumnInfoRequest() {
    }

    /// <summary>
    /// Copy constructor used by Clone; plain assignment suffices for the four value-typed fields,
    /// while the unknown-field set is cloned so the two instances do not share it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public OdbcGetColumnInfoRequest(OdbcGetColumnInfoRequest other) : this() {
      dbHandle_ = other.dbHandle_;
      connector_ = other.connector_;
      colIndex_ = other.colIndex_;
      nameLength_ = other.nameLength_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public OdbcGetColumnInfoRequest Clone() {
      return new OdbcGetColumnInfoRequest(this);
    }

    /// <summary>Field number for the "db_handle" field.</summary>
    public const int DbHandleFieldNumber = 1;
    /// <summary>
    /// Zero is the default and is treated as not set: a handle of 0 is left out when writing and
    /// ignored when merging.
    /// </summary>
    private long dbHandle_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long DbHandle {
      get { return dbHandle_; }
      set {
        dbHandle_ = value;
      }
    }

    /// <summary>Field number for the "connector" field.</summary>
    public const int ConnectorFieldNumber = 2;
    /// <summary>
    /// The enum member with value 0 acts as the unset default and is omitted from the wire like any
    /// other zero.
    /// </summary>
    private Connector connector_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Connector Connector {
      get { return connector_; }
      set {
        connector_ = value;
      }
    }

    /// <summary>Field number for the "col_index" field.</summary>
    public const int ColIndexFieldNumber = 3;
    /// <summary>
    /// A negative index is accepted, but as an int32 varint it is sign-extended and costs 10 bytes
    /// plus the tag.
    /// </summary>
    private int colIndex_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ColIndex {
      get { return colIndex_; }
      set {
        colIndex_ = value;
      }
    }

    /// <summary>Field number for the "name_length" field.</summary>
    public const int NameLengthFieldNumber = 4;
    private int nameLength_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int NameLength {
      get { return nameLength_; }
      set {
        nameLength_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, and the typed overload turns null into false.
      return Equals(other as OdbcGetColumnInfoRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(OdbcGetColumnInfoRequest other) {
      // Null fails at once, and the same reference succeeds without comparing fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order, and unknown fields must also match, so two
      // messages with equal known fields can still differ.
      if (DbHandle != other.DbHandle) return false;
      if (Connector != other.Connector) return false;
      if (ColIndex != other.ColIndex) return false;
      if (NameLength != other.NameLength) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so a message with every field at zero and
      // no unknown fields hashes to 1.
      int hash = 1;
      if (DbHandle != 0L) hash ^= DbHandle.GetHashCode();
      if (Connector != 0) hash ^= Connector.GetHashCode();
      if (ColIndex != 0) hash ^= ColIndex.GetHashCode();
      if (NameLength != 0) hash ^= NameLength.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the buffer-based writer, which ends up in InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the field number shifted left three bits plus the wire type: field 1 as a
      // varint gives 1<<3|0 = 8, and fields 2, 3 and 4 give 16, 24 and 32.
      if (DbHandle != 0L) {
        output.WriteRawTag(8);
        output.WriteInt64(DbHandle);
      }
      if (Connector != 0) {
        output.WriteRawTag(16);
        output.WriteEnum((int) Connector);
      }
      if (ColIndex != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(ColIndex);
      }
      if (NameLength != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(NameLength);
      }
      // Unknown fields are written after the known ones, so a message parsed and rewritten keeps
      // data this schema does not name.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Each present field costs one tag byte plus its varint size; for example DbHandle = 300
      // needs 2 varint bytes, giving 1 + 2 = 3 bytes, and with everything else zero the total is
      // 3.
      int size = 0;
      if (DbHandle != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DbHandle);
      }
      // Must test exactly the same conditions as InternalWriteTo, or the predicted size and the
      // bytes written disagree.
      if (Connector != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Connector);
      }
      if (ColIndex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ColIndex);
      }
      if (NameLength != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NameLength);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(OdbcGetColumnInfoRequest other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so merging cannot reset a field back to zero; to clear a
      // field, assign 0 directly.
      if (other.DbHandle != 0L) {
        DbHandle = other.DbHandle;
      }
      if (other.Connector != 0) {
        Connector = other.Connector;
      }
      if (other.ColIndex != 0) {
        ColIndex = other.ColIndex;
      }
      if (other.NameLength != 0) {
        NameLength = other.NameLength;
      }
      // Unknown fields from both sides are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; fields may arrive in any
      // order.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not listed, including a known field number sent with an unexpected wire
            // type, is stored as unknown instead of being rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A field repeated in the input is simply overwritten, so the last occurrence wins.
          case 8: {
            DbHandle = input.ReadInt64();
            break;
          }
          case 16: {
            // The enum is cast without a range check, so a number with no named member is kept as
            // that raw value.
            Connector = (Connector) input.ReadEnum();
            break;
          }
          case 24: {
            ColIndex = input.ReadInt32();
            break;
          }
          case 32: {
            NameLength = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Response message with seven fields: the Connector value, a column name, and numeric and
  /// boolean column attributes.
  /// </summary>
  public sealed class OdbcGetColumnInfoResponse : pb::IMessage<OdbcGetColumnInfoResponse>, pb::IMessage, global::System.IEquatable<OdbcGetColumnInfoResponse>, pb::IDeepCloneable<OdbcGetColumnInfoResponse>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory gives each parse a new empty response.
    /// </summary>
    private static readonly pb::MessageParser<OdbcGetColumnInfoResponse> _parser = new pb::MessageParser<OdbcGetColumnInfoResponse>(() => new OdbcGetColumnInfoResponse());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<OdbcGetColumnInfoResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 16 must match this message's position in the reflection descriptor.
      get { return GrpcServiceReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public OdbcGetColumnInfoResponse() {
    }

    /// <summary>
    /// All fields are value types or immutable strings, so plain assignment gives an independent
    /// copy; only the unknown-field set is cloned.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public OdbcGetColumnInfoResponse(OdbcGetColumnInfoResponse other) : this() {
      connector_ = other.connector_;
      name_ = other.name_;
      odbcType_ = other.odbcType_;
      nullable_ = other.nullable_;
      scale_ = other.scale_;
      precision_ = other.precision_;
      length_ = other.length_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public OdbcGetColumnInfoResponse Clone() {
      return new OdbcGetColumnInfoResponse(this);
    }

    /// <summary>Field number for the "connector" field.</summary>
    public const int ConnectorFieldNumber = 1;
    private Connector connector_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Connector Connector {
      get { return connector_; }
      set {
        connector_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    /// <summary>
    /// Starts as an empty string and never becomes null, which lets the other methods read
    /// Name.Length without a null check.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        // Assigning null throws ArgumentNullException, which keeps the non-null rule on name_.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "odbc_type" field.</summary>
    public const int OdbcTypeFieldNumber = 3;
    private long odbcType_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long OdbcType {
      get { return odbcType_; }
      set {
        odbcType_ = value;
      }
    }

    /// <summary>Field number for the "nullable" field.</summary>
    public const int NullableFieldNumber = 4;
    /// <summary>
    /// False is the default, so a column reported as not nullable sends no bytes for this field.
    /// </summary>
    private bool nullable_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Nullable {
      get { return nullable_; }
      set {
        nullable_ = value;
      }
    }

    /// <summary>Field number for the "scale" field.</summary>
    public const int ScaleFieldNumber = 5;
    private long scale_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long Scale {
      get { return scale_; }
      set {
        scale_ = value;
      }
    }

    /// <summary>Field number for the "precision" field.</summary>
    public const int PrecisionFieldNumber = 6;
    private long precision_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long Precision {
      get { return precision_; }
      set {
        precision_ = value;
      }
    }

    /// <summary>Field number for the "length" field.</summary>
    public const int LengthFieldNumber = 7;
    private long length_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long Length {
      get { return length_; }
      set {
        length_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as OdbcGetColumnInfoResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(OdbcGetColumnInfoResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Connector != other.Connector) return false;
      // String inequality here is an ordinal comparison, so names differing only by case are not
      // equal.
      if (Name != other.Name) return false;
      if (OdbcType != other.OdbcType) return false;
      if (Nullable != other.Nullable) return false;
      if (Scale != other.Scale) return false;
      if (Precision != other.Precision) return false;
      if (Length != other.Length) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Connector != 0) hash ^= Connector.GetHashCode();
      // The empty string counts as unset, like zero for the numeric fields.
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (OdbcType != 0L) hash ^= OdbcType.GetHashCode();
      if (Nullable != false) hash ^= Nullable.GetHashCode();
      if (Scale != 0L) hash ^= Scale.GetHashCode();
      if (Precision != 0L) hash ^= Precision.GetHashCode();
      if (Length != 0L) hash ^= Length.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Connector != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Connector);
      }
      // Tag 18 is field 2 with wire type 2 (length-delimited); the string is written as a varint
      // byte length followed by its UTF-8 bytes.
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (OdbcType != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(OdbcType);
      }
      // Only true is written, as tag 32 and a single byte.
      if (Nullable != false) {
        output.WriteRawTag(32);
        output.WriteBool(Nullable);
      }
      if (Scale != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(Scale);
      }
      if (Precision != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(Precision);
      }
      if (Length != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(Length);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Connector != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Connector);
      }
      // For example Name = "id" costs 1 tag byte + 1 length byte + 2 UTF-8 bytes = 4 bytes;
      // multi-byte characters raise the count beyond the character count.
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (OdbcType != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OdbcType);
      }
      // A true bool is always one tag byte plus one value byte, so no size helper is needed.
      if (Nullable != false) {
        size += 1 + 1;
      }
      if (Scale != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Scale);
      }
      if (Precision != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Precision);
      }
      if (Length != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Length);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(OdbcGetColumnInfoResponse other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      // Fields at their default in the other message are skipped, so merging can only add or
      // replace values, never clear a name or reset a flag to false.
      if (other.Connector != 0) {
        Connector = other.Connector;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.OdbcType != 0L) {
        OdbcType = other.OdbcType;
      }
      if (other.Nullable != false) {
        Nullable = other.Nullable;
      }
      if (other.Scale != 0L) {
        Scale = other.Scale;
      }
      if (other.Precision != 0L) {
        Precision = other.Precision;
      }
      if (other.Length != 0L) {
        Length = other.Length;
      }
      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until ReadTag returns 0 at the end of input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Tag values follow field number << 3 | wire type: varint fields 1, 3 to 7 give 8, 24,
          // 32, 40, 48, 56, and the string field 2 gives 18.
          case 8: {
            Connector = (Connector) input.ReadEnum();
            break;
          }
          case 18: {
            // A repeated field simply overwrites the earlier value, so the last occurrence in the
            // input wins.
            Name = input.ReadString();
            break;
          }
          case 24: {
            OdbcType = input.ReadInt64();
            break;
          }
          case 32: {
            Nullable = input.ReadBool();
            break;
          }
          case 40: {
            Scale = input.ReadInt64();
            break;
          }
          case 48: {
            Precision = input.ReadInt64();
            break;
          }
          case 56: {
            Length = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Info request with a Connector value, an optional nested OdbcConnectionOptions message and a
  /// numeric info type.
  /// </summary>
  public sealed class InfoRequest : pb::IMessage<InfoRequest>, pb::IMessage, global::System.IEquatable<InfoRequest>, pb::IDeepCloneable<InfoRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory gives each parse a new empty request.
    /// </summary>
    private static readonly pb::MessageParser<InfoRequest> _parser = new pb::MessageParser<InfoRequest>(() => new InfoRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<InfoRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 17 must match this message's position in the reflection descriptor.
      get { return GrpcServiceReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public InfoRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public InfoRequest(InfoRequest other) : this() {
      connector_ = other.connector_;
      // The nested options are cloned, not shared, so changing the copy's options leaves the
      // source untouched; a null source stays null.
      odbcConnectionOptions_ = other.odbcConnectionOptions_ != null ? other.odbcConnectionOptions_.Clone() : null;
      odbcInfoType_ = other.odbcInfoType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public InfoRequest Clone() {
      return new InfoRequest(this);
    }

    /// <summary>Field number for the "connector" field.</summary>
    public const int ConnectorFieldNumber = 1;
    private Connector connector_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Connector Connector {
      get { return connector_; }
      set {
        connector_ = value;
      }
    }

    /// <summary>Field number for the "odbc_connection_options" field.</summary>
    public const int OdbcConnectionOptionsFieldNumber = 2;
    /// <summary>
    /// Null means absent; an empty but non-null instance is still written, as tag 18 plus a zero
    /// length byte, 2 bytes in all.
    /// </summary>
    private OdbcConnectionOptions odbcConnectionOptions_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public OdbcConnectionOptions OdbcConnectionOptions {
      get { return odbcConnectionOptions_; }
      set {
        odbcConnectionOptions_ = value;
      }
    }

    /// <summary>Field number for the "odbc_info_type" field.</summary>
    public const int OdbcInfoTypeFieldNumber = 3;
    /// <summary>
    /// Zero is the unset default and is neither written nor merged.
    /// </summary>
    private long odbcInfoType_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long OdbcInfoType {
      get { return odbcInfoType_; }
      set {
        odbcInfoType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as InfoRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(InfoRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Connector != other.Connector) return false;
      // object.Equals copes with null on either side and otherwise compares the nested messages by
      // value.
      if (!object.Equals(OdbcConnectionOptions, other.OdbcConnectionOptions)) return false;
      if (OdbcInfoType != other.OdbcInfoType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (Connector != 0) hash ^= Connector.GetHashCode();
      // The nested message adds to the hash only when present; its own hash covers its contents.
      if (odbcConnectionOptions_ != null) hash ^= OdbcConnectionOptions.GetHashCode();
      if (OdbcInfoType != 0L) hash ^= OdbcInfoType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (Connector != 0) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Connector);
      }
      // Presence is decided by the reference being non-null, not by whether the nested message has
      // any fields set.
      if (odbcConnectionOptions_ != null) {
        // Tag 18 marks field 2 as length-delimited; WriteMessage writes the nested size and then
        // its bytes.
        output.WriteRawTag(18);
        output.WriteMessage(OdbcConnectionOptions);
      }
      if (OdbcInfoType != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(OdbcInfoType);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Connector != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Connector);
      }
      if (odbcConnectionOptions_ != null) {
        // ComputeMessageSize includes the nested message's length prefix, so the total is 1 tag
        // byte + prefix + nested bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OdbcConnectionOptions);
      }
      if (OdbcInfoType != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(OdbcInfoType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(InfoRequest other) {
      // Merging null changes nothing.
      if (other == null) {
        return;
      }
      if (other.Connector != 0) {
        Connector = other.Connector;
      }
      // The nested message is merged field by field instead of replaced, creating an empty one
      // first when this side has none, so values already set here survive unless the other side
      // sets them too.
      if (other.odbcConnectionOptions_ != null) {
        if (odbcConnectionOptions_ == null) {
          OdbcConnectionOptions = new OdbcConnectionOptions();
        }
        OdbcConnectionOptions.MergeFrom(other.OdbcConnectionOptions);
      }
      if (other.OdbcInfoType != 0L) {
        OdbcInfoType = other.OdbcInfoType;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Connector = (Connector) input.ReadEnum();
            break;
          }
          case 18: {
            // An empty instance is created only when none exists, so repeated occurrences of field
            // 2 in one input merge into the same nested message rather than the last one replacing
            // the earlier.
            if (odbcConnectionOptions_ == null) {
              OdbcConnectionOptions = new OdbcConnectionOptions();
            }
            input.ReadMessage(OdbcConnectionOptions);
            break;
          }
          case 24: {
            // As with the other scalars, a repeated info type overwrites the earlier value.
            OdbcInfoType = input.ReadInt64();
            break;
          }
        }
      }
    }

  }


#endregion Designer generated code
