/*
 * Wraps one native ODBC connection handle behind IDatabaseConnection. Each request message becomes
 * a call on NativeOdbcConnectorHelper, and the native outputs are copied into the response
 * message. OdbcOpenConnection, reached through PrepareForExtraction, fills _odbcConnHandle, and
 * every later bind, read, result-set or close call passes that handle, so opening has to come
 * first. When a native call returns false, NewDmsNativeException reads the error info from the
 * same handle, decodes it from UTF-32 and frees it, and the caller throws the result. The _opened
 * flag is shared by CloseConnection and Dispose, and an atomic swap on it lets only one of them
 * release the handle.
 */
using ExternalExecutionService.Exceptions;
using Google.Protobuf;
using System.Data;
using System.Text;
using static System.Runtime.InteropServices.Marshal;

namespace ExternalExecutionService.Connectors.GenericOdbc
{
    internal class OdbcConnectionWrapper : IDisposable, IDatabaseConnection
    {
        /// <summary>
        /// Native connection handle, written through out parameters by OdbcOpenConnection and by
        /// the delete calls; zero is treated as no handle.
        /// </summary>
        nuint _odbcConnHandle;
        /// <summary>
        /// Read only when the connection is opened; the constructor has already rejected a null or
        /// empty connection string in it.
        /// </summary>
        OdbcConnectionOptions _connectionOptions;
        /// <summary>
        /// Filled only by the non-PreConnect create call; otherwise it stays 0. Nothing in this
        /// class reads it.
        /// </summary>
        private short _spid = 0; // the client's application SPID (Server Process ID).

        // To detect redundant calls
        private bool disposed = false;

        // Guard to keep cleanup from happening more than once.
        // 0 - Closed   1 - Opened
        private int _opened = 0;

        private readonly EESLogger _logger;

        /// <summary>
        /// Only validates and stores the options; no native connection exists until
        /// OdbcOpenConnection runs. A null connectionOptions throws NullReferenceException on the
        /// first member access.
        /// </summary>
        internal OdbcConnectionWrapper(OdbcConnectionOptions connectionOptions)
        {
            if (string.IsNullOrEmpty(connectionOptions.ConnectionString))
            {
                throw new ArgumentException("Null or empty connectionString");
            }
            _connectionOptions = connectionOptions;
            _logger = EESLogger.GetLoggerInstance;
        }

        // This finalizer will run only if the Dispose method does not get called.
        ~OdbcConnectionWrapper()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintenance.
            Dispose(false);
        }

        /// <summary>
        /// Opens the connection and rethrows any DmsNativeException from that attempt.
        /// </summary>
        public void PrepareForExtraction()
        {
            try
            {
                OdbcOpenConnection();
            }
            catch (DmsNativeException)
            {
                // CloseConnection acts only while _opened is 1, and OdbcOpenConnection sets that
                // flag only after a successful create.
                if (_odbcConnHandle != UIntPtr.Zero)
                {
                    CloseConnection();
                }
                // A bare throw keeps the original stack trace of the native failure.
                throw;
            }
        }

        internal nuint OdbcConnHandle { get => _odbcConnHandle; }

        internal EESLogger Logger { get => _logger; }

        /// <summary>
        /// The length passed is string.Length, the count of UTF-16 code units, so "abc" passes 3.
        /// The buffer format is cast from the request's numeric field.
        /// </summary>
        public void ExecuteQuery(ExecuteQueryRequest request)
        {
            string statement = request.Statement;
            if (!NativeOdbcConnectorHelper.OdbcExecuteQuery(_odbcConnHandle, statement, statement.Length, (OdbcBufferFormat)request.OdbcBufferFormat))
            {
                // The full statement text is logged before the exception is built, so the failing
                // query appears in the log even if the error message is empty.
                _logger.LogMessage("Info", "Query which has issue:" + statement);
                throw NewDmsNativeException("OdbcConnectionWrapper.ExecuteQuery: Error in OdbcExecuteQuery");
            }
        }

