/*
 * Defines a Protocol Buffers message that describes one column with eighteen fields: a name,
 * several integer type, size and offset values, and a set of boolean flags. Values are set through
 * plain properties, turned into bytes by CalculateSize and InternalWriteTo, and rebuilt by the
 * static Parser, which creates an empty instance and fills it through InternalMergeFrom. A field
 * that holds its default (empty string, zero or false) is never written, and reading it back gives
 * the same default, so a default value and an absent field look the same. Tags the reader does not
 * recognize are kept in _unknownFields and written again after the known fields, so they survive a
 * read and write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
/// <summary>
/// Implements IBufferMessage so the library's span-based reader and writer call InternalMergeFrom
/// and InternalWriteTo directly. The stream-based WriteTo and MergeFrom(CodedInputStream) lead into
/// those same two methods.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class BufferFormatColumnMetadata : pb::IMessage<BufferFormatColumnMetadata>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser whose factory returns a fresh empty instance for each parse, so parsed messages
  /// never share state with each other.
  /// </summary>
  private static readonly pb::MessageParser<BufferFormatColumnMetadata> _parser = new pb::MessageParser<BufferFormatColumnMetadata>(() => new BufferFormatColumnMetadata());
  /// <summary>
  /// Holds fields whose tags were not recognized while parsing. It stays null until one is seen,
  /// which is why each use either checks for null or goes through the UnknownFieldSet helpers.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Parser.ParseFrom builds a message from bytes, starting from an empty instance, so any field
  /// missing from the input reads as its default.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<BufferFormatColumnMetadata> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Returns the entry at index 6 of the message list in GrpcServiceReflection's file descriptor.
    // Reflection and the JSON formatter use that entry for field names, so it has to describe this
    // message.
    get { return global::GrpcServiceReflection.Descriptor.MessageTypes[6]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // Explicit interface implementation, so code that holds only an IMessage reaches the same
    // static descriptor.
    get { return Descriptor; }
  }

  /// <summary>
  /// Leaves every field at its initial value: an empty name, zero or false everywhere else, and
  /// _unknownFields null.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public BufferFormatColumnMetadata() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public BufferFormatColumnMetadata(BufferFormatColumnMetadata other) : this() {
    // Copies field by field. Strings are immutable and every other field is a value type, so the
    // copy shares no mutable state through these fields.
    columnName_ = other.columnName_;
    sqlDbType_ = other.sqlDbType_;
    precision_ = other.precision_;
    digits_ = other.digits_;
    nullable_ = other.nullable_;
    collationPage_ = other.collationPage_;
    isPartitionedColumn_ = other.isPartitionedColumn_;
    odbcReadType_ = other.odbcReadType_;
    odbcBcpType_ = other.odbcBcpType_;
    indicatorLength_ = other.indicatorLength_;
    indicatorOffset_ = other.indicatorOffset_;
    valueLength_ = other.valueLength_;
    valueOffset_ = other.valueOffset_;
    alignmentAmount_ = other.alignmentAmount_;
    variableLength_ = other.variableLength_;
    requiresBcpConversion_ = other.requiresBcpConversion_;
    requiresExternalGenericConversion_ = other.requiresExternalGenericConversion_;
    columnIndex_ = other.columnIndex_;
    // Unknown fields are cloned rather than shared, so merging into the copy later does not change
    // the original's set.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public BufferFormatColumnMetadata Clone() {
    // Builds the result through the copy constructor, so it is independent of this instance as far
    // as this message's fields go.
    return new BufferFormatColumnMetadata(this);
  }

  /// <summary>Field number for the "ColumnName" field.</summary>
  public const int ColumnNameFieldNumber = 1;
  /// <summary>
  /// Starts as an empty string rather than null, so the Length checks in hashing, sizing, writing
  /// and merging never meet a null. The setter keeps it that way.
  /// </summary>
  private string columnName_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ColumnName {
    get { return columnName_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, so assign an empty string to clear the
      // name.
      columnName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "SqlDbType" field.</summary>
  public const int SqlDbTypeFieldNumber = 2;
  /// <summary>
  /// A plain int, not an enum, so any value, negative ones included, is stored and round-tripped
  /// unchanged. No range check is made anywhere in the class.
  /// </summary>
  private int sqlDbType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int SqlDbType {
    get { return sqlDbType_; }
    set {
      sqlDbType_ = value;
    }
  }

  /// <summary>Field number for the "Precision" field.</summary>
  public const int PrecisionFieldNumber = 3;
  private int precision_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Precision {
    get { return precision_; }
    set {
      precision_ = value;
    }
  }

  /// <summary>Field number for the "Digits" field.</summary>
  public const int DigitsFieldNumber = 4;
  private int digits_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Digits {
    get { return digits_; }
    set {
      digits_ = value;
    }
  }

  /// <summary>Field number for the "Nullable" field.</summary>
  public const int NullableFieldNumber = 5;
  private bool nullable_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Nullable {
    get { return nullable_; }
    set {
      nullable_ = value;
    }
  }

  /// <summary>Field number for the "CollationPage" field.</summary>
  public const int CollationPageFieldNumber = 6;
  private int collationPage_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CollationPage {
    get { return collationPage_; }
    set {
      collationPage_ = value;
    }
  }

  /// <summary>Field number for the "IsPartitionedColumn" field.</summary>
  public const int IsPartitionedColumnFieldNumber = 7;
  private bool isPartitionedColumn_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool IsPartitionedColumn {
    get { return isPartitionedColumn_; }
    set {
      isPartitionedColumn_ = value;
    }
  }

  /// <summary>Field number for the "OdbcReadType" field.</summary>
  public const int OdbcReadTypeFieldNumber = 8;
  private int odbcReadType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int OdbcReadType {
    get { return odbcReadType_; }
    set {
      odbcReadType_ = value;
    }
  }

  /// <summary>Field number for the "OdbcBcpType" field.</summary>
  public const int OdbcBcpTypeFieldNumber = 9;
  private int odbcBcpType_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int OdbcBcpType {
    get { return odbcBcpType_; }
    set {
      odbcBcpType_ = value;
    }
  }

  /// <summary>Field number for the "IndicatorLength" field.</summary>
  public const int IndicatorLengthFieldNumber = 10;
  private int indicatorLength_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int IndicatorLength {
    get { return indicatorLength_; }
    set {
      indicatorLength_ = value;
    }
  }

  /// <summary>Field number for the "IndicatorOffset" field.</summary>
  public const int IndicatorOffsetFieldNumber = 11;
  private int indicatorOffset_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int IndicatorOffset {
    get { return indicatorOffset_; }
    set {
      indicatorOffset_ = value;
    }
  }

  /// <summary>Field number for the "ValueLength" field.</summary>
  public const int ValueLengthFieldNumber = 12;
  private int valueLength_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int ValueLength {
    get { return valueLength_; }
    set {
      valueLength_ = value;
    }
  }

  /// <summary>Field number for the "ValueOffset" field.</summary>
  public const int ValueOffsetFieldNumber = 13;
  private int valueOffset_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int ValueOffset {
    get { return valueOffset_; }
    set {
      valueOffset_ = value;
    }
  }

  /// <summary>Field number for the "AlignmentAmount" field.</summary>
  public const int AlignmentAmountFieldNumber = 14;
  private int alignmentAmount_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int AlignmentAmount {
    get { return alignmentAmount_; }
    set {
      alignmentAmount_ = value;
    }
  }

  /// <summary>Field number for the "VariableLength" field.</summary>
  public const int VariableLengthFieldNumber = 15;
  private bool variableLength_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool VariableLength {
    get { return variableLength_; }
    set {
      variableLength_ = value;
    }
  }

  /// <summary>Field number for the "RequiresBcpConversion" field.</summary>
  public const int RequiresBcpConversionFieldNumber = 16;
  private bool requiresBcpConversion_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool RequiresBcpConversion {
    get { return requiresBcpConversion_; }
    set {
      requiresBcpConversion_ = value;
    }
  }

  /// <summary>Field number for the "RequiresExternalGenericConversion" field.</summary>
  public const int RequiresExternalGenericConversionFieldNumber = 17;
  private bool requiresExternalGenericConversion_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool RequiresExternalGenericConversion {
    get { return requiresExternalGenericConversion_; }
    set {
      requiresExternalGenericConversion_ = value;
    }
  }

  /// <summary>Field number for the "ColumnIndex" field.</summary>
  public const int ColumnIndexFieldNumber = 18;
  /// <summary>
  /// Field number 18 is above 15, so its tag takes two bytes on the wire, as do the tags of fields
  /// 16 and 17.
  /// </summary>
  private int columnIndex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int ColumnIndex {
    get { return columnIndex_; }
    set {
      columnIndex_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // The `as` cast yields null for null input or for any other type, and the typed overload then
    // returns false.
    return Equals(other as BufferFormatColumnMetadata);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(BufferFormatColumnMetadata other) {
    // A null argument is never equal, even to a message whose fields all hold their defaults.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // Comparing an instance with itself returns true at once, without checking any field.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // String inequality compares characters ordinally, not references, so names that differ only
    // in letter case are unequal. The checks stop at the first field that differs.
    if (ColumnName != other.ColumnName) return false;
    if (SqlDbType != other.SqlDbType) return false;
    if (Precision != other.Precision) return false;
    if (Digits != other.Digits) return false;
    if (Nullable != other.Nullable) return false;
    if (CollationPage != other.CollationPage) return false;
    if (IsPartitionedColumn != other.IsPartitionedColumn) return false;
    if (OdbcReadType != other.OdbcReadType) return false;
    if (OdbcBcpType != other.OdbcBcpType) return false;
    if (IndicatorLength != other.IndicatorLength) return false;
    if (IndicatorOffset != other.IndicatorOffset) return false;
    if (ValueLength != other.ValueLength) return false;
    if (ValueOffset != other.ValueOffset) return false;
    if (AlignmentAmount != other.AlignmentAmount) return false;
    if (VariableLength != other.VariableLength) return false;
    if (RequiresBcpConversion != other.RequiresBcpConversion) return false;
    if (RequiresExternalGenericConversion != other.RequiresExternalGenericConversion) return false;
    if (ColumnIndex != other.ColumnIndex) return false;
    // object.Equals is true when both sets are null and otherwise uses UnknownFieldSet's own
    // Equals. A message with a null set is never equal to one whose set is not null.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each field that differs from its default, so defaults
    // add nothing and messages that are equal field by field hash alike. Example: with only
    // SqlDbType = 5 set, int.GetHashCode returns 5, and the result is 1 ^ 5 = 4.
    int hash = 1;
    // string.GetHashCode can differ between process runs on .NET Core, so these hashes are only
    // good within one process and should not be stored.
    if (ColumnName.Length != 0) hash ^= ColumnName.GetHashCode();
    if (SqlDbType != 0) hash ^= SqlDbType.GetHashCode();
    if (Precision != 0) hash ^= Precision.GetHashCode();
    if (Digits != 0) hash ^= Digits.GetHashCode();
    // A true bool hashes to 1, so each set flag flips the lowest bit of the running hash.
    if (Nullable != false) hash ^= Nullable.GetHashCode();
    if (CollationPage != 0) hash ^= CollationPage.GetHashCode();
    if (IsPartitionedColumn != false) hash ^= IsPartitionedColumn.GetHashCode();
    if (OdbcReadType != 0) hash ^= OdbcReadType.GetHashCode();
    if (OdbcBcpType != 0) hash ^= OdbcBcpType.GetHashCode();
    if (IndicatorLength != 0) hash ^= IndicatorLength.GetHashCode();
    if (IndicatorOffset != 0) hash ^= IndicatorOffset.GetHashCode();
    if (ValueLength != 0) hash ^= ValueLength.GetHashCode();
    if (ValueOffset != 0) hash ^= ValueOffset.GetHashCode();
    if (AlignmentAmount != 0) hash ^= AlignmentAmount.GetHashCode();
    if (VariableLength != false) hash ^= VariableLength.GetHashCode();
    if (RequiresBcpConversion != false) hash ^= RequiresBcpConversion.GetHashCode();
    if (RequiresExternalGenericConversion != false) hash ^= RequiresExternalGenericConversion.GetHashCode();
    if (ColumnIndex != 0) hash ^= ColumnIndex.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Produces JSON text through the library's diagnostic formatter, meant for logs and debugging
    // rather than for data exchange.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage calls back into InternalWriteTo through IBufferMessage, so both write paths
    // produce identical bytes.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each one-byte tag is (field number << 3) | wire type. Field 1, a length-delimited string,
    // gives (1 << 3) | 2 = 10, and field 2, a varint, gives 2 << 3 = 16. Fields are written in
    // ascending field-number order.
    if (ColumnName.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(ColumnName);
    }
    if (SqlDbType != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(SqlDbType);
    }
    if (Precision != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Precision);
    }
    if (Digits != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Digits);
    }
    if (Nullable != false) {
      output.WriteRawTag(40);
      output.WriteBool(Nullable);
    }
    if (CollationPage != 0) {
      output.WriteRawTag(48);
      output.WriteInt32(CollationPage);
    }
    if (IsPartitionedColumn != false) {
      output.WriteRawTag(56);
      output.WriteBool(IsPartitionedColumn);
    }
    if (OdbcReadType != 0) {
      output.WriteRawTag(64);
      output.WriteInt32(OdbcReadType);
    }
    if (OdbcBcpType != 0) {
      output.WriteRawTag(72);
      output.WriteInt32(OdbcBcpType);
    }
    if (IndicatorLength != 0) {
      output.WriteRawTag(80);
      output.WriteInt32(IndicatorLength);
    }
    if (IndicatorOffset != 0) {
      output.WriteRawTag(88);
      output.WriteInt32(IndicatorOffset);
    }
    if (ValueLength != 0) {
      output.WriteRawTag(96);
      output.WriteInt32(ValueLength);
    }
    if (ValueOffset != 0) {
      output.WriteRawTag(104);
      output.WriteInt32(ValueOffset);
    }
    if (AlignmentAmount != 0) {
      output.WriteRawTag(112);
      output.WriteInt32(AlignmentAmount);
    }
    if (VariableLength != false) {
      output.WriteRawTag(120);
      output.WriteBool(VariableLength);
    }
    if (RequiresBcpConversion != false) {
      // Field 16 as a varint gives tag 16 << 3 = 128, which needs two varint bytes. The low seven
      // bits are 0 with the continuation bit set, giving 128, and then 128 >> 7 = 1, hence (128,
      // 1). Fields 17 and 18 give 136 and 144 the same way.
      output.WriteRawTag(128, 1);
      output.WriteBool(RequiresBcpConversion);
    }
    if (RequiresExternalGenericConversion != false) {
      output.WriteRawTag(136, 1);
      output.WriteBool(RequiresExternalGenericConversion);
    }
    if (ColumnIndex != 0) {
      output.WriteRawTag(144, 1);
      output.WriteInt32(ColumnIndex);
    }
    if (_unknownFields != null) {
      // Unknown fields are written after all known ones, so the output order can differ from the
      // order in which the fields were read.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Has to give the exact byte count that InternalWriteTo produces, because the library uses it
    // to size buffers and length prefixes. Each term is tag bytes plus value bytes: one tag byte
    // for fields 1 to 15 and two for fields 16 to 18.
    int size = 0;
    if (ColumnName.Length != 0) {
      // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so a name "Id" costs 1 +
      // (1 + 2) = 4.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ColumnName);
    }
    if (SqlDbType != 0) {
      // Example: SqlDbType = 300 needs a two-byte varint, so the term is 3. A negative int32 is
      // sign-extended to ten bytes, so -1 costs 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SqlDbType);
    }
    if (Precision != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Precision);
    }
    if (Digits != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Digits);
    }
    if (Nullable != false) {
      // A bool is written as a one-byte varint, so a true flag costs its tag byte plus one.
      size += 1 + 1;
    }
    if (CollationPage != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(CollationPage);
    }
    if (IsPartitionedColumn != false) {
      size += 1 + 1;
    }
    if (OdbcReadType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(OdbcReadType);
    }
    if (OdbcBcpType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(OdbcBcpType);
    }
    if (IndicatorLength != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(IndicatorLength);
    }
    if (IndicatorOffset != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(IndicatorOffset);
    }
    if (ValueLength != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ValueLength);
    }
    if (ValueOffset != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ValueOffset);
    }
    if (AlignmentAmount != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(AlignmentAmount);
    }
    if (VariableLength != false) {
      size += 1 + 1;
    }
    if (RequiresBcpConversion != false) {
      // Two tag bytes plus one value byte.
      size += 2 + 1;
    }
    if (RequiresExternalGenericConversion != false) {
      size += 2 + 1;
    }
    if (ColumnIndex != 0) {
      // Example: ColumnIndex = 5 costs 2 + 1 = 3 bytes.
      size += 2 + pb::CodedOutputStream.ComputeInt32Size(ColumnIndex);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(BufferFormatColumnMetadata other) {
    // A null source is ignored and nothing changes.
    if (other == null) {
      return;
    }
    // Only values that differ from their defaults overwrite, so merging can never reset a field to
    // "", 0 or false. To clear a field, set the property directly. Example: if this Precision is
    // 10 and other.Precision is 0, Precision stays 10.
    if (other.ColumnName.Length != 0) {
      ColumnName = other.ColumnName;
    }
    if (other.SqlDbType != 0) {
      SqlDbType = other.SqlDbType;
    }
    if (other.Precision != 0) {
      Precision = other.Precision;
    }
    if (other.Digits != 0) {
      Digits = other.Digits;
    }
    if (other.Nullable != false) {
      Nullable = other.Nullable;
    }
    if (other.CollationPage != 0) {
      CollationPage = other.CollationPage;
    }
    if (other.IsPartitionedColumn != false) {
      IsPartitionedColumn = other.IsPartitionedColumn;
    }
    if (other.OdbcReadType != 0) {
      OdbcReadType = other.OdbcReadType;
    }
    if (other.OdbcBcpType != 0) {
      OdbcBcpType = other.OdbcBcpType;
    }
    if (other.IndicatorLength != 0) {
      IndicatorLength = other.IndicatorLength;
    }
    if (other.IndicatorOffset != 0) {
      IndicatorOffset = other.IndicatorOffset;
    }
    if (other.ValueLength != 0) {
      ValueLength = other.ValueLength;
    }
    if (other.ValueOffset != 0) {
      ValueOffset = other.ValueOffset;
    }
    if (other.AlignmentAmount != 0) {
      AlignmentAmount = other.AlignmentAmount;
    }
    if (other.VariableLength != false) {
      VariableLength = other.VariableLength;
    }
    if (other.RequiresBcpConversion != false) {
      RequiresBcpConversion = other.RequiresBcpConversion;
    }
    if (other.RequiresExternalGenericConversion != false) {
      RequiresExternalGenericConversion = other.RequiresExternalGenericConversion;
    }
    if (other.ColumnIndex != 0) {
      ColumnIndex = other.ColumnIndex;
    }
    // Combines other's unknown fields into this message's set, creating the set if this one has
    // none.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage reads until the input ends, passing through InternalMergeFrom. Fields the
    // input does not carry keep their current values.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears twice
    // is assigned twice, so the last occurrence wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not matched below is stored in _unknownFields rather than dropped. This
            // includes a known field number sent with a different wire type: field 2 sent
            // length-delimited arrives as tag 18.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Goes through the property setter. ReadString yields a string, never null, so the
            // null check passes.
            ColumnName = input.ReadString();
            break;
          }
          case 16: {
            SqlDbType = input.ReadInt32();
            break;
          }
          case 24: {
            Precision = input.ReadInt32();
            break;
          }
          case 32: {
            Digits = input.ReadInt32();
            break;
          }
          case 40: {
            Nullable = input.ReadBool();
            break;
          }
          case 48: {
            CollationPage = input.ReadInt32();
            break;
          }
          case 56: {
            IsPartitionedColumn = input.ReadBool();
            break;
          }
          case 64: {
            OdbcReadType = input.ReadInt32();
            break;
          }
          case 72: {
            OdbcBcpType = input.ReadInt32();
            break;
          }
          case 80: {
            IndicatorLength = input.ReadInt32();
            break;
          }
          case 88: {
            IndicatorOffset = input.ReadInt32();
            break;
          }
          case 96: {
            ValueLength = input.ReadInt32();
            break;
          }
          case 104: {
            ValueOffset = input.ReadInt32();
            break;
          }
          case 112: {
            AlignmentAmount = input.ReadInt32();
            break;
          }
          case 120: {
            VariableLength = input.ReadBool();
            break;
          }
          // Each case value is the decoded tag, not its raw bytes. The bytes (128, 1) decode as 0
          // + (1 << 7) = 128, so field 16 matches here.
          case 128: {
            RequiresBcpConversion = input.ReadBool();
            break;
          }
          case 136: {
            RequiresExternalGenericConversion = input.ReadBool();
            break;
          }
          case 144: {
            // ReadInt32 reads a varint and truncates it to 32 bits, so the ten-byte encoding of a
            // negative value comes back as the original negative number.
            ColumnIndex = input.ReadInt32();
            break;
          }
        }
    }
  }

}
#endregion


#endregion Designer generated code
