/*
 * Defines the reply messages and the row and value types that carry query results, each
 * implementing the protobuf IMessage and IBufferMessage contracts by hand. Every class has the
 * same shape: a static parser, properties holding field values, a copy constructor behind Clone,
 * value Equals, and CalculateSize, InternalWriteTo and InternalMergeFrom, which must agree on
 * which fields are emitted and under which tag. WriteTo and MergeFrom(CodedInputStream) hand off
 * to the library, which calls back into the explicit IBufferMessage methods. RunQueryResponse
 * holds a list of OdbcRow, and each OdbcRow holds a list of OdbcField, so parsing a query reply
 * recurses through those three parsers. Tags the code does not recognise are kept in an
 * UnknownFieldSet and written back out after the known fields.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

// Hand-written protobuf messages for protos/grpc_service.proto: the responses and the query result
// rows. Each Descriptor index is the message's position in GrpcServiceReflection.Descriptor.MessageTypes,
// and the property names must match the names listed there, because reflection looks them up.

/// <summary>A slice of a result buffer, with the row range it covers.</summary>
public sealed class ReadBufferResponse : IMessage<ReadBufferResponse>, IBufferMessage
{
    /// <summary>
    /// Shared parser whose factory gives each ParseFrom call a fresh, empty instance to merge bytes
    /// into.
    /// </summary>
    private static readonly MessageParser<ReadBufferResponse> _parser = new(() => new ReadBufferResponse());
    /// <summary>
    /// Holds tags this class does not know, so they survive a parse-and-rewrite round trip; it
    /// stays null until the first such tag is read or merged in.
    /// </summary>
    private UnknownFieldSet _unknownFields;

    public static MessageParser<ReadBufferResponse> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[12];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// The setter rejects null through CheckNotNull and the property starts as ByteString.Empty, so
    /// it is never null and the Length checks below need no null test.
    /// </summary>
    public ByteString ReadBuffer { get; set => field = ProtoPreconditions.CheckNotNull(value, nameof(value)); } = ByteString.Empty;
    /// <summary>
    /// Plain int64 fields like this one and the three below are never put on the wire when zero, so
    /// a reader cannot tell a sent 0 from an absent field.
    /// </summary>
    public long BytesRead { get; set; }
    public long RowsRead { get; set; }
    public long FirstRowIndex { get; set; }
    public long LastRowIndex { get; set; }
    public bool IsDistributed { get; set; }
    /// <summary>
    /// Same never-null rule as ReadBuffer.
    /// </summary>
    public ByteString DistributionBytes { get; set => field = ProtoPreconditions.CheckNotNull(value, nameof(value)); } = ByteString.Empty;

    public ReadBufferResponse() { }

    /// <summary>
    /// ByteString values are immutable, so sharing the references is enough for a copy; only the
    /// unknown field set is cloned.
    /// </summary>
    public ReadBufferResponse(ReadBufferResponse other) : this()
    {
        ReadBuffer = other.ReadBuffer;
        BytesRead = other.BytesRead;
        RowsRead = other.RowsRead;
        FirstRowIndex = other.FirstRowIndex;
        LastRowIndex = other.LastRowIndex;
        IsDistributed = other.IsDistributed;
        DistributionBytes = other.DistributionBytes;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public ReadBufferResponse Clone() => new(this);

    /// <summary>
    /// ByteString's == compares contents rather than references, and the two-argument Equals is
    /// object.Equals, so two null unknown sets count as equal.
    /// </summary>
    public bool Equals(ReadBufferResponse other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return ReadBuffer == other.ReadBuffer
            && BytesRead == other.BytesRead
            && RowsRead == other.RowsRead
            && FirstRowIndex == other.FirstRowIndex
            && LastRowIndex == other.LastRowIndex
            && IsDistributed == other.IsDistributed
            && DistributionBytes == other.DistributionBytes
            && Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// The library writes through this message's IBufferMessage.InternalWriteTo.
    /// </summary>
    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    /// <summary>
    /// Must mirror InternalWriteTo exactly. Each nonzero field costs one tag byte, because field
    /// numbers below 16 fit in one varint byte, plus its payload. For example, BytesRead = 300 is
    /// the varint AC 02, so it costs 1 + 2 = 3 bytes, while any negative int64 takes 10 payload
    /// bytes.
    /// </summary>
    public int CalculateSize()
    {
        int size = 0;
        // ComputeBytesSize includes the length prefix: a 5-byte buffer costs 1 + 5, so 7 bytes
        // with the tag.
        if (ReadBuffer.Length != 0) size += 1 + CodedOutputStream.ComputeBytesSize(ReadBuffer);
        if (BytesRead != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(BytesRead);
        if (RowsRead != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(RowsRead);
        if (FirstRowIndex != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(FirstRowIndex);
        if (LastRowIndex != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(LastRowIndex);
        // One tag byte plus one value byte, since true is written as the varint 1.
        if (IsDistributed) size += 1 + 1;
        if (DistributionBytes.Length != 0) size += 1 + CodedOutputStream.ComputeBytesSize(DistributionBytes);
        // Unknown fields are counted because InternalWriteTo emits them after the known ones.
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    /// <summary>
    /// Proto3 merge rules apply. A nonzero, nonempty or true value in other overwrites the current
    /// one, while zero, empty and false leave it alone, so a merge can never reset a field to its
    /// default. A null other is a no-op.
    /// </summary>
    public void MergeFrom(ReadBufferResponse other)
    {
        if (other == null) return;
        if (other.ReadBuffer.Length != 0) ReadBuffer = other.ReadBuffer;
        if (other.BytesRead != 0L) BytesRead = other.BytesRead;
        if (other.RowsRead != 0L) RowsRead = other.RowsRead;
        if (other.FirstRowIndex != 0L) FirstRowIndex = other.FirstRowIndex;
        if (other.LastRowIndex != 0L) LastRowIndex = other.LastRowIndex;
        // Merging can switch IsDistributed on but never off.
        if (other.IsDistributed) IsDistributed = true;
        if (other.DistributionBytes.Length != 0) DistributionBytes = other.DistributionBytes;
        // Unknown fields from both messages are combined, not replaced.
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// The library reads from the stream and calls InternalMergeFrom on this instance.
    /// </summary>
    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    /// <summary>
    /// Writes fields in ascending field number, skipping defaults, then unknown fields. Each raw
    /// tag is (field number &lt;&lt; 3) | wire type: 10 is field 1 length-delimited (1 * 8 + 2), 16
    /// is field 2 varint, and 58 is field 7 length-delimited (7 * 8 + 2).
    /// </summary>
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (ReadBuffer.Length != 0) { output.WriteRawTag(10); output.WriteBytes(ReadBuffer); }
        if (BytesRead != 0L) { output.WriteRawTag(16); output.WriteInt64(BytesRead); }
        if (RowsRead != 0L) { output.WriteRawTag(24); output.WriteInt64(RowsRead); }
        if (FirstRowIndex != 0L) { output.WriteRawTag(32); output.WriteInt64(FirstRowIndex); }
        if (LastRowIndex != 0L) { output.WriteRawTag(40); output.WriteInt64(LastRowIndex); }
        if (IsDistributed) { output.WriteRawTag(48); output.WriteBool(IsDistributed); }
        if (DistributionBytes.Length != 0) { output.WriteRawTag(58); output.WriteBytes(DistributionBytes); }
        _unknownFields?.WriteTo(ref output);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the message. A field that appears twice
    /// overwrites the earlier value, so the last occurrence wins. Any other tag goes to the unknown
    /// set, including a known field number sent with a different wire type, because its tag value
    /// differs.
    /// </summary>
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 10: ReadBuffer = input.ReadBytes(); break;
                case 16: BytesRead = input.ReadInt64(); break;
                case 24: RowsRead = input.ReadInt64(); break;
                case 32: FirstRowIndex = input.ReadInt64(); break;
                case 40: LastRowIndex = input.ReadInt64(); break;
                // Tag 48 is field 6 with the varint wire type (6 * 8 + 0).
                case 48: IsDistributed = input.ReadBool(); break;
                case 58: DistributionBytes = input.ReadBytes(); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>A yes/no answer, such as whether more results are pending.</summary>
public sealed class OdbcBooleanResponse : IMessage<OdbcBooleanResponse>, IBufferMessage
{
    private static readonly MessageParser<OdbcBooleanResponse> _parser = new(() => new OdbcBooleanResponse());
    private UnknownFieldSet _unknownFields;

    public static MessageParser<OdbcBooleanResponse> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[13];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Field 1. False is the default and is never sent, so an absent field reads as false.
    /// </summary>
    public bool IsTrue { get; set; }

    public OdbcBooleanResponse() { }

    public OdbcBooleanResponse(OdbcBooleanResponse other) : this()
    {
        IsTrue = other.IsTrue;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public OdbcBooleanResponse Clone() => new(this);

    /// <summary>
    /// Two messages with no unknown fields compare equal when IsTrue matches.
    /// </summary>
    public bool Equals(OdbcBooleanResponse other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return IsTrue == other.IsTrue && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    /// <summary>
    /// 2 bytes when true (tag 8 plus varint 1), 0 when false, plus any unknown fields.
    /// </summary>
    public int CalculateSize()
    {
        int size = 0;
        if (IsTrue) size += 1 + 1;
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(OdbcBooleanResponse other)
    {
        if (other == null) return;
        // A false in other leaves the current value, so merging only ever turns IsTrue on.
        if (other.IsTrue) IsTrue = true;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Tag 8 is field 1 with the varint wire type (1 << 3 | 0).
        if (IsTrue) { output.WriteRawTag(8); output.WriteBool(IsTrue); }
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // If field 1 repeats, the last value read wins.
                case 8: IsTrue = input.ReadBool(); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>Number of columns in the current result set.</summary>
public sealed class OdbcNumResultColsResponse : IMessage<OdbcNumResultColsResponse>, IBufferMessage
{
    private static readonly MessageParser<OdbcNumResultColsResponse> _parser = new(() => new OdbcNumResultColsResponse());
    private UnknownFieldSet _unknownFields;

    public static MessageParser<OdbcNumResultColsResponse> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[14];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Signed int32 on the wire, field 1; a zero count is not sent.
    /// </summary>
    public int NumCols { get; set; }

    public OdbcNumResultColsResponse() { }

    public OdbcNumResultColsResponse(OdbcNumResultColsResponse other) : this()
    {
        NumCols = other.NumCols;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public OdbcNumResultColsResponse Clone() => new(this);

    public bool Equals(OdbcNumResultColsResponse other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return NumCols == other.NumCols && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        // Values 0 to 127 fit in one varint byte, so NumCols = 12 costs 2 bytes with the tag; a
        // negative value would be sign-extended to 10 payload bytes.
        if (NumCols != 0) size += 1 + CodedOutputStream.ComputeInt32Size(NumCols);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(OdbcNumResultColsResponse other)
    {
        if (other == null) return;
        // A zero in other leaves the current count unchanged.
        if (other.NumCols != 0) NumCols = other.NumCols;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (NumCols != 0) { output.WriteRawTag(8); output.WriteInt32(NumCols); }
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // Later occurrences overwrite earlier ones.
                case 8: NumCols = input.ReadInt32(); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>A single string answer, such as a driver name or an info value.</summary>
public sealed class OdbcStringResponse : IMessage<OdbcStringResponse>, IBufferMessage
{
    private static readonly MessageParser<OdbcStringResponse> _parser = new(() => new OdbcStringResponse());
    private UnknownFieldSet _unknownFields;

    public static MessageParser<OdbcStringResponse> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[18];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Never null: the setter throws on null through CheckNotNull, and the initial value is "".
    /// </summary>
    public string StringInfoVal { get; set => field = ProtoPreconditions.CheckNotNull(value, nameof(value)); } = "";

    public OdbcStringResponse() { }

    public OdbcStringResponse(OdbcStringResponse other) : this()
    {
        StringInfoVal = other.StringInfoVal;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public OdbcStringResponse Clone() => new(this);

    public bool Equals(OdbcStringResponse other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // String == is an ordinal comparison, so names differing only in case are unequal.
        return StringInfoVal == other.StringInfoVal && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        // ComputeStringSize counts UTF-8 bytes plus their length prefix, not chars: "héllo" is 6
        // UTF-8 bytes, so it costs 1 (tag) + 1 (length) + 6 = 8 bytes.
        if (StringInfoVal.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(StringInfoVal);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(OdbcStringResponse other)
    {
        if (other == null) return;
        // An empty string in other does not clear a value already held here.
        if (other.StringInfoVal.Length != 0) StringInfoVal = other.StringInfoVal;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Tag 10 is field 1 length-delimited; an empty string writes nothing at all.
        if (StringInfoVal.Length != 0) { output.WriteRawTag(10); output.WriteString(StringInfoVal); }
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // ReadString decodes UTF-8; if the field repeats, the last string wins.
                case 10: StringInfoVal = input.ReadString(); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>Row and page counts of a table.</summary>
public sealed class GetTableStatisticsResponse : IMessage<GetTableStatisticsResponse>, IBufferMessage
{
    private static readonly MessageParser<GetTableStatisticsResponse> _parser = new(() => new GetTableStatisticsResponse());
    private UnknownFieldSet _unknownFields;

    public static MessageParser<GetTableStatisticsResponse> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[22];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Fields 1 and 2, both int64 varints, written only when nonzero.
    /// </summary>
    public long NumberOfRows { get; set; }
    public long NumberOfPages { get; set; }

    public GetTableStatisticsResponse() { }

    public GetTableStatisticsResponse(GetTableStatisticsResponse other) : this()
    {
        NumberOfRows = other.NumberOfRows;
        NumberOfPages = other.NumberOfPages;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public GetTableStatisticsResponse Clone() => new(this);

    public bool Equals(GetTableStatisticsResponse other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return NumberOfRows == other.NumberOfRows
            && NumberOfPages == other.NumberOfPages
            && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        // NumberOfRows = 1,000,000 is below 2,097,152, so it needs a 3-byte varint and costs 4
        // bytes with its tag.
        if (NumberOfRows != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(NumberOfRows);
        if (NumberOfPages != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(NumberOfPages);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(GetTableStatisticsResponse other)
    {
        if (other == null) return;
        // Each counter merges on its own, so other can update rows while pages keep this message's
        // value.
        if (other.NumberOfRows != 0L) NumberOfRows = other.NumberOfRows;
        if (other.NumberOfPages != 0L) NumberOfPages = other.NumberOfPages;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Tags 8 and 16 are fields 1 and 2 with the varint wire type.
        if (NumberOfRows != 0L) { output.WriteRawTag(8); output.WriteInt64(NumberOfRows); }
        if (NumberOfPages != 0L) { output.WriteRawTag(16); output.WriteInt64(NumberOfPages); }
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // Last value read wins for each counter.
                case 8: NumberOfRows = input.ReadInt64(); break;
                case 16: NumberOfPages = input.ReadInt64(); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>Names of the primary key columns of a table.</summary>
public sealed class GetPrimaryKeyColumnsResponse : IMessage<GetPrimaryKeyColumnsResponse>, IBufferMessage
{
    private static readonly MessageParser<GetPrimaryKeyColumnsResponse> _parser = new(() => new GetPrimaryKeyColumnsResponse());
    /// <summary>
    /// Codec for field 1, tag 10. The same codec sizes, writes and reads the list, which keeps
    /// those three steps in step.
    /// </summary>
    private static readonly FieldCodec<string> _primaryKeyColumnsCodec = FieldCodec.ForString(10);
    private UnknownFieldSet _unknownFields;

    public static MessageParser<GetPrimaryKeyColumnsResponse> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[23];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Get-only, so callers mutate the list in place; only the copy constructor replaces it, with a
    /// clone.
    /// </summary>
    public RepeatedField<string> PrimaryKeyColumns { get; } = new();

    public GetPrimaryKeyColumnsResponse() { }

    public GetPrimaryKeyColumnsResponse(GetPrimaryKeyColumnsResponse other) : this()
    {
        // Copying the list means later changes to either message leave the other alone.
        PrimaryKeyColumns = other.PrimaryKeyColumns.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public GetPrimaryKeyColumnsResponse Clone() => new(this);

    public bool Equals(GetPrimaryKeyColumnsResponse other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // RepeatedField equality is element by element in order, so ["a", "b"] differs from ["b",
        // "a"].
        return PrimaryKeyColumns.Equals(other.PrimaryKeyColumns) && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        // Each name costs tag, length prefix and UTF-8 bytes, and an empty list costs 0: ["id",
        // "ts"] is (1 + 1 + 2) * 2 = 8 bytes.
        int size = PrimaryKeyColumns.CalculateSize(_primaryKeyColumnsCodec);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(GetPrimaryKeyColumnsResponse other)
    {
        if (other == null) return;
        // Merging appends without removing duplicates, so merging the same response twice lists
        // each column twice.
        PrimaryKeyColumns.Add(other.PrimaryKeyColumns);
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Each name is a separate tag-10 record in list order; an empty list writes nothing.
        PrimaryKeyColumns.WriteTo(ref output, _primaryKeyColumnsCodec);
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // Each tag-10 record appends one name, so list order follows wire order.
                case 10: PrimaryKeyColumns.AddEntriesFrom(ref input, _primaryKeyColumnsCodec); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>Foreign keys of a table, one entry per key column in each of the parallel lists.</summary>
public sealed class GetForeignKeysResponse : IMessage<GetForeignKeysResponse>, IBufferMessage
{
    private static readonly MessageParser<GetForeignKeysResponse> _parser = new(() => new GetForeignKeysResponse());
    /// <summary>
    /// Tags 10, 18, 26, 34, 42 and 50 are fields 1 to 6, all length-delimited (n * 8 + 2).
    /// </summary>
    private static readonly FieldCodec<string> _constraintNamesCodec = FieldCodec.ForString(10);
    private static readonly FieldCodec<string> _referencingCatalogNamesCodec = FieldCodec.ForString(18);
    private static readonly FieldCodec<string> _referencingSchemaNamesCodec = FieldCodec.ForString(26);
    private static readonly FieldCodec<string> _referencingTableNamesCodec = FieldCodec.ForString(34);
    private static readonly FieldCodec<string> _foreignKeyColumnNamesCodec = FieldCodec.ForString(42);
    private static readonly FieldCodec<string> _primaryKeyColumnNamesCodec = FieldCodec.ForString(50);
    private UnknownFieldSet _unknownFields;

    public static MessageParser<GetForeignKeysResponse> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[24];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Six parallel lists where entry i of each describes the same key column. Their lengths stay
    /// equal only if every writer adds to all six; nothing here enforces it.
    /// </summary>
    public RepeatedField<string> ConstraintNames { get; } = new();
    public RepeatedField<string> ReferencingCatalogNames { get; } = new();
    public RepeatedField<string> ReferencingSchemaNames { get; } = new();
    public RepeatedField<string> ReferencingTableNames { get; } = new();
    public RepeatedField<string> ForeignKeyColumnNames { get; } = new();
    public RepeatedField<string> PrimaryKeyColumnNames { get; } = new();

    public GetForeignKeysResponse() { }

    public GetForeignKeysResponse(GetForeignKeysResponse other) : this()
    {
        // Each list is cloned on its own, so the copy keeps the same per-index alignment as other.
        ConstraintNames = other.ConstraintNames.Clone();
        ReferencingCatalogNames = other.ReferencingCatalogNames.Clone();
        ReferencingSchemaNames = other.ReferencingSchemaNames.Clone();
        ReferencingTableNames = other.ReferencingTableNames.Clone();
        ForeignKeyColumnNames = other.ForeignKeyColumnNames.Clone();
        PrimaryKeyColumnNames = other.PrimaryKeyColumnNames.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public GetForeignKeysResponse Clone() => new(this);

    public bool Equals(GetForeignKeysResponse other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // Equal only if all six lists match element by element and in order.
        return ConstraintNames.Equals(other.ConstraintNames)
            && ReferencingCatalogNames.Equals(other.ReferencingCatalogNames)
            && ReferencingSchemaNames.Equals(other.ReferencingSchemaNames)
            && ReferencingTableNames.Equals(other.ReferencingTableNames)
            && ForeignKeyColumnNames.Equals(other.ForeignKeyColumnNames)
            && PrimaryKeyColumnNames.Equals(other.PrimaryKeyColumnNames)
            && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        // Sum over the six lists, each element costing one tag byte plus its length-prefixed UTF-8
        // string.
        int size = ConstraintNames.CalculateSize(_constraintNamesCodec)
            + ReferencingCatalogNames.CalculateSize(_referencingCatalogNamesCodec)
            + ReferencingSchemaNames.CalculateSize(_referencingSchemaNamesCodec)
            + ReferencingTableNames.CalculateSize(_referencingTableNamesCodec)
            + ForeignKeyColumnNames.CalculateSize(_foreignKeyColumnNamesCodec)
            + PrimaryKeyColumnNames.CalculateSize(_primaryKeyColumnNamesCodec);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(GetForeignKeysResponse other)
    {
        if (other == null) return;
        // Each list is appended separately. Alignment survives only when both messages had
        // equal-length lists: lists of length 2 merged with lists of length 1 give six lists of
        // length 3.
        ConstraintNames.Add(other.ConstraintNames);
        ReferencingCatalogNames.Add(other.ReferencingCatalogNames);
        ReferencingSchemaNames.Add(other.ReferencingSchemaNames);
        ReferencingTableNames.Add(other.ReferencingTableNames);
        ForeignKeyColumnNames.Add(other.ForeignKeyColumnNames);
        PrimaryKeyColumnNames.Add(other.PrimaryKeyColumnNames);
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Lists are written whole and in field order, so a reader sees all constraint names before
        // any catalog names.
        ConstraintNames.WriteTo(ref output, _constraintNamesCodec);
        ReferencingCatalogNames.WriteTo(ref output, _referencingCatalogNamesCodec);
        ReferencingSchemaNames.WriteTo(ref output, _referencingSchemaNamesCodec);
        ReferencingTableNames.WriteTo(ref output, _referencingTableNamesCodec);
        ForeignKeyColumnNames.WriteTo(ref output, _foreignKeyColumnNamesCodec);
        PrimaryKeyColumnNames.WriteTo(ref output, _primaryKeyColumnNamesCodec);
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // Tags may arrive in any order or interleaved, and each one appends to its own
                // list, so position i still matches across lists as long as the sender wrote the
                // same count per list.
                case 10: ConstraintNames.AddEntriesFrom(ref input, _constraintNamesCodec); break;
                case 18: ReferencingCatalogNames.AddEntriesFrom(ref input, _referencingCatalogNamesCodec); break;
                case 26: ReferencingSchemaNames.AddEntriesFrom(ref input, _referencingSchemaNamesCodec); break;
                case 34: ReferencingTableNames.AddEntriesFrom(ref input, _referencingTableNamesCodec); break;
                case 42: ForeignKeyColumnNames.AddEntriesFrom(ref input, _foreignKeyColumnNamesCodec); break;
                case 50: PrimaryKeyColumnNames.AddEntriesFrom(ref input, _primaryKeyColumnNamesCodec); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>Table types the data source supports.</summary>
public sealed class SupportedTableTypesResponse : IMessage<SupportedTableTypesResponse>, IBufferMessage
{
    private static readonly MessageParser<SupportedTableTypesResponse> _parser = new(() => new SupportedTableTypesResponse());
    /// <summary>
    /// Codec for field 1, tag 10.
    /// </summary>
    private static readonly FieldCodec<string> _tableTypesCodec = FieldCodec.ForString(10);
    private UnknownFieldSet _unknownFields;

    public static MessageParser<SupportedTableTypesResponse> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[25];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Get-only list, filled in place.
    /// </summary>
    public RepeatedField<string> TableTypes { get; } = new();

    public SupportedTableTypesResponse() { }

    public SupportedTableTypesResponse(SupportedTableTypesResponse other) : this()
    {
        TableTypes = other.TableTypes.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public SupportedTableTypesResponse Clone() => new(this);

    public bool Equals(SupportedTableTypesResponse other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // Ordered comparison, so the same types in a different order are unequal.
        return TableTypes.Equals(other.TableTypes) && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = TableTypes.CalculateSize(_tableTypesCodec);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(SupportedTableTypesResponse other)
    {
        if (other == null) return;
        // Appends other's types, keeping duplicates.
        TableTypes.Add(other.TableTypes);
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        TableTypes.WriteTo(ref output, _tableTypesCodec);
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // Each tag-10 record adds one table type in wire order.
                case 10: TableTypes.AddEntriesFrom(ref input, _tableTypesCodec); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>
/// One value of a query result row. At most one member of the FieldUnion oneof is set: setting
/// one clears the others, and a getter returns the default unless its member is the one set.
/// ValDbnull marks an SQL NULL.
/// </summary>
public sealed class OdbcField : IMessage<OdbcField>, IBufferMessage
{
    /// <summary>
    /// Each case value is also the member's field number, and the wire tag is case * 8 + wire type:
    /// ValChar is 2 * 8 + 0 = 16, ValDouble is 3 * 8 + 1 = 25, and ValString is 8 * 8 + 2 = 66.
    /// </summary>
    public enum FieldUnionOneofCase
    {
        /// <summary>
        /// None writes nothing, unlike ValDbnull, which writes an empty submessage; a reader can
        /// therefore tell an SQL NULL from a missing value.
        /// </summary>
        None = 0,
        ValDbnull = 1,
        ValChar = 2,
        ValDouble = 3,
        ValByte = 4,
        ValShort = 5,
        ValInt = 6,
        ValLong = 7,
        ValString = 8,
    }

    private static readonly MessageParser<OdbcField> _parser = new(() => new OdbcField());
    private UnknownFieldSet _unknownFields;
    /// <summary>
    /// Holds the single member's value, boxed for value types; its runtime type must match
    /// FieldUnionCase, or the casts in the getters throw.
    /// </summary>
    private object _fieldUnion;

    public static MessageParser<OdbcField> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[27];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Only SetFieldUnion changes this, so the case and _fieldUnion always change together.
    /// </summary>
    public FieldUnionOneofCase FieldUnionCase { get; private set; }

    public Empty ValDbnull
    {
        get => FieldUnionCase == FieldUnionOneofCase.ValDbnull ? (Empty)_fieldUnion : null;
        // Assigning null clears the whole oneof to None, even when another member such as ValInt
        // was the one set.
        set => SetFieldUnion(value == null ? FieldUnionOneofCase.None : FieldUnionOneofCase.ValDbnull, value);
    }

    public int ValChar
    {
        // After ValInt = 5, ValChar still reads 0 even though the same boxed int is stored,
        // because the case does not match.
        get => FieldUnionCase == FieldUnionOneofCase.ValChar ? (int)_fieldUnion : 0;
        set => SetFieldUnion(FieldUnionOneofCase.ValChar, value);
    }

    public double ValDouble
    {
        get => FieldUnionCase == FieldUnionOneofCase.ValDouble ? (double)_fieldUnion : 0D;
        set => SetFieldUnion(FieldUnionOneofCase.ValDouble, value);
    }

    public int ValByte
    {
        get => FieldUnionCase == FieldUnionOneofCase.ValByte ? (int)_fieldUnion : 0;
        // ValByte and ValShort travel as plain int32 and are kept as int, just like ValChar.
        set => SetFieldUnion(FieldUnionOneofCase.ValByte, value);
    }

    public int ValShort
    {
        get => FieldUnionCase == FieldUnionOneofCase.ValShort ? (int)_fieldUnion : 0;
        set => SetFieldUnion(FieldUnionOneofCase.ValShort, value);
    }

    public int ValInt
    {
        get => FieldUnionCase == FieldUnionOneofCase.ValInt ? (int)_fieldUnion : 0;
        // ValInt and ValLong use zigzag encoding (sint32 and sint64), so -1 becomes 1 and costs
        // one byte, while ValChar, ValByte and ValShort use plain int32, where -1 costs 10 bytes.
        set => SetFieldUnion(FieldUnionOneofCase.ValInt, value);
    }

    public long ValLong
    {
        get => FieldUnionCase == FieldUnionOneofCase.ValLong ? (long)_fieldUnion : 0L;
        set => SetFieldUnion(FieldUnionOneofCase.ValLong, value);
    }

    public string ValString
    {
        get => FieldUnionCase == FieldUnionOneofCase.ValString ? (string)_fieldUnion : "";
        // Throws on null, so the string member never holds null; the getter returns "" when
        // another member is set.
        set => SetFieldUnion(FieldUnionOneofCase.ValString, ProtoPreconditions.CheckNotNull(value, nameof(value)));
    }

    private void SetFieldUnion(FieldUnionOneofCase fieldUnionCase, object value)
    {
        FieldUnionCase = fieldUnionCase;
        // With None the value is dropped, so no stale object stays referenced behind an unset
        // case.
        _fieldUnion = fieldUnionCase == FieldUnionOneofCase.None ? null : value;
    }

    // Reflection finds this by name to clear the oneof.
    public void ClearFieldUnion() => SetFieldUnion(FieldUnionOneofCase.None, null);

    public OdbcField() { }

    public OdbcField(OdbcField other) : this()
    {
        // Only the Empty member is mutable; the other members are boxed values or strings.
        SetFieldUnion(other.FieldUnionCase, other.FieldUnionCase == FieldUnionOneofCase.ValDbnull ? other.ValDbnull.Clone() : other._fieldUnion);
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public OdbcField Clone() => new(this);

    /// <summary>
    /// The case is compared first, so ValChar = 5 and ValInt = 5 are unequal even though both store
    /// a boxed 5; for the remaining cases, the boxed Equals compares values.
    /// </summary>
    public bool Equals(OdbcField other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        if (FieldUnionCase != other.FieldUnionCase) return false;
        bool sameValue = FieldUnionCase switch
        {
            FieldUnionOneofCase.None => true,
            FieldUnionOneofCase.ValDbnull => ValDbnull.Equals(other.ValDbnull),
            // Bitwise comparison, so NaN equals NaN and 0.0 differs from -0.0.
            FieldUnionOneofCase.ValDouble => ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(ValDouble, other.ValDouble),
            _ => _fieldUnion.Equals(other._fieldUnion),
        };
        return sameValue && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    /// <summary>
    /// ValInt = 0 still costs 2 bytes (tag 48 plus zigzag 0), ValDouble is always 1 + 8 = 9, and an
    /// empty ValDbnull is 1 + 1 + 0 = 2 with its length prefix.
    /// </summary>
    public int CalculateSize()
    {
        // The set member is written even when it holds its default value.
        int size = FieldUnionCase switch
        {
            FieldUnionOneofCase.ValDbnull => 1 + CodedOutputStream.ComputeMessageSize(ValDbnull),
            FieldUnionOneofCase.ValChar => 1 + CodedOutputStream.ComputeInt32Size(ValChar),
            FieldUnionOneofCase.ValDouble => 1 + 8,
            FieldUnionOneofCase.ValByte => 1 + CodedOutputStream.ComputeInt32Size(ValByte),
            FieldUnionOneofCase.ValShort => 1 + CodedOutputStream.ComputeInt32Size(ValShort),
            FieldUnionOneofCase.ValInt => 1 + CodedOutputStream.ComputeSInt32Size(ValInt),
            FieldUnionOneofCase.ValLong => 1 + CodedOutputStream.ComputeSInt64Size(ValLong),
            FieldUnionOneofCase.ValString => 1 + CodedOutputStream.ComputeStringSize(ValString),
            _ => 0,
        };
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    /// <summary>
    /// Presence comes from the case, not the value, so any member set in other replaces this one's,
    /// even at its default. A None in other leaves this message's member unchanged.
    /// </summary>
    public void MergeFrom(OdbcField other)
    {
        if (other == null) return;
        switch (other.FieldUnionCase)
        {
            case FieldUnionOneofCase.None: break;
            case FieldUnionOneofCase.ValDbnull:
                // If another member was set, assigning a fresh Empty first switches the case and
                // drops it; an existing Empty is then merged into, not replaced.
                if (FieldUnionCase != FieldUnionOneofCase.ValDbnull) ValDbnull = new Empty();
                ValDbnull.MergeFrom(other.ValDbnull);
                break;
            // Takes other's value object directly; boxed values and strings cannot be changed in
            // place, so sharing them is harmless.
            default: SetFieldUnion(other.FieldUnionCase, other._fieldUnion); break;
        }
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    /// <summary>
    /// Writes at most one member, the one named by FieldUnionCase, followed by any unknown fields.
    /// </summary>
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        switch (FieldUnionCase)
        {
            case FieldUnionOneofCase.ValDbnull: output.WriteRawTag(10); output.WriteMessage(ValDbnull); break;
            case FieldUnionOneofCase.ValChar: output.WriteRawTag(16); output.WriteInt32(ValChar); break;
            // Wire type 1 is 64-bit fixed, so the double is written as eight little-endian bytes,
            // not as a varint.
            case FieldUnionOneofCase.ValDouble: output.WriteRawTag(25); output.WriteDouble(ValDouble); break;
            case FieldUnionOneofCase.ValByte: output.WriteRawTag(32); output.WriteInt32(ValByte); break;
            case FieldUnionOneofCase.ValShort: output.WriteRawTag(40); output.WriteInt32(ValShort); break;
            case FieldUnionOneofCase.ValInt: output.WriteRawTag(48); output.WriteSInt32(ValInt); break;
            case FieldUnionOneofCase.ValLong: output.WriteRawTag(56); output.WriteSInt64(ValLong); break;
            case FieldUnionOneofCase.ValString: output.WriteRawTag(66); output.WriteString(ValString); break;
        }
        _unknownFields?.WriteTo(ref output);
    }

    /// <summary>
    /// Each setter replaces the previous member, so when several members arrive the last one on the
    /// wire wins: tag 16 followed by tag 66 leaves ValString set and ValChar reading 0.
    /// </summary>
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 10:
                    // A repeated ValDbnull merges into the one already read.
                    Empty dbNull = FieldUnionCase == FieldUnionOneofCase.ValDbnull ? ValDbnull : new Empty();
                    input.ReadMessage(dbNull);
                    // Assigning back is what sets FieldUnionCase to ValDbnull when the Empty was
                    // newly made.
                    ValDbnull = dbNull;
                    break;
                case 16: ValChar = input.ReadInt32(); break;
                case 25: ValDouble = input.ReadDouble(); break;
                case 32: ValByte = input.ReadInt32(); break;
                case 40: ValShort = input.ReadInt32(); break;
                // ReadSInt32 undoes the zigzag encoding that WriteSInt32 applied on the writing
                // side.
                case 48: ValInt = input.ReadSInt32(); break;
                case 56: ValLong = input.ReadSInt64(); break;
                case 66: ValString = input.ReadString(); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>One row of a query result, one OdbcField per column.</summary>
public sealed class OdbcRow : IMessage<OdbcRow>, IBufferMessage
{
    private static readonly MessageParser<OdbcRow> _parser = new(() => new OdbcRow());
    /// <summary>
    /// Inside this class the name OdbcField means the list property, which has no Parser, so
    /// global:: is needed to reach the type. Each element is field 1, tag 10, a length-delimited
    /// submessage.
    /// </summary>
    private static readonly FieldCodec<OdbcField> _odbcFieldCodec = FieldCodec.ForMessage(10, global::OdbcField.Parser);
    private UnknownFieldSet _unknownFields;

    public static MessageParser<OdbcRow> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[28];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// One element per column of the row, in column order.
    /// </summary>
    public RepeatedField<OdbcField> OdbcField { get; } = new();

    public OdbcRow() { }

    public OdbcRow(OdbcRow other) : this()
    {
        // RepeatedField.Clone deep-clones message elements, so the copy's fields are separate
        // objects from other's.
        OdbcField = other.OdbcField.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public OdbcRow Clone() => new(this);

    public bool Equals(OdbcRow other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // Compares fields pairwise in order using OdbcField.Equals, including its bitwise double
        // rule.
        return OdbcField.Equals(other.OdbcField) && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        // Each element costs tag, length prefix and its own size: a row holding one ValInt = 7 has
        // an element of 2 bytes (tag 48, zigzag 14), framed as 1 + 1 + 2 = 4.
        int size = OdbcField.CalculateSize(_odbcFieldCodec);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(OdbcRow other)
    {
        if (other == null) return;
        // Appends other's fields after this row's, so merging two rows concatenates their columns.
        OdbcField.Add(other.OdbcField);
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        OdbcField.WriteTo(ref output, _odbcFieldCodec);
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // Each tag-10 record is parsed by OdbcField.Parser into a new element appended to
                // the row.
                case 10: OdbcField.AddEntriesFrom(ref input, _odbcFieldCodec); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>Rows returned by RunQuerySimple.</summary>
public sealed class RunQueryResponse : IMessage<RunQueryResponse>, IBufferMessage
{
    private static readonly MessageParser<RunQueryResponse> _parser = new(() => new RunQueryResponse());
    /// <summary>
    /// Field 1, tag 10, repeated OdbcRow submessages; parsing nests response, then row, then field.
    /// </summary>
    private static readonly FieldCodec<OdbcRow> _queryResultsCodec = FieldCodec.ForMessage(10, OdbcRow.Parser);
    private UnknownFieldSet _unknownFields;

    public static MessageParser<RunQueryResponse> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[31];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Rows in the order the query produced them.
    /// </summary>
    public RepeatedField<OdbcRow> QueryResults { get; } = new();

    public RunQueryResponse() { }

    public RunQueryResponse(RunQueryResponse other) : this()
    {
        QueryResults = other.QueryResults.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public RunQueryResponse Clone() => new(this);

    public bool Equals(RunQueryResponse other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // Ordered, element-wise comparison through each row's Equals.
        return QueryResults.Equals(other.QueryResults) && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        // The whole result set is one message, so the size grows with every row and every framed
        // field inside it.
        int size = QueryResults.CalculateSize(_queryResultsCodec);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(RunQueryResponse other)
    {
        if (other == null) return;
        // Merging yields this response's rows followed by other's rows.
        QueryResults.Add(other.QueryResults);
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        QueryResults.WriteTo(ref output, _queryResultsCodec);
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // Each tag-10 record becomes one row, parsed from its length-delimited bytes.
                case 10: QueryResults.AddEntriesFrom(ref input, _queryResultsCodec); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>Column names of a query's result set.</summary>
public sealed class GetResultColumnNamesResponse : IMessage<GetResultColumnNamesResponse>, IBufferMessage
{
    private static readonly MessageParser<GetResultColumnNamesResponse> _parser = new(() => new GetResultColumnNamesResponse());
    /// <summary>
    /// Codec for field 1, tag 10.
    /// </summary>
    private static readonly FieldCodec<string> _columnNamesCodec = FieldCodec.ForString(10);
    private UnknownFieldSet _unknownFields;

    public static MessageParser<GetResultColumnNamesResponse> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[32];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Column names in result-set order, so index i names column i of each OdbcRow.
    /// </summary>
    public RepeatedField<string> ColumnNames { get; } = new();

    public GetResultColumnNamesResponse() { }

    public GetResultColumnNamesResponse(GetResultColumnNamesResponse other) : this()
    {
        ColumnNames = other.ColumnNames.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public GetResultColumnNamesResponse Clone() => new(this);

    public bool Equals(GetResultColumnNamesResponse other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // Ordered comparison; the same names in a different order are unequal.
        return ColumnNames.Equals(other.ColumnNames) && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = ColumnNames.CalculateSize(_columnNamesCodec);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(GetResultColumnNamesResponse other)
    {
        if (other == null) return;
        // Appends other's names, keeping duplicates.
        ColumnNames.Add(other.ColumnNames);
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        ColumnNames.WriteTo(ref output, _columnNamesCodec);
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // One name per tag-10 record, in wire order.
                case 10: ColumnNames.AddEntriesFrom(ref input, _columnNamesCodec); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>An unsigned integer info value, from GetInfoU16 or GetInfoU32.</summary>
public sealed class OdbcIntResponse : IMessage<OdbcIntResponse>, IBufferMessage
{
    private static readonly MessageParser<OdbcIntResponse> _parser = new(() => new OdbcIntResponse());
    private UnknownFieldSet _unknownFields;

    public static MessageParser<OdbcIntResponse> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[33];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Unsigned, so a 16-bit info value fits unchanged; zero is the default and is not sent.
    /// </summary>
    public uint IntInfoValue { get; set; }

    public OdbcIntResponse() { }

    public OdbcIntResponse(OdbcIntResponse other) : this()
    {
        IntInfoValue = other.IntInfoValue;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public OdbcIntResponse Clone() => new(this);

    public bool Equals(OdbcIntResponse other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return IntInfoValue == other.IntInfoValue && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        // 65535 lies between 16,384 and 2,097,151, so it needs a 3-byte varint and costs 4 bytes
        // with its tag; the largest uint takes 5 payload bytes.
        if (IntInfoValue != 0) size += 1 + CodedOutputStream.ComputeUInt32Size(IntInfoValue);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(OdbcIntResponse other)
    {
        if (other == null) return;
        // A zero in other leaves the current value.
        if (other.IntInfoValue != 0) IntInfoValue = other.IntInfoValue;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Tag 8 is field 1 with the varint wire type.
        if (IntInfoValue != 0) { output.WriteRawTag(8); output.WriteUInt32(IntInfoValue); }
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // If field 1 repeats, the last value read wins.
                case 8: IntInfoValue = input.ReadUInt32(); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}
