using System;
using System.Collections.Concurrent;
using System.Data.Common;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Grpc.Core;
using Grpc.Core.Interceptors;
using Serilog;
using Serilog.Sinks.File;

#region Protobuf types

public sealed class GetTablesResponse : IMessage<GetTablesResponse>, IBufferMessage
{
  #region Fields

  /// <summary>
  /// Field number for the "catalog_names" field.
  /// </summary>
  public const int CatalogNamesFieldNumber = 1;

  /// <summary>
  /// Field number for the "schema_names" field.
  /// </summary>
  public const int SchemaNamesFieldNumber = 2;

  /// <summary>
  /// Field number for the "table_names" field.
  /// </summary>
  public const int TableNamesFieldNumber = 3;

  /// <summary>
  /// Field number for the "table_types" field.
  /// </summary>
  public const int TableTypesFieldNumber = 4;

  /// <summary>
  /// Field containing the unknown fields of this message.
  /// </summary>
  private UnknownFieldSet _unknownFields;

  private static readonly MessageParser<GetTablesResponse> _parser = new(() => new GetTablesResponse());

  /// <summary>
  /// A parser for the <see cref="GetTablesResponse"/> message
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static MessageParser<GetTablesResponse> Parser => _parser;

  private readonly RepeatedField<string> catalogNames_ = [];

  private readonly RepeatedField<string> schemaNames_ = [];

  private readonly RepeatedField<string> tableNames_ = [];

  private readonly RepeatedField<string> tableTypes_ = [];

  private static readonly FieldCodec<string> _repeated_catalogNames_codec = FieldCodec.ForString(10);
  private static readonly FieldCodec<string> _repeated_schemaNames_codec = FieldCodec.ForString(18);
  private static readonly FieldCodec<string> _repeated_tableNames_codec = FieldCodec.ForString(26);
  private static readonly FieldCodec<string> _repeated_tableTypes_codec = FieldCodec.ForString(34);
  #endregion
  /// <summary>
  /// Gets the descriptor for this message.
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[20];

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  MessageDescriptor IMessage.Descriptor => Descriptor;

  /// <summary>
  /// Constructor that takes no arguments. The new instance
  /// will be initialized with default values.
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetTablesResponse() {
  }

