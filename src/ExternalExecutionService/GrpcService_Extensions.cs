/*
 * Two protocol buffer messages carry requests over gRPC: one binds columns for a database handle
 * with a buffer format and optional format metadata, and the other asks to read a span given by an
 * offset and a length. Both follow proto3 rules, so a field equal to zero or null counts as unset
 * and is left out of the wire bytes, the size and the hash, and MergeFrom does not copy it.
 * Writing starts at WriteTo, which hands the message to the stream, and for an IBufferMessage that
 * ends in InternalWriteTo. Parsing goes through the static Parser or MergeFrom(CodedInputStream),
 * which reaches InternalMergeFrom. Tags the parser does not handle are kept in _unknownFields and
 * written back out, so they survive a parse and re-send.
 */
using Grpc.Core;
using Google.Protobuf;

    /// <summary>
    /// Request with four fields numbered 1 to 4. The number constants must agree with the tags used
    /// in InternalWriteTo and InternalMergeFrom.
    /// </summary>
    public sealed class SetColumnBindingsRequest : IMessage<SetColumnBindingsRequest>, IBufferMessage
    {
        /// <summary>
        /// Holds wire fields whose tags InternalMergeFrom does not handle. It stays null until one
        /// is seen, and every use here allows for null.
        /// </summary>
        private UnknownFieldSet _unknownFields;

        public const int DbHandleFieldNumber = 1;
        public const int ConnectorFieldNumber = 2;
        public const int OdbcBufferFormatFieldNumber = 3;
        public const int BufferFormatMetadataFieldNumber = 4;

        public long DbHandle { get; set; }
        public Connector Connector { get; set; }
        public long OdbcBufferFormat { get; set; }
        public BufferFormatMetadata BufferFormatMetadata { get; set; }

        /// <summary>
        /// The factory lambda gives the shared parser a fresh empty instance for each parse, so one
        /// parse does not reuse another's message.
        /// </summary>
        private static readonly MessageParser<SetColumnBindingsRequest> _parser = new MessageParser<SetColumnBindingsRequest>(() => new SetColumnBindingsRequest());
        public static MessageParser<SetColumnBindingsRequest> Parser { get { return _parser; } }

        // Provide the descriptor for this message type.
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[10];

        // Explicit interface property for IMessage.Descriptor
        Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor => Descriptor;

        public SetColumnBindingsRequest() { }

        /// <summary>
        /// Copy constructor behind Clone. Scalars and the enum are copied by value, while the
        /// nested metadata is cloned, so changing the copy's metadata leaves the source untouched.
        /// </summary>
        public SetColumnBindingsRequest(SetColumnBindingsRequest other) : this()
        {
            DbHandle = other.DbHandle;
            Connector = other.Connector;
            OdbcBufferFormat = other.OdbcBufferFormat;
            // Null stays null, so a clone keeps the unset state instead of gaining an empty
            // metadata message.
            BufferFormatMetadata = other.BufferFormatMetadata != null ? other.BufferFormatMetadata.Clone() : null;
            
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public SetColumnBindingsRequest Clone()
        {
            return new SetColumnBindingsRequest(this);
        }

        public override bool Equals(object other)
        {
            return Equals(other as SetColumnBindingsRequest);
        }

        /// <summary>
        /// Compares field by field in declaration order and returns at the first difference. The
        /// nested metadata and the unknown fields go through the static object.Equals, which treats
        /// two nulls as equal and one null as unequal.
        /// </summary>
        public bool Equals(SetColumnBindingsRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (this.DbHandle != other.DbHandle)
            {
                return false;
            }
            if (this.Connector != other.Connector)
            {
                return false;
            }
            if (this.OdbcBufferFormat != other.OdbcBufferFormat)
            {
                return false;
            }
            if (!Equals(this.BufferFormatMetadata, other.BufferFormatMetadata))
            {
                return false;
            }
            
            return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// XORs the hashes of set fields into a seed of 1 and skips unset ones, so equal messages
        /// hash alike. Example: with only DbHandle set to 5, the result is 1 ^ 5, that is 4.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 1;
            if (DbHandle != 0L) hash ^= DbHandle.GetHashCode();
            if (Connector != 0) hash ^= Connector.GetHashCode();
            if (OdbcBufferFormat != 0L) hash ^= OdbcBufferFormat.GetHashCode();
            if (BufferFormatMetadata != null) hash ^= BufferFormatMetadata.GetHashCode();
            
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        /// <summary>
        /// Sums one tag byte plus the encoded value for each set field; each tag fits in one byte
        /// because the field numbers are below 16. Example: a DbHandle of 300 is a two-byte varint,
        /// so it adds 1 + 2 = 3, and a negative long always takes ten bytes. ComputeMessageSize
        /// already counts the nested message's length prefix.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (DbHandle != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(DbHandle);
            if (Connector != 0) size += 1 + CodedOutputStream.ComputeEnumSize((int)Connector);
            if (OdbcBufferFormat != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(OdbcBufferFormat);
            if (BufferFormatMetadata != null) size += 1 + CodedOutputStream.ComputeMessageSize(BufferFormatMetadata);
            
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        /// <summary>
        /// Overlays only the set fields of other onto this, so a zero or null in other never clears
        /// a value here, and a null other is ignored. Nested metadata is merged into the existing
        /// instance, which is created empty first if absent, rather than replaced.
        /// </summary>
        public void MergeFrom(SetColumnBindingsRequest other)
        {
            if (other == null) return;
            if (other.DbHandle != 0L) this.DbHandle = other.DbHandle;
            if (other.Connector != 0) this.Connector = other.Connector;
            if (other.OdbcBufferFormat != 0L) this.OdbcBufferFormat = other.OdbcBufferFormat;
            if (other.BufferFormatMetadata != null)
            {
                if (this.BufferFormatMetadata == null) this.BufferFormatMetadata = new BufferFormatMetadata();
                this.BufferFormatMetadata.MergeFrom(other.BufferFormatMetadata);
            }
            
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        /// <summary>
        /// Writes each set field as a tag and then a value, in field-number order, followed by any
        /// kept unknown fields. A tag is the field number shifted left three bits plus the wire
        /// type: 8, 16 and 24 are fields 1 to 3 as varints, and 34 is field 4 as a length-delimited
        /// message.
        /// </summary>
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (DbHandle != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(DbHandle);
            }
            if (Connector != 0)
            {
                output.WriteRawTag(16);
                output.WriteEnum((int)Connector);
            }
            if (OdbcBufferFormat != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(OdbcBufferFormat);
            }
            if (BufferFormatMetadata != null)
            {
                output.WriteRawTag(34);
                output.WriteMessage(BufferFormatMetadata);
            }
            
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        /// <summary>
        /// Reads tags until ReadTag returns 0 at the end of input. A repeated scalar field
        /// overwrites the earlier value, while a repeated field 4 merges into the same metadata
        /// instance.
        /// </summary>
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
                    case 34:
                        if (BufferFormatMetadata == null) BufferFormatMetadata = new BufferFormatMetadata();
                        input.ReadMessage(BufferFormatMetadata);
                        break;
                    // This also catches field 4 sent with a non-message wire type. MergeFieldFrom
                    // consumes the whole field, so the loop stays aligned on the next tag instead
                    // of rejecting the input.
                    default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
                }
            }
        }
    }

    /// <summary>
    /// Request with five numbered fields: a handle, a connector, a range given by Offset and
    /// Length, and a buffer format. It has no nested message, so copies and merges are flat.
    /// </summary>
    public sealed class ReadBufferRequest : IMessage<ReadBufferRequest>, IBufferMessage
    {
        private UnknownFieldSet _unknownFields;

        public const int DbHandleFieldNumber = 1;
        public const int ConnectorFieldNumber = 2;
        public const int OffsetFieldNumber = 3;
        public const int LengthFieldNumber = 4;
        public const int OdbcBufferFormatFieldNumber = 5;

        public long DbHandle { get; set; }
        public Connector Connector { get; set; }
        public long Offset { get; set; }
        public long Length { get; set; }
        public long OdbcBufferFormat { get; set; }

        private static readonly MessageParser<ReadBufferRequest> _parser = new MessageParser<ReadBufferRequest>(() => new ReadBufferRequest());
        public static MessageParser<ReadBufferRequest> Parser { get { return _parser; } }

        // Provide the descriptor for this message type.
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor => GrpcServiceReflection.Descriptor.MessageTypes[11];

        // Explicit interface property for IMessage.Descriptor
        Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor => Descriptor;

        public ReadBufferRequest() { }

        /// <summary>
        /// Every field is a value type, so once the unknown fields are cloned the copy shares
        /// nothing with the source.
        /// </summary>
        public ReadBufferRequest(ReadBufferRequest other) : this()
        {
            DbHandle = other.DbHandle;
            Connector = other.Connector;
            Offset = other.Offset;
            Length = other.Length;
            OdbcBufferFormat = other.OdbcBufferFormat;
            
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public ReadBufferRequest Clone()
        {
            return new ReadBufferRequest(this);
        }

        public override bool Equals(object other)
        {
            return Equals(other as ReadBufferRequest);
        }

        /// <summary>
        /// Uses the same early-exit comparison as the column bindings request, over all five fields
        /// and then the unknown fields.
        /// </summary>
        public bool Equals(ReadBufferRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (this.DbHandle != other.DbHandle)
            {
                return false;
            }
            if (this.Connector != other.Connector)
            {
                return false;
            }
            if (this.Offset != other.Offset)
            {
                return false;
            }
            if (this.Length != other.Length)
            {
                return false;
            }
            if (this.OdbcBufferFormat != other.OdbcBufferFormat)
            {
                return false;
            }
            
            return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// Seed of 1 XORed with each set field's hash. An Offset of 0 and an unset Offset hash the
        /// same, which matches the wire, where 0 is never written.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 1;
            if (DbHandle != 0L) hash ^= DbHandle.GetHashCode();
            if (Connector != 0) hash ^= Connector.GetHashCode();
            if (Offset != 0L) hash ^= Offset.GetHashCode();
            if (Length != 0L) hash ^= Length.GetHashCode();
            if (OdbcBufferFormat != 0L) hash ^= OdbcBufferFormat.GetHashCode();
            
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        /// <summary>
        /// Each set field costs one tag byte plus its varint. Example: an Offset of 100 and a
        /// Length of 200 add 1 + 1 and 1 + 2, for 5 bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (DbHandle != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(DbHandle);
            if (Connector != 0) size += 1 + CodedOutputStream.ComputeEnumSize((int)Connector);
            if (Offset != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(Offset);
            if (Length != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(Length);
            if (OdbcBufferFormat != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(OdbcBufferFormat);
            
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        /// <summary>
        /// Only nonzero values in other overwrite this, so merging cannot reset Offset or Length to
        /// 0; to clear them, assign them directly.
        /// </summary>
        public void MergeFrom(ReadBufferRequest other)
        {
            if (other == null) return;
            if (other.DbHandle != 0L) this.DbHandle = other.DbHandle;
            if (other.Connector != 0) this.Connector = other.Connector;
            if (other.Offset != 0L) this.Offset = other.Offset;
            if (other.Length != 0L) this.Length = other.Length;
            if (other.OdbcBufferFormat != 0L) this.OdbcBufferFormat = other.OdbcBufferFormat;
            
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        /// <summary>
        /// Tags 8 to 40 are fields 1 to 5, all varints, each tag being the field number times 8.
        /// Zero fields are skipped, so a request for offset 0 sends no Offset field at all, and the
        /// reader sees the default 0.
        /// </summary>
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (DbHandle != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(DbHandle);
            }
            if (Connector != 0)
            {
                output.WriteRawTag(16);
                output.WriteEnum((int)Connector);
            }
            if (Offset != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(Offset);
            }
            if (Length != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(Length);
            }
            if (OdbcBufferFormat != 0L)
            {
                output.WriteRawTag(40);
                output.WriteInt64(OdbcBufferFormat);
            }
            
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        /// <summary>
        /// Loops until tag 0, and the last occurrence of each field wins. Unrecognised tags go to
        /// _unknownFields, so a request with extra fields still parses.
        /// </summary>
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8: DbHandle = input.ReadInt64(); break;
                    case 16: Connector = (Connector)input.ReadEnum(); break;
                    case 24: Offset = input.ReadInt64(); break;
                    case 32: Length = input.ReadInt64(); break;
                    case 40: OdbcBufferFormat = input.ReadInt64(); break;
                    default: _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input); break;
                }
            }
        }
    }
