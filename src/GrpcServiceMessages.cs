/*
 * Each class is a complete protobuf message with a parser, a descriptor, typed properties, a
 * deep-copy constructor, equality, size calculation, field-by-field writing and tag-driven
 * reading. All follow proto3 rules. A scalar or plain string that holds its default is never
 * written, and merging copies only non-default values. Sub-messages merge recursively into an
 * instance created on demand, repeated fields append, and unrecognised tags are kept in an
 * UnknownFieldSet and written back out. Each wire tag is the field number shifted left three bits
 * combined with the wire type, so CalculateSize adds 1 for the tag byte of every field numbered
 * below 16.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

// Hand-written protobuf messages for protos/grpc_service.proto: the status types, the requests and
// their shared pieces. Each Descriptor index is the message's position in
// GrpcServiceReflection.Descriptor.MessageTypes, and the property names must match the names
// listed there, because reflection looks them up.

/// <summary>SQL error reported by the driver: message, native error code and SQLSTATE.</summary>
public sealed class GenericError : IMessage<GenericError>, IBufferMessage
{
    /// <summary>
    /// The parser builds each message through this factory and then reads into it, so every parsed
    /// message starts from the defaults set by the property initializers.
    /// </summary>
    private static readonly MessageParser<GenericError> _parser = new(() => new GenericError());
    /// <summary>
    /// Holds fields read with tags this class does not handle. It stays null until one arrives, and
    /// both the size path and the write path skip it while it is null.
    /// </summary>
    private UnknownFieldSet _unknownFields;

    public static MessageParser<GenericError> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[0];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// The setter rejects null through ProtoPreconditions.CheckNotNull, and the initializer is the
    /// empty string, so this property never reads as null. An empty message is simply not written.
    /// </summary>
    public string ErrorMessage { get; set => field = ProtoPreconditions.CheckNotNull(value, nameof(value)); } = "";
    /// <summary>
    /// Written as a varint under tag 16 (field 2, wire type 0). Zero is the default and is never
    /// sent, so a driver code of zero cannot be told apart from no code.
    /// </summary>
    public int SqlErrorCode { get; set; }
    public string SqlErrorState { get; set => field = ProtoPreconditions.CheckNotNull(value, nameof(value)); } = "";

    public GenericError() { }

    public GenericError(GenericError other) : this()
    {
        // Strings are immutable, so copying the references gives an independent copy. Only the
        // unknown-field set needs an explicit clone.
        ErrorMessage = other.ErrorMessage;
        SqlErrorCode = other.SqlErrorCode;
        SqlErrorState = other.SqlErrorState;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public GenericError Clone() => new(this);

    /// <summary>
    /// Compares every field plus the unknown fields, so two errors that differ only in fields this
    /// class does not know are still unequal.
    /// </summary>
    public bool Equals(GenericError other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return ErrorMessage == other.ErrorMessage
            && SqlErrorCode == other.SqlErrorCode
            && SqlErrorState == other.SqlErrorState
            && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        // Each present field costs one tag byte plus its encoded body, and ComputeStringSize
        // already includes the length prefix. For example, ErrorMessage "abc" takes 1 + (1 + 3) =
        // 5 bytes.
        if (ErrorMessage.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(ErrorMessage);
        if (SqlErrorCode != 0) size += 1 + CodedOutputStream.ComputeInt32Size(SqlErrorCode);
        if (SqlErrorState.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(SqlErrorState);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(GenericError other)
    {
        if (other == null) return;
        // Only non-default values overwrite, so merging in an error whose message is empty keeps
        // this one's message.
        if (other.ErrorMessage.Length != 0) ErrorMessage = other.ErrorMessage;
        if (other.SqlErrorCode != 0) SqlErrorCode = other.SqlErrorCode;
        if (other.SqlErrorState.Length != 0) SqlErrorState = other.SqlErrorState;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Tag 10 is field 1 with wire type 2, length-delimited: (1 << 3) | 2. Fields are written
        // in field-number order, and 26 is field 3 with the same wire type.
        if (ErrorMessage.Length != 0) { output.WriteRawTag(10); output.WriteString(ErrorMessage); }
        if (SqlErrorCode != 0) { output.WriteRawTag(16); output.WriteInt32(SqlErrorCode); }
        if (SqlErrorState.Length != 0) { output.WriteRawTag(26); output.WriteString(SqlErrorState); }
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        // ReadTag returns 0 at the end of the buffer or of the enclosing length-limited message,
        // which ends the loop.
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // A field repeated on the wire is simply overwritten, so its last occurrence wins.
                case 10: ErrorMessage = input.ReadString(); break;
                case 16: SqlErrorCode = input.ReadInt32(); break;
                case 26: SqlErrorState = input.ReadString(); break;
                // Any other tag is kept as an unknown field instead of failing the parse. This
                // includes a known field number that arrives with an unexpected wire type; field 2
                // sent length-delimited, for instance, arrives as tag 18 and lands here.
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>Outcome of a call: the error code and text, plus the driver's SQL error if there was one.</summary>
public sealed class StatusHeader : IMessage<StatusHeader>, IBufferMessage
{
    private static readonly MessageParser<StatusHeader> _parser = new(() => new StatusHeader());
    private UnknownFieldSet _unknownFields;

    public static MessageParser<StatusHeader> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[1];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Enum fields are sent as their integer value. The value 0 is the default and is not written.
    /// </summary>
    public Connector Connector { get; set; }
    public ErrorCode ErrorCode { get; set; }
    public string ErrorText { get; set => field = ProtoPreconditions.CheckNotNull(value, nameof(value)); } = "";
    /// <summary>
    /// Null means the sub-message is absent. Unlike the scalars, an empty GenericError is still
    /// written once it is set, costing two bytes: tag 34 and a zero length.
    /// </summary>
    public GenericError GenericSqlError { get; set; }

    public StatusHeader() { }

    public StatusHeader(StatusHeader other) : this()
    {
        Connector = other.Connector;
        ErrorCode = other.ErrorCode;
        ErrorText = other.ErrorText;
        // The sub-message is cloned so that the copy does not share a mutable GenericError with
        // the original. A null value stays null.
        GenericSqlError = other.GenericSqlError?.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public StatusHeader Clone() => new(this);

    public bool Equals(StatusHeader other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // Through the null-conditional on GenericSqlError, two headers without a sub-message
        // compare equal, and a header with one is unequal to a header without.
        return Connector == other.Connector
            && ErrorCode == other.ErrorCode
            && ErrorText == other.ErrorText
            && (GenericSqlError?.Equals(other.GenericSqlError) ?? other.GenericSqlError == null)
            && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        // Enum sizes use the varint length of the integer value, so codes below 128 take one byte
        // after the tag.
        if (Connector != 0) size += 1 + CodedOutputStream.ComputeEnumSize((int)Connector);
        if (ErrorCode != 0) size += 1 + CodedOutputStream.ComputeEnumSize((int)ErrorCode);
        if (ErrorText.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(ErrorText);
        if (GenericSqlError != null) size += 1 + CodedOutputStream.ComputeMessageSize(GenericSqlError);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(StatusHeader other)
    {
        if (other == null) return;
        if (other.Connector != 0) Connector = other.Connector;
        if (other.ErrorCode != 0) ErrorCode = other.ErrorCode;
        if (other.ErrorText.Length != 0) ErrorText = other.ErrorText;
        // An absent sub-message is created before it is merged into. Merging a header that has an
        // error into one that has none therefore gives a fresh GenericError holding the other's
        // non-default fields.
        if (other.GenericSqlError != null) (GenericSqlError ??= new GenericError()).MergeFrom(other.GenericSqlError);
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        // Tag 8 is field 1 as a varint and 16 is field 2. Tags 26 and 34 are fields 3 and 4, both
        // length-delimited.
        if (Connector != 0) { output.WriteRawTag(8); output.WriteEnum((int)Connector); }
        if (ErrorCode != 0) { output.WriteRawTag(16); output.WriteEnum((int)ErrorCode); }
        if (ErrorText.Length != 0) { output.WriteRawTag(26); output.WriteString(ErrorText); }
        if (GenericSqlError != null) { output.WriteRawTag(34); output.WriteMessage(GenericSqlError); }
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // Casting an unrecognised integer to the enum does not fail. The value is kept as
                // it is and written back unchanged.
                case 8: Connector = (Connector)input.ReadEnum(); break;
                case 16: ErrorCode = (ErrorCode)input.ReadEnum(); break;
                case 26: ErrorText = input.ReadString(); break;
                // A repeated occurrence of field 4 is merged into the existing GenericError rather
                // than replacing it, following the protobuf rule for singular message fields.
                case 34: input.ReadMessage(GenericSqlError ??= new GenericError()); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>Reply to OpenConnection: the status and the handle of the new connection.</summary>
public sealed class HandleResponse : IMessage<HandleResponse>, IBufferMessage
{
    private static readonly MessageParser<HandleResponse> _parser = new(() => new HandleResponse());
    private UnknownFieldSet _unknownFields;

    public static MessageParser<HandleResponse> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[2];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Null when the reply carries no status, so readers must check it before dereferencing.
    /// </summary>
    public StatusHeader Header { get; set; }
    /// <summary>
    /// Sent as an int64 varint under tag 16. A zero handle is never written and reads back as zero,
    /// so a handle of zero cannot be told apart from no handle.
    /// </summary>
    public long DbHandle { get; set; }

    public HandleResponse() { }

    public HandleResponse(HandleResponse other) : this()
    {
        Header = other.Header?.Clone();
        DbHandle = other.DbHandle;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public HandleResponse Clone() => new(this);

    public bool Equals(HandleResponse other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return (Header?.Equals(other.Header) ?? other.Header == null)
            && DbHandle == other.DbHandle
            && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        // The header costs one tag byte plus its length prefix and body, and ComputeMessageSize
        // returns those two together.
        if (Header != null) size += 1 + CodedOutputStream.ComputeMessageSize(Header);
        if (DbHandle != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(DbHandle);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(HandleResponse other)
    {
        if (other == null) return;
        // Creates the header if it is missing and merges field by field, so a non-default
        // ErrorCode from the other message overwrites this one while an empty ErrorText leaves
        // this one's text.
        if (other.Header != null) (Header ??= new StatusHeader()).MergeFrom(other.Header);
        if (other.DbHandle != 0L) DbHandle = other.DbHandle;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (Header != null) { output.WriteRawTag(10); output.WriteMessage(Header); }
        if (DbHandle != 0L) { output.WriteRawTag(16); output.WriteInt64(DbHandle); }
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // ReadMessage reads the length prefix and then parses the header within that
                // limit, merging into any header already present.
                case 10: input.ReadMessage(Header ??= new StatusHeader()); break;
                case 16: DbHandle = input.ReadInt64(); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>Handle of an open database connection.</summary>
public sealed class Handle : IMessage<Handle>, IBufferMessage
{
    private static readonly MessageParser<Handle> _parser = new(() => new Handle());
    private UnknownFieldSet _unknownFields;

    public static MessageParser<Handle> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[3];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// The only field, sent as field 1 varint (tag 8). A default Handle serialises to zero bytes,
    /// so an empty payload parses back as DbHandle 0.
    /// </summary>
    public long DbHandle { get; set; }

    public Handle() { }

    public Handle(Handle other) : this()
    {
        DbHandle = other.DbHandle;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public Handle Clone() => new(this);

    public bool Equals(Handle other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return DbHandle == other.DbHandle && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        if (DbHandle != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(DbHandle);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(Handle other)
    {
        if (other == null) return;
        if (other.DbHandle != 0L) DbHandle = other.DbHandle;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (DbHandle != 0L) { output.WriteRawTag(8); output.WriteInt64(DbHandle); }
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 8: DbHandle = input.ReadInt64(); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>
/// Message with no fields, used by calls that take or return nothing and as the null marker in
/// OdbcField. This is the service's own Empty, not google.protobuf.Empty.
/// </summary>
public sealed class Empty : IMessage<Empty>, IBufferMessage
{
    private static readonly MessageParser<Empty> _parser = new(() => new Empty());
    private UnknownFieldSet _unknownFields;

    public static MessageParser<Empty> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[4];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    public Empty() { }

    public Empty(Empty other) : this()
    {
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public Empty Clone() => new(this);

    public bool Equals(Empty other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    /// <summary>
    /// The message declares no fields, so its size is just that of the preserved unknown fields, or
    /// 0 when there are none.
    /// </summary>
    public int CalculateSize() => _unknownFields?.CalculateSize() ?? 0;

    public void MergeFrom(Empty other)
    {
        if (other == null) return;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        // Every field is unknown to this message, so each one read is stored and re-emitted by
        // InternalWriteTo, and nothing is dropped on a round trip.
        while (input.ReadTag() != 0)
        {
            _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
        }
    }
}

/// <summary>
/// How to open an ODBC connection. DatabaseName is a google.protobuf.StringValue on the wire and
/// is null when not sent, which is different from an empty name.
/// </summary>
public sealed class OdbcConnectionOptions : IMessage<OdbcConnectionOptions>, IBufferMessage
{
    private static readonly MessageParser<OdbcConnectionOptions> _parser = new(() => new OdbcConnectionOptions());
    /// <summary>
    /// ForClassWrapper encodes the string as a nested wrapper message under tag 18 (field 2,
    /// length-delimited). An empty string is therefore still sent and differs from null.
    /// </summary>
    private static readonly FieldCodec<string> _databaseNameCodec = FieldCodec.ForClassWrapper<string>(18);
    private UnknownFieldSet _unknownFields;

    public static MessageParser<OdbcConnectionOptions> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[5];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    public string ConnectionString { get; set => field = ProtoPreconditions.CheckNotNull(value, nameof(value)); } = "";
    /// <summary>
    /// There is no null check, unlike on the plain strings. Assigning null is allowed and removes
    /// the field from the output.
    /// </summary>
    public string DatabaseName { get; set; }
    public long CreateOption { get; set; }
    public bool EnableConnectionPooling { get; set; }
    public long PacketSize { get; set; }
    public int ConnectionLoginTimeout { get; set; }
    public string EnvironmentSettings { get; set => field = ProtoPreconditions.CheckNotNull(value, nameof(value)); } = "";
    public long DriverCapabilities { get; set; }

    public OdbcConnectionOptions() { }

    public OdbcConnectionOptions(OdbcConnectionOptions other) : this()
    {
        ConnectionString = other.ConnectionString;
        DatabaseName = other.DatabaseName;
        CreateOption = other.CreateOption;
        EnableConnectionPooling = other.EnableConnectionPooling;
        PacketSize = other.PacketSize;
        ConnectionLoginTimeout = other.ConnectionLoginTimeout;
        EnvironmentSettings = other.EnvironmentSettings;
        DriverCapabilities = other.DriverCapabilities;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public OdbcConnectionOptions Clone() => new(this);

    // InfoRequest and the metadata requests compare and hash their options through object.Equals
    // and GetHashCode, so this message needs value semantics there too.
    public override bool Equals(object other) => Equals(other as OdbcConnectionOptions);

    /// <summary>
    /// Hashes the same eight fields that Equals compares and leaves out the unknown fields, so
    /// equal instances always hash alike. HashCode.Combine takes at most eight values, so a ninth
    /// field would need a HashCode instance and Add.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(ConnectionString, DatabaseName, CreateOption, EnableConnectionPooling,
        PacketSize, ConnectionLoginTimeout, EnvironmentSettings, DriverCapabilities);

    public bool Equals(OdbcConnectionOptions other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return ConnectionString == other.ConnectionString
            && DatabaseName == other.DatabaseName
            && CreateOption == other.CreateOption
            && EnableConnectionPooling == other.EnableConnectionPooling
            && PacketSize == other.PacketSize
            && ConnectionLoginTimeout == other.ConnectionLoginTimeout
            && EnvironmentSettings == other.EnvironmentSettings
            && DriverCapabilities == other.DriverCapabilities
            && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        if (ConnectionString.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(ConnectionString);
        // CalculateSizeWithTag counts the tag, the wrapper's length prefix and the inner string. A
        // non-null empty name still costs 2 bytes.
        if (DatabaseName != null) size += _databaseNameCodec.CalculateSizeWithTag(DatabaseName);
        // Negative values are sign-extended to ten varint bytes, so CreateOption = -1 takes 1 + 10
        // bytes.
        if (CreateOption != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(CreateOption);
        // A true bool is one tag byte plus the single-byte varint 1. False is never written.
        if (EnableConnectionPooling) size += 1 + 1;
        if (PacketSize != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(PacketSize);
        if (ConnectionLoginTimeout != 0) size += 1 + CodedOutputStream.ComputeInt32Size(ConnectionLoginTimeout);
        if (EnvironmentSettings.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(EnvironmentSettings);
        if (DriverCapabilities != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(DriverCapabilities);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(OdbcConnectionOptions other)
    {
        if (other == null) return;
        if (other.ConnectionString.Length != 0) ConnectionString = other.ConnectionString;
        // A sent wrapper always replaces an absent one; an empty one does not overwrite a value.
        if (other.DatabaseName != null && (DatabaseName == null || other.DatabaseName.Length != 0)) DatabaseName = other.DatabaseName;
        if (other.CreateOption != 0L) CreateOption = other.CreateOption;
        // Only true can be merged in, so merging never turns pooling off once it is on.
        if (other.EnableConnectionPooling) EnableConnectionPooling = true;
        if (other.PacketSize != 0L) PacketSize = other.PacketSize;
        if (other.ConnectionLoginTimeout != 0) ConnectionLoginTimeout = other.ConnectionLoginTimeout;
        if (other.EnvironmentSettings.Length != 0) EnvironmentSettings = other.EnvironmentSettings;
        if (other.DriverCapabilities != 0L) DriverCapabilities = other.DriverCapabilities;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (ConnectionString.Length != 0) { output.WriteRawTag(10); output.WriteString(ConnectionString); }
        // The codec writes the tag itself, so no WriteRawTag precedes it.
        if (DatabaseName != null) _databaseNameCodec.WriteTagAndValue(ref output, DatabaseName);
        if (CreateOption != 0L) { output.WriteRawTag(24); output.WriteInt64(CreateOption); }
        // Tag 32 is field 4 as a varint. The tags jump from 24 to 32 because each field number is
        // shifted left three bits.
        if (EnableConnectionPooling) { output.WriteRawTag(32); output.WriteBool(EnableConnectionPooling); }
        if (PacketSize != 0L) { output.WriteRawTag(40); output.WriteInt64(PacketSize); }
        if (ConnectionLoginTimeout != 0) { output.WriteRawTag(48); output.WriteInt32(ConnectionLoginTimeout); }
        // Tag 58 is field 7 with wire type 2: (7 << 3) | 2.
        if (EnvironmentSettings.Length != 0) { output.WriteRawTag(58); output.WriteString(EnvironmentSettings); }
        if (DriverCapabilities != 0L) { output.WriteRawTag(64); output.WriteInt64(DriverCapabilities); }
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 10: ConnectionString = input.ReadString(); break;
                // The wrapper rule from MergeFrom applies here too. Reading the name "sales" and
                // then a second, empty wrapper keeps "sales", while an empty wrapper read into an
                // absent name sets it to the empty string.
                case 18:
                    string databaseName = _databaseNameCodec.Read(ref input);
                    if (DatabaseName == null || databaseName.Length != 0) DatabaseName = databaseName;
                    break;
                case 24: CreateOption = input.ReadInt64(); break;
                // The parsed bool overwrites the current value, so an explicitly sent false resets
                // it here, unlike in MergeFrom(OdbcConnectionOptions).
                case 32: EnableConnectionPooling = input.ReadBool(); break;
                case 40: PacketSize = input.ReadInt64(); break;
                case 48: ConnectionLoginTimeout = input.ReadInt32(); break;
                case 58: EnvironmentSettings = input.ReadString(); break;
                case 64: DriverCapabilities = input.ReadInt64(); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>Layout of a result buffer: row sizes, the buffer format and one entry per column.</summary>
public sealed class BufferFormatMetadata : IMessage<BufferFormatMetadata>, IBufferMessage
{
    private static readonly MessageParser<BufferFormatMetadata> _parser = new(() => new BufferFormatMetadata());
    /// <summary>
    /// This is repeated message field 4 (tag 34). Each column entry is written as its own
    /// length-delimited record, and the parser creates entries with
    /// BufferFormatColumnMetadata.Parser.
    /// </summary>
    private static readonly FieldCodec<BufferFormatColumnMetadata> _formatColumnMetadataCodec = FieldCodec.ForMessage(34, BufferFormatColumnMetadata.Parser);
    private UnknownFieldSet _unknownFields;

    public static MessageParser<BufferFormatMetadata> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[7];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    public int RowLength { get; set; }
    public int FixedLengthColumnsLength { get; set; }
    /// <summary>
    /// Carried as an int64 rather than an enum, so any numeric value passes through unchanged.
    /// </summary>
    public long OdbcBufferFormat { get; set; }
    public RepeatedField<BufferFormatColumnMetadata> FormatColumnMetadata { get; } = new();

    public BufferFormatMetadata() { }

    public BufferFormatMetadata(BufferFormatMetadata other) : this()
    {
        RowLength = other.RowLength;
        FixedLengthColumnsLength = other.FixedLengthColumnsLength;
        OdbcBufferFormat = other.OdbcBufferFormat;
        // Cloning a repeated message field deep-copies each element, so editing the copy's column
        // list or its entries leaves the original alone.
        FormatColumnMetadata = other.FormatColumnMetadata.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public BufferFormatMetadata Clone() => new(this);

    // SetColumnBindingsRequest compares and hashes this field through object.Equals and
    // GetHashCode, so this message needs value semantics there too.
    public override bool Equals(object other) => Equals(other as BufferFormatMetadata);

    /// <summary>
    /// Four fields feed the hash. The column list contributes a hash computed from its elements, so
    /// equal lists hash alike.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(RowLength, FixedLengthColumnsLength, OdbcBufferFormat, FormatColumnMetadata);

    public bool Equals(BufferFormatMetadata other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return RowLength == other.RowLength
            && FixedLengthColumnsLength == other.FixedLengthColumnsLength
            && OdbcBufferFormat == other.OdbcBufferFormat
            && FormatColumnMetadata.Equals(other.FormatColumnMetadata)
            && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        if (RowLength != 0) size += 1 + CodedOutputStream.ComputeInt32Size(RowLength);
        if (FixedLengthColumnsLength != 0) size += 1 + CodedOutputStream.ComputeInt32Size(FixedLengthColumnsLength);
        if (OdbcBufferFormat != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(OdbcBufferFormat);
        // An empty column list adds nothing. Each entry adds one tag byte plus its length-prefixed
        // size.
        size += FormatColumnMetadata.CalculateSize(_formatColumnMetadataCodec);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(BufferFormatMetadata other)
    {
        if (other == null) return;
        if (other.RowLength != 0) RowLength = other.RowLength;
        if (other.FixedLengthColumnsLength != 0) FixedLengthColumnsLength = other.FixedLengthColumnsLength;
        if (other.OdbcBufferFormat != 0L) OdbcBufferFormat = other.OdbcBufferFormat;
        // Columns from the other message are appended after this one's, so merging two metadata
        // messages of 3 columns each yields 6 columns, not 3.
        FormatColumnMetadata.Add(other.FormatColumnMetadata);
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (RowLength != 0) { output.WriteRawTag(8); output.WriteInt32(RowLength); }
        if (FixedLengthColumnsLength != 0) { output.WriteRawTag(16); output.WriteInt32(FixedLengthColumnsLength); }
        if (OdbcBufferFormat != 0L) { output.WriteRawTag(24); output.WriteInt64(OdbcBufferFormat); }
        FormatColumnMetadata.WriteTo(ref output, _formatColumnMetadataCodec);
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 8: RowLength = input.ReadInt32(); break;
                case 16: FixedLengthColumnsLength = input.ReadInt32(); break;
                case 24: OdbcBufferFormat = input.ReadInt64(); break;
                // Each occurrence of tag 34 parses one more column and appends it, so wire order
                // is kept.
                case 34: FormatColumnMetadata.AddEntriesFrom(ref input, _formatColumnMetadataCodec); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>Request to open a connection with the given connector and options.</summary>
public sealed class OpenConnectionRequest : IMessage<OpenConnectionRequest>, IBufferMessage
{
    private static readonly MessageParser<OpenConnectionRequest> _parser = new(() => new OpenConnectionRequest());
    private UnknownFieldSet _unknownFields;

    public static MessageParser<OpenConnectionRequest> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[8];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    public Connector Connector { get; set; }
    /// <summary>
    /// Null when the options are not sent. A request without options still parses and serialises as
    /// a valid message.
    /// </summary>
    public OdbcConnectionOptions OdbcConnectionOptions { get; set; }

    public OpenConnectionRequest() { }

    public OpenConnectionRequest(OpenConnectionRequest other) : this()
    {
        Connector = other.Connector;
        OdbcConnectionOptions = other.OdbcConnectionOptions?.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public OpenConnectionRequest Clone() => new(this);

    public bool Equals(OpenConnectionRequest other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // object.Equals handles the both-null and one-null cases before it calls the override on
        // OdbcConnectionOptions, which compares field by field.
        return Connector == other.Connector
            && Equals(OdbcConnectionOptions, other.OdbcConnectionOptions)
            && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        if (Connector != 0) size += 1 + CodedOutputStream.ComputeEnumSize((int)Connector);
        if (OdbcConnectionOptions != null) size += 1 + CodedOutputStream.ComputeMessageSize(OdbcConnectionOptions);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(OpenConnectionRequest other)
    {
        if (other == null) return;
        if (other.Connector != 0) Connector = other.Connector;
        // Options are merged field by field into an existing instance, or into a new one when this
        // request has none.
        if (other.OdbcConnectionOptions != null) (OdbcConnectionOptions ??= new OdbcConnectionOptions()).MergeFrom(other.OdbcConnectionOptions);
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (Connector != 0) { output.WriteRawTag(8); output.WriteEnum((int)Connector); }
        // Tag 18 is field 2, length-delimited. WriteMessage writes the options' size before their
        // fields.
        if (OdbcConnectionOptions != null) { output.WriteRawTag(18); output.WriteMessage(OdbcConnectionOptions); }
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 8: Connector = (Connector)input.ReadEnum(); break;
                case 18: input.ReadMessage(OdbcConnectionOptions ??= new OdbcConnectionOptions()); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>Request to execute a SQL statement on an open connection.</summary>
public sealed class ExecuteQueryRequest : IMessage<ExecuteQueryRequest>, IBufferMessage
{
    private static readonly MessageParser<ExecuteQueryRequest> _parser = new(() => new ExecuteQueryRequest());
    private UnknownFieldSet _unknownFields;

    public static MessageParser<ExecuteQueryRequest> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[9];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Field 1 is an int64 varint (tag 8). As in Handle, zero is not sent.
    /// </summary>
    public long DbHandle { get; set; }
    public Connector Connector { get; set; }
    public long OdbcBufferFormat { get; set; }
    public string Statement { get; set => field = ProtoPreconditions.CheckNotNull(value, nameof(value)); } = "";

    public ExecuteQueryRequest() { }

    public ExecuteQueryRequest(ExecuteQueryRequest other) : this()
    {
        DbHandle = other.DbHandle;
        Connector = other.Connector;
        OdbcBufferFormat = other.OdbcBufferFormat;
        Statement = other.Statement;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public ExecuteQueryRequest Clone() => new(this);

    public bool Equals(ExecuteQueryRequest other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return DbHandle == other.DbHandle
            && Connector == other.Connector
            && OdbcBufferFormat == other.OdbcBufferFormat
            && Statement == other.Statement
            && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        if (DbHandle != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(DbHandle);
        if (Connector != 0) size += 1 + CodedOutputStream.ComputeEnumSize((int)Connector);
        if (OdbcBufferFormat != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(OdbcBufferFormat);
        // Statement is written last, as field 4 (tag 34). Its size is the UTF-8 byte count, so "é"
        // costs 2 bytes of body although it is one character.
        if (Statement.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Statement);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(ExecuteQueryRequest other)
    {
        if (other == null) return;
        if (other.DbHandle != 0L) DbHandle = other.DbHandle;
        if (other.Connector != 0) Connector = other.Connector;
        if (other.OdbcBufferFormat != 0L) OdbcBufferFormat = other.OdbcBufferFormat;
        if (other.Statement.Length != 0) Statement = other.Statement;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (DbHandle != 0L) { output.WriteRawTag(8); output.WriteInt64(DbHandle); }
        if (Connector != 0) { output.WriteRawTag(16); output.WriteEnum((int)Connector); }
        if (OdbcBufferFormat != 0L) { output.WriteRawTag(24); output.WriteInt64(OdbcBufferFormat); }
        if (Statement.Length != 0) { output.WriteRawTag(34); output.WriteString(Statement); }
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 8: DbHandle = input.ReadInt64(); break;
                case 16: Connector = (Connector)input.ReadEnum(); break;
                case 24: OdbcBufferFormat = input.ReadInt64(); break;
                case 34: Statement = input.ReadString(); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>
/// Arguments for the catalog metadata calls. TableTypeArgument, ColumnNameArgument and
/// SearchPatternEscape are google.protobuf.StringValue on the wire and are null when not sent.
/// </summary>
public sealed class MetadataRequest : IMessage<MetadataRequest>, IBufferMessage
{
    private static readonly MessageParser<MetadataRequest> _parser = new(() => new MetadataRequest());
    /// <summary>
    /// Fields 7, 8 and 9 are string wrappers with tags 58, 66 and 74. Each of these three can tell
    /// unset from empty, while the catalog, schema and table arguments cannot.
    /// </summary>
    private static readonly FieldCodec<string> _tableTypeArgumentCodec = FieldCodec.ForClassWrapper<string>(58);
    private static readonly FieldCodec<string> _columnNameArgumentCodec = FieldCodec.ForClassWrapper<string>(66);
    private static readonly FieldCodec<string> _searchPatternEscapeCodec = FieldCodec.ForClassWrapper<string>(74);
    private UnknownFieldSet _unknownFields;

    public static MessageParser<MetadataRequest> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[19];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    public Connector Connector { get; set; }
    public OdbcConnectionOptions OdbcConnectionOptions { get; set; }
    /// <summary>
    /// Field 3 is a login timeout of its own, carried separately from the one inside
    /// OdbcConnectionOptions. The two are written and merged independently.
    /// </summary>
    public int ConnectionLoginTimeout { get; set; }
    /// <summary>
    /// These are plain strings, so an empty argument is not written and reads back as empty. For
    /// them, empty and unsent are the same.
    /// </summary>
    public string CatalogNameArgument { get; set => field = ProtoPreconditions.CheckNotNull(value, nameof(value)); } = "";
    public string SchemaNameArgument { get; set => field = ProtoPreconditions.CheckNotNull(value, nameof(value)); } = "";
    public string TableNameArgument { get; set => field = ProtoPreconditions.CheckNotNull(value, nameof(value)); } = "";
    public string TableTypeArgument { get; set; }
    public string ColumnNameArgument { get; set; }
    public string SearchPatternEscape { get; set; }

    public MetadataRequest() { }

    public MetadataRequest(MetadataRequest other) : this()
    {
        Connector = other.Connector;
        OdbcConnectionOptions = other.OdbcConnectionOptions?.Clone();
        ConnectionLoginTimeout = other.ConnectionLoginTimeout;
        CatalogNameArgument = other.CatalogNameArgument;
        SchemaNameArgument = other.SchemaNameArgument;
        TableNameArgument = other.TableNameArgument;
        TableTypeArgument = other.TableTypeArgument;
        ColumnNameArgument = other.ColumnNameArgument;
        SearchPatternEscape = other.SearchPatternEscape;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public MetadataRequest Clone() => new(this);

    public bool Equals(MetadataRequest other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return Connector == other.Connector
            && Equals(OdbcConnectionOptions, other.OdbcConnectionOptions)
            && ConnectionLoginTimeout == other.ConnectionLoginTimeout
            && CatalogNameArgument == other.CatalogNameArgument
            && SchemaNameArgument == other.SchemaNameArgument
            && TableNameArgument == other.TableNameArgument
            && TableTypeArgument == other.TableTypeArgument
            && ColumnNameArgument == other.ColumnNameArgument
            && SearchPatternEscape == other.SearchPatternEscape
            && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        if (Connector != 0) size += 1 + CodedOutputStream.ComputeEnumSize((int)Connector);
        if (OdbcConnectionOptions != null) size += 1 + CodedOutputStream.ComputeMessageSize(OdbcConnectionOptions);
        if (ConnectionLoginTimeout != 0) size += 1 + CodedOutputStream.ComputeInt32Size(ConnectionLoginTimeout);
        if (CatalogNameArgument.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(CatalogNameArgument);
        if (SchemaNameArgument.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(SchemaNameArgument);
        if (TableNameArgument.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(TableNameArgument);
        // Each wrapper is counted only when it is non-null, and then it is counted even when it is
        // empty.
        if (TableTypeArgument != null) size += _tableTypeArgumentCodec.CalculateSizeWithTag(TableTypeArgument);
        if (ColumnNameArgument != null) size += _columnNameArgumentCodec.CalculateSizeWithTag(ColumnNameArgument);
        if (SearchPatternEscape != null) size += _searchPatternEscapeCodec.CalculateSizeWithTag(SearchPatternEscape);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(MetadataRequest other)
    {
        if (other == null) return;
        if (other.Connector != 0) Connector = other.Connector;
        if (other.OdbcConnectionOptions != null) (OdbcConnectionOptions ??= new OdbcConnectionOptions()).MergeFrom(other.OdbcConnectionOptions);
        if (other.ConnectionLoginTimeout != 0) ConnectionLoginTimeout = other.ConnectionLoginTimeout;
        if (other.CatalogNameArgument.Length != 0) CatalogNameArgument = other.CatalogNameArgument;
        if (other.SchemaNameArgument.Length != 0) SchemaNameArgument = other.SchemaNameArgument;
        if (other.TableNameArgument.Length != 0) TableNameArgument = other.TableNameArgument;
        // A sent wrapper always replaces an absent one; an empty one does not overwrite a value.
        if (other.TableTypeArgument != null && (TableTypeArgument == null || other.TableTypeArgument.Length != 0)) TableTypeArgument = other.TableTypeArgument;
        // Same rule as for TableTypeArgument: an empty incoming wrapper only fills a field that is
        // still null.
        if (other.ColumnNameArgument != null && (ColumnNameArgument == null || other.ColumnNameArgument.Length != 0)) ColumnNameArgument = other.ColumnNameArgument;
        if (other.SearchPatternEscape != null && (SearchPatternEscape == null || other.SearchPatternEscape.Length != 0)) SearchPatternEscape = other.SearchPatternEscape;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (Connector != 0) { output.WriteRawTag(8); output.WriteEnum((int)Connector); }
        if (OdbcConnectionOptions != null) { output.WriteRawTag(18); output.WriteMessage(OdbcConnectionOptions); }
        if (ConnectionLoginTimeout != 0) { output.WriteRawTag(24); output.WriteInt32(ConnectionLoginTimeout); }
        if (CatalogNameArgument.Length != 0) { output.WriteRawTag(34); output.WriteString(CatalogNameArgument); }
        if (SchemaNameArgument.Length != 0) { output.WriteRawTag(42); output.WriteString(SchemaNameArgument); }
        if (TableNameArgument.Length != 0) { output.WriteRawTag(50); output.WriteString(TableNameArgument); }
        if (TableTypeArgument != null) _tableTypeArgumentCodec.WriteTagAndValue(ref output, TableTypeArgument);
        if (ColumnNameArgument != null) _columnNameArgumentCodec.WriteTagAndValue(ref output, ColumnNameArgument);
        if (SearchPatternEscape != null) _searchPatternEscapeCodec.WriteTagAndValue(ref output, SearchPatternEscape);
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 8: Connector = (Connector)input.ReadEnum(); break;
                case 18: input.ReadMessage(OdbcConnectionOptions ??= new OdbcConnectionOptions()); break;
                case 24: ConnectionLoginTimeout = input.ReadInt32(); break;
                case 34: CatalogNameArgument = input.ReadString(); break;
                case 42: SchemaNameArgument = input.ReadString(); break;
                case 50: TableNameArgument = input.ReadString(); break;
                // As in the merge path, a later empty wrapper does not clear a value read earlier
                // in the same input.
                case 58:
                    string tableType = _tableTypeArgumentCodec.Read(ref input);
                    if (TableTypeArgument == null || tableType.Length != 0) TableTypeArgument = tableType;
                    break;
                case 66:
                    string columnName = _columnNameArgumentCodec.Read(ref input);
                    if (ColumnNameArgument == null || columnName.Length != 0) ColumnNameArgument = columnName;
                    break;
                case 74:
                    string escape = _searchPatternEscapeCodec.Read(ref input);
                    if (SearchPatternEscape == null || escape.Length != 0) SearchPatternEscape = escape;
                    break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>Request for the driver name behind an ODBC data source name.</summary>
public sealed class DriverNameFromDsnRequest : IMessage<DriverNameFromDsnRequest>, IBufferMessage
{
    private static readonly MessageParser<DriverNameFromDsnRequest> _parser = new(() => new DriverNameFromDsnRequest());
    private UnknownFieldSet _unknownFields;

    public static MessageParser<DriverNameFromDsnRequest> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[26];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    public Connector Connector { get; set; }
    /// <summary>
    /// Dsn is field 2 (tag 18). An empty DSN is not sent and parses back as empty.
    /// </summary>
    public string Dsn { get; set => field = ProtoPreconditions.CheckNotNull(value, nameof(value)); } = "";

    public DriverNameFromDsnRequest() { }

    public DriverNameFromDsnRequest(DriverNameFromDsnRequest other) : this()
    {
        Connector = other.Connector;
        Dsn = other.Dsn;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public DriverNameFromDsnRequest Clone() => new(this);

    public bool Equals(DriverNameFromDsnRequest other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        // There are no nested messages, so equality is a plain field comparison plus the unknown
        // fields.
        return Connector == other.Connector && Dsn == other.Dsn && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        if (Connector != 0) size += 1 + CodedOutputStream.ComputeEnumSize((int)Connector);
        if (Dsn.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Dsn);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(DriverNameFromDsnRequest other)
    {
        if (other == null) return;
        if (other.Connector != 0) Connector = other.Connector;
        if (other.Dsn.Length != 0) Dsn = other.Dsn;
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (Connector != 0) { output.WriteRawTag(8); output.WriteEnum((int)Connector); }
        if (Dsn.Length != 0) { output.WriteRawTag(18); output.WriteString(Dsn); }
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 8: Connector = (Connector)input.ReadEnum(); break;
                case 18: Dsn = input.ReadString(); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>SqlDbType values (as ints) that one ODBC type code maps to; used as a map value in QueryRequest.</summary>
public sealed class ListOfSqlDbType : IMessage<ListOfSqlDbType>, IBufferMessage
{
    private static readonly MessageParser<ListOfSqlDbType> _parser = new(() => new ListOfSqlDbType());
    /// <summary>
    /// Built with the packed tag 10, so all values go out in one length-delimited record. Values 1
    /// and 2 are written as tag 10, length 2, then bytes 1 and 2, four bytes in total.
    /// </summary>
    private static readonly FieldCodec<int> _sqlDbTypeCodec = FieldCodec.ForInt32(10);
    private UnknownFieldSet _unknownFields;

    public static MessageParser<ListOfSqlDbType> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[29];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    /// <summary>
    /// Elements are plain ints, not System.Data.SqlDbType, so nothing here checks that a value
    /// names a real enum member.
    /// </summary>
    public RepeatedField<int> SqlDbType { get; } = new();

    public ListOfSqlDbType() { }

    public ListOfSqlDbType(ListOfSqlDbType other) : this()
    {
        SqlDbType = other.SqlDbType.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public ListOfSqlDbType Clone() => new(this);

    public bool Equals(ListOfSqlDbType other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return SqlDbType.Equals(other.SqlDbType) && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        // An empty list contributes zero bytes, so an empty ListOfSqlDbType serialises to nothing.
        int size = SqlDbType.CalculateSize(_sqlDbTypeCodec);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(ListOfSqlDbType other)
    {
        if (other == null) return;
        // Appends the other list, so merging [1] into [2] gives [2, 1].
        SqlDbType.Add(other.SqlDbType);
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        SqlDbType.WriteTo(ref output, _sqlDbTypeCodec);
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                // Packed (10) and unpacked (8) encodings are both accepted.
                case 10:
                // AddEntriesFrom checks the wire type of the tag it is given, so this one call
                // reads both forms.
                case 8: SqlDbType.AddEntriesFrom(ref input, _sqlDbTypeCodec); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}

/// <summary>
/// A query to run, with the expected type code of each result column and the SqlDbType values
/// each ODBC type code maps to.
/// </summary>
public sealed class QueryRequest : IMessage<QueryRequest>, IBufferMessage
{
    private static readonly MessageParser<QueryRequest> _parser = new(() => new QueryRequest());
    /// <summary>
    /// Packed repeated int32 field 4 (tag 34). As with ListOfSqlDbType, all codes share one
    /// length-delimited record.
    /// </summary>
    private static readonly FieldCodec<int> _typeCodeCodec = FieldCodec.ForInt32(34);
    /// <summary>
    /// This is map field 5 (tag 42). Each entry is a nested message: the key is field 1 varint (tag
    /// 8, default 0) and the value is field 2 message (tag 18). Every key/value pair is written as
    /// its own tag-42 record.
    /// </summary>
    private static readonly MapField<int, ListOfSqlDbType>.Codec _odbcTypeMappingsCodec =
        new(FieldCodec.ForInt32(8, 0), FieldCodec.ForMessage(18, ListOfSqlDbType.Parser), 42);
    private UnknownFieldSet _unknownFields;

    public static MessageParser<QueryRequest> Parser => _parser;
    public static MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[30];
    MessageDescriptor IMessage.Descriptor => Descriptor;

    public Connector Connector { get; set; }
    public OdbcConnectionOptions OdbcConnectionOptions { get; set; }
    public string Query { get; set => field = ProtoPreconditions.CheckNotNull(value, nameof(value)); } = "";
    public RepeatedField<int> TypeCode { get; } = new();
    /// <summary>
    /// Keys are ints, and MapField rejects null values, so each key must map to a ListOfSqlDbType
    /// instance, which may be empty.
    /// </summary>
    public MapField<int, ListOfSqlDbType> OdbcTypeMappings { get; } = new();

    public QueryRequest() { }

    public QueryRequest(QueryRequest other) : this()
    {
        Connector = other.Connector;
        OdbcConnectionOptions = other.OdbcConnectionOptions?.Clone();
        Query = other.Query;
        TypeCode = other.TypeCode.Clone();
        // MapField.Clone deep-clones message values, so the lists in the copy are independent of
        // the original's.
        OdbcTypeMappings = other.OdbcTypeMappings.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    public QueryRequest Clone() => new(this);

    public bool Equals(QueryRequest other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        return Connector == other.Connector
            && Equals(OdbcConnectionOptions, other.OdbcConnectionOptions)
            && Query == other.Query
            && TypeCode.Equals(other.TypeCode)
            && OdbcTypeMappings.Equals(other.OdbcTypeMappings)
            && Equals(_unknownFields, other._unknownFields);
    }

    public void WriteTo(CodedOutputStream output) => output.WriteRawMessage(this);

    public int CalculateSize()
    {
        int size = 0;
        if (Connector != 0) size += 1 + CodedOutputStream.ComputeEnumSize((int)Connector);
        if (OdbcConnectionOptions != null) size += 1 + CodedOutputStream.ComputeMessageSize(OdbcConnectionOptions);
        if (Query.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Query);
        size += TypeCode.CalculateSize(_typeCodeCodec);
        // Each map entry's size includes its own tag, length prefix, key and value, so an empty
        // map adds 0.
        size += OdbcTypeMappings.CalculateSize(_odbcTypeMappingsCodec);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    public void MergeFrom(QueryRequest other)
    {
        if (other == null) return;
        if (other.Connector != 0) Connector = other.Connector;
        if (other.OdbcConnectionOptions != null) (OdbcConnectionOptions ??= new OdbcConnectionOptions()).MergeFrom(other.OdbcConnectionOptions);
        if (other.Query.Length != 0) Query = other.Query;
        // Type codes are appended: merging [4] into [1, 2] gives [1, 2, 4].
        TypeCode.Add(other.TypeCode);
        // Map entries from the other message replace entries with the same key, and keys found
        // only in this message remain.
        OdbcTypeMappings.MergeFrom(other.OdbcTypeMappings);
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(CodedInputStream input) => input.ReadRawMessage(this);

    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (Connector != 0) { output.WriteRawTag(8); output.WriteEnum((int)Connector); }
        if (OdbcConnectionOptions != null) { output.WriteRawTag(18); output.WriteMessage(OdbcConnectionOptions); }
        if (Query.Length != 0) { output.WriteRawTag(26); output.WriteString(Query); }
        TypeCode.WriteTo(ref output, _typeCodeCodec);
        OdbcTypeMappings.WriteTo(ref output, _odbcTypeMappingsCodec);
        _unknownFields?.WriteTo(ref output);
    }

    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            switch (tag)
            {
                case 8: Connector = (Connector)input.ReadEnum(); break;
                case 18: input.ReadMessage(OdbcConnectionOptions ??= new OdbcConnectionOptions()); break;
                case 26: Query = input.ReadString(); break;
                // Packed (34) and unpacked (32) encodings are both accepted.
                case 34:
                case 32: TypeCode.AddEntriesFrom(ref input, _typeCodeCodec); break;
                // Each tag-42 record is one map entry, and a key seen twice keeps the later value.
                case 42: OdbcTypeMappings.AddEntriesFrom(ref input, _odbcTypeMappingsCodec); break;
                default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
            }
        }
    }
}