        /// <summary>
        /// Binding runs in three phases on the native side: start, one bind per column in list
        /// order, then finish. A failure at any column throws at once, so later columns stay
        /// unbound and OdbcFinishBinding is not called.
        /// </summary>
        public void SetColumnBindings(SetColumnBindingsRequest request)
        {
            BufferFormatMetadata bufferFormatMetadata = request.BufferFormatMetadata;
            OdbcBufferFormat requestOdbcBufferFormat = (OdbcBufferFormat)request.OdbcBufferFormat;
            // Passes the row length, the combined length of the fixed-length columns and the
            // column count. The raw request field is passed here, not the cast enum used below.
            if (!NativeOdbcConnectorHelper.OdbcStartBinding(_odbcConnHandle, bufferFormatMetadata.RowLength, bufferFormatMetadata.FixedLengthColumnsLength, bufferFormatMetadata.FormatColumnMetadata.Count, request.OdbcBufferFormat))
            {
                throw NewDmsNativeException("OdbcConnectionWrapper.SetColumnBindings: Error in OdbcStartBinding");
            }

            for (int i = 0; i < bufferFormatMetadata.FormatColumnMetadata.Count; i++)
            {
                BufferFormatColumnMetadata columnMetadata = bufferFormatMetadata.FormatColumnMetadata[i];

                // In the fixed-sized layout each column is bound with explicit indicator and value
                // offsets inside the row, and VariableLength picks between the two bind calls.
                if (requestOdbcBufferFormat == OdbcBufferFormat.FixedSizedFields)
                {
                    if (!columnMetadata.VariableLength)
                    {
                        // ColumnIndex is zero-based and ODBC column numbers start at 1, so
                        // metadata index 0 binds column 1.
                        if (!NativeOdbcConnectorHelper.OdbcBindFixedLengthColumn(
                            _odbcConnHandle,
                            columnMetadata.ColumnName,
                            columnMetadata.OdbcReadType,
                            columnMetadata.OdbcBcpType,
                            columnMetadata.IndicatorOffset,
                            columnMetadata.IndicatorLength,
                            columnMetadata.ValueOffset,
                            columnMetadata.ValueLength,
                            columnMetadata.Precision,
                            columnMetadata.Digits,
                            columnMetadata.Nullable,
                            columnMetadata.ColumnIndex + 1,
                            (SqlDbType)columnMetadata.SqlDbType,
                            columnMetadata.RequiresBcpConversion,
                            columnMetadata.RequiresExternalGenericConversion))
                        {
                            throw NewDmsNativeException("OdbcConnectionWrapper.SetColumnBindings: Error in OdbcBindFixedLengthColumn");
                        }
                    }
                    else
                    {
                        // The variable-length bind also takes an alignment amount and the
                        // collation page, and the trailing argument selects the collation option.
                        if (!NativeOdbcConnectorHelper.OdbcBindVariableLengthColumn(
                            _odbcConnHandle,
                            columnMetadata.ColumnName,
                            columnMetadata.OdbcReadType,
                            columnMetadata.OdbcBcpType,
                            columnMetadata.AlignmentAmount,
                            columnMetadata.IndicatorOffset,
                            columnMetadata.IndicatorLength,
                            columnMetadata.ValueOffset,
                            columnMetadata.ValueLength,
                            columnMetadata.Nullable,
                            null, // optional data, used only for typed pointers
                            columnMetadata.ColumnIndex + 1,
                            (SqlDbType)columnMetadata.SqlDbType,
                            columnMetadata.RequiresBcpConversion,
                            columnMetadata.RequiresExternalGenericConversion,
                            columnMetadata.CollationPage,
                            1 // only supported option right now is CP_UTF8
                            ))
                        {
                            throw NewDmsNativeException("OdbcConnectionWrapper.SetColumnBindings: Error in OdbcBindVariableLengthColumn");
                        }
                    }
                }
                else // all other formats
                {
                    // Formats other than fixed-sized fields add columns by description, without
                    // row offsets. Precision, scale and indicator length are cast to byte, so they
                    // must fit in 0–255 to pass through unchanged.
                    if (!NativeOdbcConnectorHelper.OdbcAddColumn(
                        connHandle: _odbcConnHandle,
                        columnName: columnMetadata.ColumnName,
                        readType: columnMetadata.OdbcReadType,
                        bcpType: columnMetadata.OdbcBcpType,
                        precision: (byte)columnMetadata.Precision,
                        scale: (byte)columnMetadata.Digits,
                        isPartitioned: columnMetadata.IsPartitionedColumn,
                        colIndicatorLength: (byte)columnMetadata.IndicatorLength,
                        colValueLength: columnMetadata.ValueLength,
                        isVariable: columnMetadata.VariableLength,
                        requiresBcpConversion: columnMetadata.RequiresBcpConversion,
                        requiresExternalGenericConversion: columnMetadata.RequiresExternalGenericConversion,
                        collationPage: columnMetadata.CollationPage,
                        collationOption: 1, // only supported option right now is CP_UTF8
                        sqlDbType: (SqlDbType)columnMetadata.SqlDbType))
                    {
                        throw NewDmsNativeException("OdbcConnectionWrapper.SetColumnBindings: Error in OdbcAddColumn");
                    }
                }
            }

            // Ends the binding started above; it is reached only when every column was bound.
            if (!NativeOdbcConnectorHelper.OdbcFinishBinding(_odbcConnHandle))
            {
                throw NewDmsNativeException("OdbcConnectionWrapper.SetColumnBindings: Error in OdbcFinishBinding");
            }
        }