  /// <summary>
  /// Constructor to create a copy of another instance.
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetTablesResponse(GetTablesResponse other) : this() {
    catalogNames_ = other.catalogNames_.Clone();
    schemaNames_ = other.schemaNames_.Clone();
    tableNames_ = other.tableNames_.Clone();
    tableTypes_ = other.tableTypes_.Clone();
    _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetTablesResponse Clone() {
    return new GetTablesResponse(this);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RepeatedField<string> CatalogNames {
    get { return catalogNames_; }
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RepeatedField<string> SchemaNames {
    get { return schemaNames_; }
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RepeatedField<string> TableNames {
    get { return tableNames_; }
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RepeatedField<string> TableTypes {
    get { return tableTypes_; }
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as GetTablesResponse);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(GetTablesResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!catalogNames_.Equals(other.catalogNames_)) return false;
    if (!schemaNames_.Equals(other.schemaNames_)) return false;
    if (!tableNames_.Equals(other.tableNames_)) return false;
    if (!tableTypes_.Equals(other.tableTypes_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= catalogNames_.GetHashCode();
    hash ^= schemaNames_.GetHashCode();
    hash ^= tableNames_.GetHashCode();
    hash ^= tableTypes_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return JsonFormatter.ToDiagnosticString(this);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void IBufferMessage.InternalWriteTo(ref WriteContext output) {
    catalogNames_.WriteTo(ref output, _repeated_catalogNames_codec);
    schemaNames_.WriteTo(ref output, _repeated_schemaNames_codec);
    tableNames_.WriteTo(ref output, _repeated_tableNames_codec);
    tableTypes_.WriteTo(ref output, _repeated_tableTypes_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    size += catalogNames_.CalculateSize(_repeated_catalogNames_codec);
    size += schemaNames_.CalculateSize(_repeated_schemaNames_codec);
    size += tableNames_.CalculateSize(_repeated_tableNames_codec);
    size += tableTypes_.CalculateSize(_repeated_tableTypes_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(GetTablesResponse other) {
    if (other == null) {
      return;
    }
    catalogNames_.Add(other.catalogNames_);
    schemaNames_.Add(other.schemaNames_);
    tableNames_.Add(other.tableNames_);
    tableTypes_.Add(other.tableTypes_);
    _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void IBufferMessage.InternalMergeFrom(ref ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          catalogNames_.AddEntriesFrom(ref input, _repeated_catalogNames_codec);
          break;
        }
        case 18: {
          schemaNames_.AddEntriesFrom(ref input, _repeated_schemaNames_codec);
          break;
        }
        case 26: {
          tableNames_.AddEntriesFrom(ref input, _repeated_tableNames_codec);
          break;
        }
        case 34: {
          tableTypes_.AddEntriesFrom(ref input, _repeated_tableTypes_codec);
          break;
        }
      }
    }
  }
}

public sealed class GetTablesTypeResponse : IMessage<GetTablesTypeResponse>, IBufferMessage
{
  #region Fields
  /// <summary>
  /// Field number for the "field_names" field.
  /// </summary>
  public const int FieldNamesFieldNumber = 1;

  /// <summary>
  /// Field number for the "data_types" field.
  /// </summary>
  public const int DataTypesFieldNumber = 2;

  /// <summary>
  /// Field number for the "column_sizes" field.
  /// </summary>
  public const int ColumnSizesFieldNumber = 3;

  /// <summary>
  /// Field number for the "buffer_lengths" field.
  /// </summary>
  public const int BufferLengthsFieldNumber = 4;

  /// <summary>
  /// Field number for the "decimal_digits" field.
  /// </summary>
  public const int DecimalDigitsFieldNumber = 5;

  /// <summary>
  /// Field number for the "nullables" field.
  /// </summary>
  public const int NullablesFieldNumber = 6;

  /// <summary>
  /// Field number for the "ordinal_positions" field.
  /// </summary>
  public const int OrdinalPositionsFieldNumber = 7;

  /// <summary>
  /// Field number for the "type_names" field.
  /// </summary>
  public const int TypeNamesFieldNumber = 8;

  /// <summary>
  /// Field containing the unknown fields of this message.
  /// </summary>
  private UnknownFieldSet _unknownFields;

  private static readonly MessageParser<GetTablesTypeResponse> _parser = new(() => new GetTablesTypeResponse());

  /// <summary>
  /// A parser for the <see cref="GetTablesTypeResponse"/> message
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCode]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static MessageParser<GetTablesTypeResponse> Parser => _parser;

  private readonly RepeatedField<string> fieldNames_ = [];

  private readonly RepeatedField<int> dataTypes_ = [];

  private readonly RepeatedField<int> columnSizes_ = [];

  private readonly RepeatedField<int> bufferLengths_ = [];

  private readonly RepeatedField<int> decimalDigits_ = [];

  private readonly RepeatedField<int> nullables_ = [];

  private readonly RepeatedField<int> ordinalPositions_ = [];

  private readonly RepeatedField<string> typeNames_ = [];

  private static readonly FieldCodec<string> _repeated_fieldNames_codec = FieldCodec.ForString(10);
  private static readonly FieldCodec<int> _repeated_dataTypes_codec = FieldCodec.ForInt32(18);
  private static readonly FieldCodec<int> _repeated_columnSizes_codec = FieldCodec.ForInt32(26);
  private static readonly FieldCodec<int> _repeated_bufferLengths_codec = FieldCodec.ForInt32(34);
  private static readonly FieldCodec<int> _repeated_decimalDigits_codec = FieldCodec.ForInt32(42);
  private static readonly FieldCodec<int> _repeated_nullables_codec = FieldCodec.ForInt32(50);
  private static readonly FieldCodec<int> _repeated_ordinalPositions_codec = FieldCodec.ForInt32(58);
  private static readonly FieldCodec<string> _repeated_typeNames_codec = FieldCodec.ForString(66);
  #endregion
  /// <summary>
  /// Gets the descriptor for this message.
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[21];

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  MessageDescriptor IMessage.Descriptor => Descriptor;

  /// <summary>
  /// Constructor that takes no arguments. The new instance
  /// will be initialized with default values.
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetTablesTypeResponse() {
  }

  /// <summary>
  /// Constructor to create a copy of another instance.
  /// </summary>
  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetTablesTypeResponse(GetTablesTypeResponse other) : this() {
    fieldNames_ = other.fieldNames_.Clone();
    dataTypes_ = other.dataTypes_.Clone();
    columnSizes_ = other.columnSizes_.Clone();
    bufferLengths_ = other.bufferLengths_.Clone();
    decimalDigits_ = other.decimalDigits_.Clone();
    nullables_ = other.nullables_.Clone();
    ordinalPositions_ = other.ordinalPositions_.Clone();
    typeNames_ = other.typeNames_.Clone();
    _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public GetTablesTypeResponse Clone() {
    return new GetTablesTypeResponse(this);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RepeatedField<string> FieldNames {
    get { return fieldNames_; }
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RepeatedField<int> DataTypes {
    get { return dataTypes_; }
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RepeatedField<int> ColumnSizes {
    get { return columnSizes_; }
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RepeatedField<int> BufferLengths {
    get { return bufferLengths_; }
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RepeatedField<int> DecimalDigits {
    get { return decimalDigits_; }
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RepeatedField<int> Nullables {
    get { return nullables_; }
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RepeatedField<int> OrdinalPositions {
    get { return ordinalPositions_; }
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public RepeatedField<string> TypeNames {
    get { return typeNames_; }
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as GetTablesTypeResponse);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(GetTablesTypeResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!fieldNames_.Equals(other.fieldNames_)) return false;
    if (!dataTypes_.Equals(other.dataTypes_)) return false;
    if (!columnSizes_.Equals(other.columnSizes_)) return false;
    if (!bufferLengths_.Equals(other.bufferLengths_)) return false;
    if (!decimalDigits_.Equals(other.decimalDigits_)) return false;
    if (!nullables_.Equals(other.nullables_)) return false;
    if (!ordinalPositions_.Equals(other.ordinalPositions_)) return false;
    if (!typeNames_.Equals(other.typeNames_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= fieldNames_.GetHashCode();
    hash ^= dataTypes_.GetHashCode();
    hash ^= columnSizes_.GetHashCode();
    hash ^= bufferLengths_.GetHashCode();
    hash ^= decimalDigits_.GetHashCode();
    hash ^= nullables_.GetHashCode();
    hash ^= ordinalPositions_.GetHashCode();
    hash ^= typeNames_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return JsonFormatter.ToDiagnosticString(this);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void IBufferMessage.InternalWriteTo(ref WriteContext output) {
    fieldNames_.WriteTo(ref output, _repeated_fieldNames_codec);
    dataTypes_.WriteTo(ref output, _repeated_dataTypes_codec);
    columnSizes_.WriteTo(ref output, _repeated_columnSizes_codec);
    bufferLengths_.WriteTo(ref output, _repeated_bufferLengths_codec);
    decimalDigits_.WriteTo(ref output, _repeated_decimalDigits_codec);
    nullables_.WriteTo(ref output, _repeated_nullables_codec);
    ordinalPositions_.WriteTo(ref output, _repeated_ordinalPositions_codec);
    typeNames_.WriteTo(ref output, _repeated_typeNames_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    size += fieldNames_.CalculateSize(_repeated_fieldNames_codec);
    size += dataTypes_.CalculateSize(_repeated_dataTypes_codec);
    size += columnSizes_.CalculateSize(_repeated_columnSizes_codec);
    size += bufferLengths_.CalculateSize(_repeated_bufferLengths_codec);
    size += decimalDigits_.CalculateSize(_repeated_decimalDigits_codec);
    size += nullables_.CalculateSize(_repeated_nullables_codec);
    size += ordinalPositions_.CalculateSize(_repeated_ordinalPositions_codec);
    size += typeNames_.CalculateSize(_repeated_typeNames_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(GetTablesTypeResponse other) {
    if (other == null) {
      return;
    }
    fieldNames_.Add(other.fieldNames_);
    dataTypes_.Add(other.dataTypes_);
    columnSizes_.Add(other.columnSizes_);
    bufferLengths_.Add(other.bufferLengths_);
    decimalDigits_.Add(other.decimalDigits_);
    nullables_.Add(other.nullables_);
    ordinalPositions_.Add(other.ordinalPositions_);
    typeNames_.Add(other.typeNames_);
    _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [System.Diagnostics.DebuggerNonUserCode]
  [System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void IBufferMessage.InternalMergeFrom(ref ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          fieldNames_.AddEntriesFrom(ref input, _repeated_fieldNames_codec);
          break;
        }
        case 18:
        case 16: {
          dataTypes_.AddEntriesFrom(ref input, _repeated_dataTypes_codec);
          break;
        }
        case 26:
        case 24: {
          columnSizes_.AddEntriesFrom(ref input, _repeated_columnSizes_codec);
          break;
        }
        case 34:
        case 32: {
          bufferLengths_.AddEntriesFrom(ref input, _repeated_bufferLengths_codec);
          break;
        }
        case 42:
        case 40: {
          decimalDigits_.AddEntriesFrom(ref input, _repeated_decimalDigits_codec);
          break;
        }
        case 50:
        case 48: {
          nullables_.AddEntriesFrom(ref input, _repeated_nullables_codec);
          break;
        }
        case 58:
        case 56: {
          ordinalPositions_.AddEntriesFrom(ref input, _repeated_ordinalPositions_codec);
          break;
        }
        case 66: {
          typeNames_.AddEntriesFrom(ref input, _repeated_typeNames_codec);
          break;
        }
      }
    }
  }
}

#endregion