        /// <summary>
        /// Allocates a request.Length buffer and lets native code fill it from Offset onward. The
        /// bytesRead bytes after Offset then go into response.ReadBuffer, together with byte and
        /// row counts.
        /// </summary>
        public void ReadBuffer(ReadBufferRequest request, ref ReadBufferResponse response)
        {
            // Capping Length at int.MaxValue keeps the later (int) casts of Offset and bytesRead
            // in range, because the checks hold both at or below Length.
            if (request.Length < 0 || request.Length > int.MaxValue)
            {
                throw new ArgumentOutOfRangeException(nameof(request), "Requested buffer length is out of range.");
            }
            // Offset may equal Length. That leaves no room, and the check after the read then
            // accepts only bytesRead of 0.
            if (request.Offset < 0 || request.Offset > request.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(request), "Requested buffer offset is out of range.");
            }
            byte[] buffer = new byte[request.Length];
            long bytesRead;
            long rowsRead;
            // The request field is numeric, so the enum is widened to long for the comparison.
            if (request.OdbcBufferFormat == (long)OdbcBufferFormat.FixedSizedFields)
            {
                if (!NativeOdbcConnectorHelper.OdbcReadBuffer(
                    _odbcConnHandle,
                    buffer,
                    request.Offset,
                    request.Length,
                    out bytesRead,
                    out rowsRead))
                {
                    throw NewDmsNativeException("OdbcConnectionWrapper.ReadBuffer: Error in OdbcReadBuffer");
                }
                // The fixed-size read has no row range or distribution, so these fields are set to
                // zero/false.
                response.FirstRowIndex = 0; // N/A
                response.LastRowIndex = 0; // N/A
                response.IsDistributed = false; // N/A
            }
            else
            {
                if (!NativeOdbcConnectorHelper.OdbcReadBcpBuffer(
                    _odbcConnHandle,
                    buffer,
                    request.Offset,
                    request.Length,
                    out bytesRead,
                    out rowsRead,
                    out long firstRowIndex,
                    out long lastRowIndex,
                    out bool isDistributed))
                {
                    throw NewDmsNativeException("OdbcConnectionWrapper.ReadBuffer: Error in OdbcReadBcpBuffer");
                }
                response.FirstRowIndex = firstRowIndex;
                response.LastRowIndex = lastRowIndex;
                response.IsDistributed = isDistributed;
                // With a reserved leading area (Offset > 0) and a distributed read, the first 10
                // bytes of the buffer are copied to DistributionBytes. They come from ahead of the
                // slice that starts at Offset.
                if (request.Offset > 0 && isDistributed)
                {
                    response.DistributionBytes = ByteString.CopyFrom(buffer, 0, 10);
                }
            }
            // The native count must fit between Offset and the end of the buffer. For example,
            // Length 100 and Offset 20 allow bytesRead of at most 80.
            if (bytesRead < 0 || bytesRead > request.Length - request.Offset)
            {
                throw new InvalidOperationException("OdbcConnectionWrapper.ReadBuffer: bytes read exceed the requested buffer range");
            }
            // ByteString.CopyFrom copies, so the response does not share the local buffer.
            response.ReadBuffer = ByteString.CopyFrom(buffer, (int)request.Offset, (int)bytesRead);
            response.BytesRead = bytesRead;
            response.RowsRead = rowsRead;
        }

        /// <summary>
        /// Wraps the native done call for the current handle; failure becomes a DmsNativeException.
        /// </summary>
        public void OdbcDone()
        {
            if (!NativeOdbcConnectorHelper.OdbcDone(_odbcConnHandle))
            {
                throw NewDmsNativeException("OdbcConnectionWrapper.OdbcDone: Error in OdbcDone");
            }
        }

        /// <summary>
        /// Wraps the native cancel call for the current handle; failure becomes a
        /// DmsNativeException.
        /// </summary>
        public void OdbcCancel()
        {
            if (!NativeOdbcConnectorHelper.OdbcCancel(_odbcConnHandle))
            {
                throw NewDmsNativeException("OdbcConnectionWrapper.OdbcCancel: Error in OdbcCancel");
            }
        }

        /// <summary>
        /// Asks the native side whether another result set follows and stores the answer in
        /// response.IsTrue.
        /// </summary>
        public void OdbcMoreResults(ref OdbcBooleanResponse response)
        {
            if (!NativeOdbcConnectorHelper.OdbcMoreResults(_odbcConnHandle, out bool nativeResult))
            {
                throw NewDmsNativeException("OdbcConnectionWrapper.OdbcMoreResults: Error in OdbcMoreResults");
            }
            response.IsTrue = nativeResult;
        }

        /// <summary>
        /// Copies the native column count of the current result into the response.
        /// </summary>
        public void OdbcNumResultCols(ref OdbcNumResultColsResponse response)
        {
            if (!NativeOdbcConnectorHelper.OdbcNumResultCols(_odbcConnHandle, out short nativeNumCols))
            {
                throw NewDmsNativeException("OdbcConnectionWrapper.OdbcNumResultCols: Error in OdbcNumResultCols");
            }
            response.NumCols = nativeNumCols;
        }

        /// <summary>
        /// Copies the native description of one column into the response, with the name read into a
        /// builder sized by the caller.
        /// </summary>
        public void OdbcGetColumnInfo(OdbcGetColumnInfoRequest request, ref OdbcGetColumnInfoResponse response)
        {
            // The builder's capacity is passed as the name buffer size, so a name longer than
            // NameLength cannot be returned whole. A negative NameLength throws
            // ArgumentOutOfRangeException here.
            StringBuilder builder = new StringBuilder(request.NameLength);
            if (!NativeOdbcConnectorHelper.OdbcGetColumnInfo(
                _odbcConnHandle,
                request.ColIndex,
                builder.Capacity,
                builder,
                out long nativeOdbcType,
                out bool nativeNullable,
                out long nativeScale,
                out long nativePrecision,
                out long nativeLength))
            {
                throw NewDmsNativeException("OdbcConnectionWrapper.OdbcGetColumnInfo: Error in OdbcGetColumnInfo");
            }
            response.Name = builder.ToString();
            response.OdbcType = nativeOdbcType;
            response.Nullable = nativeNullable;
            response.Scale = nativeScale;
            response.Precision = nativePrecision;
            response.Length = nativeLength;
        }

        /// <summary>
        /// CompareExchange flips _opened from 1 to 0 before any native call, so only one caller
        /// reaches the close and any later call does nothing. The handle is deleted even when the
        /// close fails, since no later call reaches it.
        /// </summary>
        public void CloseConnection()
        {
            // If connection is open, attempt to close it. We're making the action atomic here
            // so we can guarantee that no more than one thread will perform these actions
            if (Interlocked.CompareExchange(ref _opened, 0, 1) == 1)
            {
                if (!NativeOdbcConnectorHelper.OdbcCloseConnection(_odbcConnHandle))
                {
                    // The error info is read from the handle, so it is taken before the handle is deleted.
                    DmsNativeException closeException = NewDmsNativeException("OdbcConnectionWrapper.CloseConnection: Error in OdbcCloseConnection");
                    NativeOdbcConnectorHelper.OdbcDeleteConnectionHandle(out _odbcConnHandle);
                    throw closeException;
                }
                if (!NativeOdbcConnectorHelper.OdbcDeleteConnectionHandle(out _odbcConnHandle))
                {
                    throw NewDmsNativeException("OdbcConnectionWrapper.CloseConnection: UNEXPECTED error in OdbcDeleteConnectionHandle");
                }
            }
        }

        /// <summary>
        /// Always reports the generic ODBC connector, whatever the options.
        /// </summary>
        public Connector GetConnector()
        {
            return Connector.GenericOdbc;
        }

        /// <summary>
        /// SuppressFinalize runs after cleanup, so the finalizer does not repeat Dispose(false) for
        /// this object.
        /// </summary>
        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both the Dispose and finalizer paths run the same code. If the connection is still
        /// marked open, the handle is deleted without calling OdbcCloseConnection. A failed delete
        /// is only logged, because an exception escaping the finalizer path would end the process.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // If the resource is still open, release the connection handle and log a warning if that fails.
                // We're making the action atomic here so we can guarantee that no more than one thread will perform these actions.
                if (Interlocked.CompareExchange(ref _opened, 0, 1) == 1)
                {
                    // The zero check keeps a delete call from being made without a handle.
                    if (_odbcConnHandle != UIntPtr.Zero)
                    {
                        if (!NativeOdbcConnectorHelper.OdbcDeleteConnectionHandle(out _odbcConnHandle))
                        {
                            _logger.LogMessage("Warning", "DeleteConnectionHandle failed in Dispose call");
                        }
                    }
                }

                // Set even when _opened was already 0, so later calls skip all the work.
                disposed = true;
            }
        }

        /// <summary>
        /// Builds the exception from the error info on the current handle but returns it, so
        /// callers throw it. CloseConnection relies on this to delete the handle between building
        /// the exception and throwing it. The message is the fixed text "Error in OdbcExecuteQuery"
        /// followed by source.
        /// </summary>
        internal DmsNativeException NewDmsNativeException(String source)
        {
            IntPtr errMsgPtr = IntPtr.Zero;
            String errMsg = "";
            // Only the pointer, length, SQL state and native error code are used; message state
            // and severity are read but dropped.
            int length = GetErrorInfo(out errMsgPtr, out string sqlState, out int nativeSqlError, out int sqlMessageState, out int sqlSeverity);
            if (errMsgPtr != IntPtr.Zero)
            {
                errMsg = ConvertIntPtrToUTF16String(errMsgPtr, length);

                // The string is built from a managed copy of the bytes, so the native block can be
                // freed immediately after.
                FreeCoTaskMem(errMsgPtr);
            }
            else
            {
                _logger.LogMessage("Warning", "Failed to retrieve error message pointer.");
            }

            return new DmsNativeException(string.Format("Error in OdbcExecuteQuery {0}", source), errMsg, sqlState, nativeSqlError);
        }

        /// <summary>
        /// Reads the options, creates the native connection along one of two paths, and sets
        /// _opened only on success. On failure it collects the error, deletes any partly created
        /// handle and throws.
        /// </summary>
        internal void OdbcOpenConnection()
        {
            var connectionString = _connectionOptions.ConnectionString;
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new ArgumentException("Null or empty connectionString");
            }

            bool connected = false;
            String? databaseName = null;
            if (!string.IsNullOrEmpty(_connectionOptions.DatabaseName))
            {
                databaseName = _connectionOptions.DatabaseName;
            }
            // The integer option fields are cast directly to flag enums, so unknown bits pass
            // through unchanged.
            CreateOptionFlags createOption = (CreateOptionFlags)_connectionOptions.CreateOption;
            bool enableConnectionPooling = _connectionOptions.EnableConnectionPooling;
            uint packetSize = (uint)_connectionOptions.PacketSize;
            int connectionLoginTimeout = _connectionOptions.ConnectionLoginTimeout;
            string? environmentSettings = _connectionOptions.EnvironmentSettings;
            byte[] connectionProperties = null; // placeholder for potential client-declared structure that is plumbed internally through the stack but otherwise unused.
            string appId = null; // used for setting session context - which we are not currently doing.
            DriverCapabilitiesFlags driverCapabilitiesFlags = (DriverCapabilitiesFlags)_connectionOptions.DriverCapabilities;

            // Initialize the connection handle
            _odbcConnHandle = UIntPtr.Zero;

            // Create a new ODBC connection
            //
            // The native execution library is called differently under the hood when pre-connecting versus not, so
            // it warrants a different path.
            //
            if ((createOption & CreateOptionFlags.PreConnect) != 0)
            {
                // The PreConnect path passes IntPtr.Zero as the last argument instead of out
                // _spid, so _spid stays 0 on this path.
                connected = NativeOdbcConnectorHelper.OdbcCreateConnection(
                    connectionString,
                    databaseName,
                    createOption,
                    enableConnectionPooling,
                    packetSize,
                    connectionLoginTimeout,
                    environmentSettings,
                    connectionProperties,
                    0,
                    appId, // NULL for now
                    driverCapabilitiesFlags,
                    out _odbcConnHandle,
                    IntPtr.Zero);
            }
            else
            {
                connected = NativeOdbcConnectorHelper.OdbcCreateConnection(
                    connectionString,
                    databaseName,
                    createOption,
                    enableConnectionPooling,
                    packetSize,
                    connectionLoginTimeout,
                    environmentSettings,
                    connectionProperties,
                    0,
                    appId, // NULL for now
                    driverCapabilitiesFlags,
                    out _odbcConnHandle,
                    out _spid
                );
            }

            // Error info is read through _odbcConnHandle, so it has to be taken before the handle
            // is deleted below.
            if (!connected)
            {
                int length = GetErrorInfo(out IntPtr errMsgPtr, out string sqlState, out int nativeSqlError, out int sqlMessageState, out int sqlSeverity);
                String errMsg = "";
                if (errMsgPtr != IntPtr.Zero)
                {
                    errMsg = ConvertIntPtrToUTF16String(errMsgPtr, length);
                    FreeCoTaskMem(errMsgPtr);
                }
                else
                {
                    _logger.LogMessage("Warning", "Error in OdbcConnectionCreate - Failed to retrieve error message pointer.");
                }

                // cleanup connection handle if it was initialized
                if (_odbcConnHandle != UIntPtr.Zero)
                {
                    // The delete result is ignored; the exception below carries the create error,
                    // not a delete error.
                    NativeOdbcConnectorHelper.OdbcDeleteConnectionHandle(out _odbcConnHandle);
                }

                throw new DmsNativeException("Error in OdbcConnectionCreate", errMsg, sqlState, nativeSqlError);
            }

            // Marks the connection open only after a successful create; CloseConnection and
            // Dispose release the handle only when they see this value.
            _opened = 1;
        }


        /// <summary>
        /// Wrapper for native get error info that abstracts the need to know the result ODBC handle.
        /// </summary>
        /// <param name="errMsgPtr">pointer to error message string</param>
        /// <param name="sqlState">sql state string, following Microsoft's convention with embedded isolevel, seqno, etc</param>
        /// <param name="nativeSqlError">sql error code from the native message handler which may not be identical to the result drived from the sql statement</param>
        /// <param name="sqlMessageState">message state, this represents localization nl message ids</param>
        /// <param name="sqlSeverity">sql error severity, also called error class in some circles</param>
        /// <returns>length of the error message, unless the call fails, then returns -1</returns>
        internal int GetErrorInfo(out nint errMsgPtr, out string sqlState, out int nativeSqlError, out int sqlMessageState, out int sqlSeverity)
        {
            // Returns the native result unchanged; per the summary, -1 means the error info could
            // not be read.
            return NativeOdbcConnectorHelper.OdbcGetErrorInfo(_odbcConnHandle, out errMsgPtr, out sqlState, out nativeSqlError, out sqlMessageState, out sqlSeverity);
        }

        /// <summary>
        /// The native message is UTF-32 and length counts bytes, not characters: 8 bytes decode to
        /// two characters, for example. Encoding.UTF32 reads little-endian.
        /// </summary>
        internal String ConvertIntPtrToUTF16String(nint errMsgPtr, int length)
        {
            // Exactly length bytes are copied from the pointer, so a length of 0 yields an empty
            // string.
            byte[] data = new byte[length];

            // marshal from unmanaged to managed
            Copy(errMsgPtr, data, 0, data.Length);

            return Encoding.UTF32.GetString(data);
        }
    }
}
