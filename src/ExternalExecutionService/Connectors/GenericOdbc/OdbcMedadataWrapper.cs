/*
 * Answers metadata and query requests against an ODBC data source by calling native helper
 * functions and copying their results into protobuf response messages. Each method that needs a
 * connection follows the same path: it rejects an empty connection string, wraps the options in an
 * OdbcConnectionWrapper inside a using block, opens it, and makes one native call. A false return
 * becomes a DmsNativeException built by the wrapper. The native output is then copied into the
 * response, and a finally block frees every native buffer and closes the connection. No state is
 * kept between calls, because each request opens and closes its own connection. RunQuerySimple
 * calls the private RunQuery, BindColumns and FetchRow helpers in that order on one open
 * connection.
 */
using System.Data;
using System.Runtime.InteropServices;
using ExternalExecutionService.Connectors;
using ExternalExecutionService.Connectors.GenericOdbc;
using ExternalExecutionService.Exceptions;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ExternalExecutionService.Connectors.GenericOdbc;

/// <summary>
/// Has no instance fields. Each public method writes its result into the response passed by ref
/// instead of returning it.
/// </summary>
class OdbcMedadataWrapper
{
    /// <summary>
    /// Passed as the table-type argument by GetSupportedTableTypes. In ODBC search patterns '%'
    /// matches any value.
    /// </summary>
    public const string CatalogFunctionWildcard = "%";
    /// <summary>
    /// Sent as the error code of the DmsNativeException that RunQuery throws when a column's ODBC
    /// type code has no entry in the request's type mappings.
    /// </summary>
    public const string UnsupportedOdbcTypeCode = "105084";

    /// <summary>
    /// A port of the C++ method OdbcDatabaseConnection::GetInfoStringGeneric
    /// </summary>
    public void GetInfoString(InfoRequest request, ref OdbcStringResponse response)
    {
        // Checked before any wrapper is built, so a missing connection string never gets as far as
        // an open attempt.
        if (string.IsNullOrEmpty(request.OdbcConnectionOptions.ConnectionString))
            throw new ArgumentException("Null or empty connectionString");
        
        #pragma warning disable CA1859
        using (OdbcConnectionWrapper connection = new OdbcConnectionWrapper(request.OdbcConnectionOptions))
        {
            // Starts at zero so the finally block can free it even when opening the connection
            // throws before the native call sets it. Marshal.FreeCoTaskMem does nothing for a zero
            // pointer.
            IntPtr result = IntPtr.Zero;
            try
            {
                connection.OdbcOpenConnection();
                // The helper returns an allocated ANSI string in result. The finally block
                // releases it with FreeCoTaskMem, so the helper has to allocate it from the COM
                // task allocator.
                if (!NativeOdbcConnectorHelper.OdbcGetInfoString(connection.OdbcConnHandle, (ushort)request.OdbcInfoType, out result))
                    throw connection.NewDmsNativeException("OdbcGetInfoString");
                string? marshalledResult = Marshal.PtrToStringAnsi(result);
                // PtrToStringAnsi gives null for a zero pointer, so that case becomes an empty
                // string and the response field is never assigned null.
                response.StringInfoVal = marshalledResult == null ? string.Empty : marshalledResult;
                // Returning still runs the finally block. The native string is freed only after it
                // has been copied into a managed string.
                return;
            }
            finally
            {
                Marshal.FreeCoTaskMem(result);
                connection.CloseConnection();
            }
        }
    }

    /// <summary>
    /// A port of the C++ method OdbcDatabaseConnection::GetSupportedTableTypes
    /// </summary>
    public void GetSupportedTableTypes(MetadataRequest request, ref SupportedTableTypesResponse response)
    {
        if (string.IsNullOrEmpty(request.OdbcConnectionOptions.ConnectionString))
            throw new ArgumentException("Null or empty connectionString");

        using (OdbcConnectionWrapper? connection = new OdbcConnectionWrapper(request.OdbcConnectionOptions))
        {
            // All four output arrays start at zero so the finally block frees only what the native
            // call produced.
            IntPtr catalogNames = IntPtr.Zero, schemaNames = IntPtr.Zero, tableNames = IntPtr.Zero, tableTypes = IntPtr.Zero;
            int numResultRows = 0;

            try
            {
                connection.OdbcOpenConnection();
                // Empty catalog, schema and table names together with the '%' table type follow
                // the ODBC SQLTables convention for asking only for the list of table types the
                // source supports.
                if (!NativeOdbcConnectorHelper.OdbcGetTables(connection.OdbcConnHandle,
                                                            /* catalogNameArgument */ string.Empty,
                                                            /* schemaNameArgument */ string.Empty,
                                                            /* tableNameArgument */ string.Empty,
                                                            /* tableTypeArgument */ CatalogFunctionWildcard,
                                                            /* searchPatternEscape */ string.Empty,
                                                            out catalogNames, out schemaNames, out tableNames, out tableTypes, out numResultRows))
                    throw connection.NewDmsNativeException("Error in OdbcGetTableType");
                
                // Only the table-type column goes into the response. The catalog, schema and table
                // arrays come from the same call and are only freed.
                response.TableTypes.AddRange(OdbcUtil.MarshalIntPtrToStringList(tableTypes, numResultRows));
            }
            finally
            {
                // Each string array is freed one element at a time and then as a block, using
                // numResultRows. With a count of zero, only the outer block of each array is
                // released.
                OdbcUtil.FreeIntPtrArray(catalogNames, numResultRows);
                OdbcUtil.FreeIntPtrArray(schemaNames, numResultRows);
                OdbcUtil.FreeIntPtrArray(tableNames, numResultRows);
                OdbcUtil.FreeIntPtrArray(tableTypes, numResultRows);
                connection.CloseConnection();
            }
        }
    }


    /// <summary>
    /// A port of the C++ method OdbcDatabaseConnection::GetTables
    /// </summary>
    public void GetTables(MetadataRequest request, ref GetTablesResponse response)
    {
        if (string.IsNullOrEmpty(request.OdbcConnectionOptions.ConnectionString))
            throw new ArgumentException("Null or empty connectionString");

        using (OdbcConnectionWrapper? connection = new OdbcConnectionWrapper(request.OdbcConnectionOptions))
        {
            IntPtr catalogNames = IntPtr.Zero, schemaNames = IntPtr.Zero, tableNames = IntPtr.Zero, tableTypes = IntPtr.Zero;
            int numResultRows = 0;

            try
            {
                connection.OdbcOpenConnection();
                // The request's catalog, schema and table patterns pass through unchanged. A null
                // table type leaves the listing unrestricted by type.
                if (!NativeOdbcConnectorHelper.OdbcGetTables(connection.OdbcConnHandle,
                                                            request.CatalogNameArgument,
                                                            request.SchemaNameArgument,
                                                            request.TableNameArgument,
                                                            /* tableTypeArgument */ null /* Not part of the "required" arguments */,
                                                            request.SearchPatternEscape,
                                                            out catalogNames, out schemaNames, out tableNames, out tableTypes, out numResultRows))
                    throw connection.NewDmsNativeException("Error in OdbcGetTable");
                
                // Every list is copied whole and all four share numResultRows, so index i in each
                // list describes the same result row.
                response.CatalogNames.Add(OdbcUtil.MarshalIntPtrToStringList(catalogNames, numResultRows));
                response.SchemaNames.Add(OdbcUtil.MarshalIntPtrToStringList(schemaNames, numResultRows));
                response.TableNames.Add(OdbcUtil.MarshalIntPtrToStringList(tableNames, numResultRows));
                response.TableTypes.Add(OdbcUtil.MarshalIntPtrToStringList(tableTypes, numResultRows));
            }
            finally
            {
                OdbcUtil.FreeIntPtrArray(catalogNames, numResultRows);
                OdbcUtil.FreeIntPtrArray(schemaNames, numResultRows);
                OdbcUtil.FreeIntPtrArray(tableNames, numResultRows);
                OdbcUtil.FreeIntPtrArray(tableTypes, numResultRows);
                connection.CloseConnection();
            }
        }
    }

    /// <summary>
    /// A port of the C++ method OdbcDatabaseConnection::GetTableType
    /// </summary>
    public void GetTableType(MetadataRequest request, ref GetTablesTypeResponse response)
    {
        if (string.IsNullOrEmpty(request.OdbcConnectionOptions.ConnectionString))
            throw new ArgumentException("Null or empty connectionString");

        using (OdbcConnectionWrapper? connection = new OdbcConnectionWrapper(request.OdbcConnectionOptions))
        {
            IntPtr fieldNames = IntPtr.Zero, dataTypes = IntPtr.Zero, columnSizes = IntPtr.Zero, bufferLengths = IntPtr.Zero, decimalDigits = IntPtr.Zero,
                nullables = IntPtr.Zero, ordinalPositions = IntPtr.Zero, typeNames = IntPtr.Zero;
            int numResultRows = 0;

            try
            {
                connection.OdbcOpenConnection();
                // An empty column-name argument is turned into null before the call, while the
                // other request strings pass through unchanged. The call fills eight parallel
                // arrays, all sized by numResultRows.
                if (!NativeOdbcConnectorHelper.OdbcGetTableType(connection.OdbcConnHandle,
                                                                request.CatalogNameArgument,
                                                                request.SchemaNameArgument,
                                                                request.TableNameArgument,
                                                                request.ColumnNameArgument == "" ? null : request.ColumnNameArgument,
                                                                request.SearchPatternEscape,
                                                                out fieldNames, out dataTypes, out columnSizes,
                                                                out bufferLengths, out decimalDigits, out nullables,
                                                                out ordinalPositions, out typeNames, out numResultRows))
                    throw connection.NewDmsNativeException("Error in OdbcGetTableType");
                
                response.FieldNames.Add(OdbcUtil.MarshalIntPtrToStringList(fieldNames, numResultRows));

                // Data types arrive as a native array of 16-bit values. They are copied out and
                // widened to int because protobuf has no 16-bit field type, and the sign is kept,
                // so -7 stays -7.
                short[] dataTypesArr = new short[numResultRows];
                Marshal.Copy(dataTypes, dataTypesArr, 0, numResultRows);
                response.DataTypes.Add(Array.ConvertAll(dataTypesArr, s => (int)s).ToList());

                //ColumnSizes
                int[] columnSizesArr = new int[numResultRows];
                // Column sizes, buffer lengths and ordinal positions are read as 32-bit ints and
                // copied without conversion.
                Marshal.Copy(columnSizes, columnSizesArr, 0, numResultRows);
                response.ColumnSizes.Add(columnSizesArr.ToList());

                int[] bufferLengthsArr = new int[numResultRows];
                Marshal.Copy(bufferLengths, bufferLengthsArr, 0, numResultRows);
                response.BufferLengths.Add(bufferLengthsArr.ToList());

                //DecimalDigits
                short[] decimalDigitsArr = new short[numResultRows];
                // Like the data types, decimal digits and nullability come back as 16-bit values
                // and are widened to int the same way.
                Marshal.Copy(decimalDigits, decimalDigitsArr, 0, numResultRows);
                response.DecimalDigits.Add(Array.ConvertAll(decimalDigitsArr, s => (int)s).ToList());

                short[] nullablesArr = new short[numResultRows];
                Marshal.Copy(nullables, nullablesArr, 0, numResultRows);
                response.Nullables.Add(Array.ConvertAll(nullablesArr, s => (int)s).ToList());

                int[] ordinalPositionsArr = new int[numResultRows];
                Marshal.Copy(ordinalPositions, ordinalPositionsArr, 0, numResultRows);
                response.OrdinalPositions.Add(ordinalPositionsArr.ToList());

                response.TypeNames.Add(OdbcUtil.MarshalIntPtrToStringList(typeNames, numResultRows));
            }
            finally
            {
                // The six numeric arrays are single blocks and are freed directly. Field names and
                // type names hold one allocation per row, so they go through FreeIntPtrArray.
                Marshal.FreeCoTaskMem(dataTypes);
                Marshal.FreeCoTaskMem(columnSizes);
                Marshal.FreeCoTaskMem(bufferLengths);
                Marshal.FreeCoTaskMem(decimalDigits);
                Marshal.FreeCoTaskMem(nullables);
                Marshal.FreeCoTaskMem(ordinalPositions);
                OdbcUtil.FreeIntPtrArray(fieldNames, numResultRows);
                OdbcUtil.FreeIntPtrArray(typeNames, numResultRows);
                connection.CloseConnection();
            }
        }
    }

    /// <summary>
    /// A port of the C++ method OdbcDatabaseConnection::GetForeignKeys
    /// </summary>
    public void GetForeignKeys(MetadataRequest request, ref GetForeignKeysResponse response)
    {
        if (string.IsNullOrEmpty(request.OdbcConnectionOptions.ConnectionString))
            throw new ArgumentException("Null or empty connectionString");

        using (OdbcConnectionWrapper? connection = new OdbcConnectionWrapper(request.OdbcConnectionOptions))
        {
            IntPtr constraintNames = IntPtr.Zero, referencingCatalogNames = IntPtr.Zero, referencingSchemaNames = IntPtr.Zero, referencingTableNames = IntPtr.Zero,
                primaryKeyColumnNames = IntPtr.Zero, foreignKeyColumnNames = IntPtr.Zero;
            int numResultRows = 0;

            try
            {
                connection.OdbcOpenConnection();
                // Fills six parallel string arrays, all sized by numResultRows.
                if (!NativeOdbcConnectorHelper.OdbcForeignKeys(connection.OdbcConnHandle, request.CatalogNameArgument, request.SchemaNameArgument, request.TableNameArgument,
                                     out constraintNames, out referencingCatalogNames, out referencingSchemaNames, out referencingTableNames, out primaryKeyColumnNames, out foreignKeyColumnNames,
                                     out numResultRows))
                    throw connection.NewDmsNativeException("Error in OdbcForeignKeys");
                
                // Each array is appended in full to its repeated field, so entry i in every list
                // comes from the same result row.
                response.ConstraintNames.AddRange(OdbcUtil.MarshalIntPtrToStringList(constraintNames, numResultRows));
                response.ReferencingCatalogNames.AddRange(OdbcUtil.MarshalIntPtrToStringList(referencingCatalogNames, numResultRows));
                response.ReferencingSchemaNames.AddRange(OdbcUtil.MarshalIntPtrToStringList(referencingSchemaNames, numResultRows));
                response.ReferencingTableNames.AddRange(OdbcUtil.MarshalIntPtrToStringList(referencingTableNames, numResultRows));
                response.ForeignKeyColumnNames.AddRange(OdbcUtil.MarshalIntPtrToStringList(foreignKeyColumnNames, numResultRows));
                response.PrimaryKeyColumnNames.AddRange(OdbcUtil.MarshalIntPtrToStringList(primaryKeyColumnNames, numResultRows));
            }
            finally
            {
                OdbcUtil.FreeIntPtrArray(constraintNames, numResultRows);
                OdbcUtil.FreeIntPtrArray(referencingCatalogNames, numResultRows);
                OdbcUtil.FreeIntPtrArray(referencingSchemaNames, numResultRows);
                OdbcUtil.FreeIntPtrArray(referencingTableNames, numResultRows);
                OdbcUtil.FreeIntPtrArray(foreignKeyColumnNames, numResultRows);
                OdbcUtil.FreeIntPtrArray(primaryKeyColumnNames, numResultRows);
                connection.CloseConnection();
            }
        }
    }

    /// <summary>
    /// A port of the C++ method OdbcDatabaseConnection::GetDriverNameFromDsn
    /// </summary>
    public void GetDriverNameFromDsn(DriverNameFromDsnRequest request, ref OdbcStringResponse response)
    {
        // Looks up the driver name from the DSN alone, so no connection is opened or closed here.
        // A null result becomes an empty string.
        string? result = NativeOdbcConnectorHelper.OdbcGetDriverNameFromDsn(request.Dsn);
        response.StringInfoVal = result == null ? string.Empty : result;
    }

    /// <summary>
    /// A port of the C++ method OdbcDatabaseConnection::GetTableStatistics
    /// </summary>
    public void GetTableStatistics(MetadataRequest request, ref GetTableStatisticsResponse response)
    {
        if (string.IsNullOrEmpty(request.OdbcConnectionOptions.ConnectionString))
            throw new ArgumentException("Null or empty connectionString");

        using (OdbcConnectionWrapper? connection = new OdbcConnectionWrapper(request.OdbcConnectionOptions))
        {
            try
            {
                connection.OdbcOpenConnection();
                // The two counts come back as inline out longs and are copied straight into the
                // response. No native buffers are involved, so the finally block only closes the
                // connection.
                if (!NativeOdbcConnectorHelper.OdbcGetTableStatistics(connection.OdbcConnHandle, request.CatalogNameArgument, request.SchemaNameArgument, request.TableNameArgument,
                                                            out long numberOfRows, out long numberOfPages))
                    throw connection.NewDmsNativeException("Error in OdbcGetTableStatistics");
                
                response.NumberOfRows = numberOfRows;
                response.NumberOfPages = numberOfPages;
            }
            finally
            {
                connection.CloseConnection();
            }
        }
    }

    /// <summary>
    /// A port of the C++ method OdbcDatabaseConnection::GetPrimaryKeyColumns
    /// </summary>
    public void GetPrimaryKeyColumns(MetadataRequest request, ref GetPrimaryKeyColumnsResponse response)
    {
        if (string.IsNullOrEmpty(request.OdbcConnectionOptions.ConnectionString))
            throw new ArgumentException("Null or empty connectionString");

        using (OdbcConnectionWrapper? connection = new OdbcConnectionWrapper(request.OdbcConnectionOptions))
        {
            IntPtr pkColNames = IntPtr.Zero;
            int numResultRows = 0;

            try
            {
                connection.OdbcOpenConnection();
                if (!NativeOdbcConnectorHelper.OdbcGetPrimaryKeyColumns(connection.OdbcConnHandle, request.CatalogNameArgument, request.SchemaNameArgument, request.TableNameArgument,
                                             out pkColNames, out numResultRows))
                    throw connection.NewDmsNativeException("Error in OdbcGetPrimaryKeyColumns");
                
                // One string per key column, sized by numResultRows. The native array is freed
                // element by element in the finally block.
                response.PrimaryKeyColumns.AddRange(OdbcUtil.MarshalIntPtrToStringList(pkColNames, numResultRows));
            }
            finally
            {
                OdbcUtil.FreeIntPtrArray(pkColNames, numResultRows);
                connection.CloseConnection();
            }
        }
    }

    /// <summary>
    /// A port of the C++ method OdbcDatabaseConnection::RunQuerySimple
    /// </summary>
    public void RunQuerySimple(QueryRequest request, ref RunQueryResponse response)
    {
        if (string.IsNullOrEmpty(request.OdbcConnectionOptions.ConnectionString))
            throw new ArgumentException("Null or empty connectionString");
        
        using (OdbcConnectionWrapper? connection = new OdbcConnectionWrapper(request.OdbcConnectionOptions))
        {
            // The three buffers from BindColumns start at zero so the finally block can run
            // whether or not binding took place.
            IntPtr rowStatusPtr = IntPtr.Zero, colLengthPtr = IntPtr.Zero, rowValuesPtr = IntPtr.Zero;
            // Stays null until RunQuery succeeds. The finally block relies on it to know how many
            // value buffers rowValuesPtr holds.
            List<Tuple<string, SqlDbType>>? columns = null;

            try
            {
                connection.OdbcOpenConnection();
                // RunQuery executes the statement on this open connection and returns one
                // name-and-type pair per result column. From here on only the column count is
                // used.
                columns = this.RunQuery(connection, request.Query, request.OdbcTypeMappings);

                // Logs how many columns the query returned next to how many type codes the request
                // sent; fewer type codes than columns are refused before any column is bound.
                string message = $"Number of columns returned from query {request.Query} returned: {columns.Count} columns Expected: {request.TypeCode.Count}";
                connection.Logger.LogMessage("Info", message);
                // For example, three columns with two type codes throws here. Three columns with
                // four type codes passes, and the per-column loop below reads only the first three
                // codes.
                if (request.TypeCode.Count < columns.Count)
                    throw new ArgumentException(message);

                // Getting rows
                short[] typeCode = request.TypeCode.Select(typeCode => (short)typeCode).ToArray();
                // Handed to the native binder by reference. This method never reads it afterwards.
                int rowsFetched = 0;
                // A row-set size of one means each fetch yields a single row, so the loop reads
                // one value per column per iteration.
                ulong rowSetSize = 1;
                // The codes, narrowed to short, are bound by column index. So typeCode[i] decides
                // both how column i is bound and how MarshalField later reads it.
                this.BindColumns(connection, columns.Count, rowSetSize, typeCode, ref rowsFetched, out rowStatusPtr, out colLengthPtr, out rowValuesPtr);

                IntPtr[] queryResults = new IntPtr[columns.Count];
                // The per-column value pointers are copied out once, before fetching. Every
                // iteration reads the same buffers, so each FetchRow has to refill them in place
                // for the next row.
                Marshal.Copy(rowValuesPtr, queryResults, 0, columns.Count);

                // FetchRow throws on a native error and returns false when no rows remain, which
                // ends the loop.
                while (this.FetchRow(connection, rowStatusPtr))
                {
                    OdbcRow row = new OdbcRow();  
                    // Column i's length is at byte offset i * 8 in colLengthPtr, so column 2's
                    // length is read at offset 16. A negative length makes MarshalField return a
                    // null field. The code is cast to System.TypeCode, where 9 means Int32.
                    for (int i=0; i<columns.Count; ++i)
                        row.OdbcField.Add(OdbcUtil.MarshalField((TypeCode)typeCode[i], queryResults[i], Marshal.ReadInt64(colLengthPtr, i * sizeof(long))));
                    response.QueryResults.Add(row);
                }
            }
            finally
            {
                // rowValuesPtr holds one allocation per column, so it can be freed element by
                // element only once the column count is known. colLengthPtr and rowStatusPtr are
                // single blocks.
                if (columns != null)
                    OdbcUtil.FreeIntPtrArray(rowValuesPtr, columns.Count);
                Marshal.FreeCoTaskMem(colLengthPtr);
                Marshal.FreeCoTaskMem(rowStatusPtr);
                connection.CloseConnection();
            }
        }
    }

    /// <summary>
    /// A port of the C++ method OdbcDatabaseConnection::GetResultColumnNames
    /// </summary>
    public void GetResultColumnNames(QueryRequest request, ref GetResultColumnNamesResponse response)
    {
        if (string.IsNullOrEmpty(request.OdbcConnectionOptions.ConnectionString))
            throw new ArgumentException("Null or empty connectionString");

        using (OdbcConnectionWrapper? connection = new OdbcConnectionWrapper(request.OdbcConnectionOptions))
        {
            // The query is checked inside the using block, after the wrapper is built, so the
            // wrapper is still disposed when this throws.
            if (string.IsNullOrEmpty(request.Query))
                throw new ArgumentException("this.GetResultColumnNames, selectStatement cannot be empty.");

            IntPtr buffer = IntPtr.Zero;
            int numberOfCols = 0;
            try
            {
                connection.OdbcOpenConnection();

                // A false return is not thrown. Instead the response gets the literal string
                // "null" as its only column name, and a warning naming the query is logged.
                if (!NativeOdbcConnectorHelper.OdbcPrepareAndDescribeCols(connection.OdbcConnHandle, request.Query, out buffer, out numberOfCols))
                {
                    response.ColumnNames.Add("null");

                    string message = string.Format("No column names returned for query {0}", request.Query);
                    connection.Logger.LogMessage("Warning", message);

                    // Returning here still runs the finally block, which frees the buffer and
                    // closes the connection.
                    return;
                }

                response.ColumnNames.AddRange(OdbcUtil.MarshalIntPtrToStringList(buffer, numberOfCols));
            }
            finally
            {
                OdbcUtil.FreeIntPtrArray(buffer, numberOfCols);
                connection.CloseConnection();
            }
        }
    }

    /// <summary>
    /// A port of the C++ method OdbcDatabaseConnection::GetInfoU16
    /// </summary>
    public void GetInfoU16(InfoRequest request, ref OdbcIntResponse response)
    {
        if (string.IsNullOrEmpty(request.OdbcConnectionOptions.ConnectionString))
            throw new ArgumentException("Null or empty connectionString");

        using (OdbcConnectionWrapper? connection = new OdbcConnectionWrapper(request.OdbcConnectionOptions))
        {
            try
            {
                connection.OdbcOpenConnection();
                UInt16 info_val;
                if (!NativeOdbcConnectorHelper.OdbcGetInfoU16(connection.OdbcConnHandle, (ushort)request.OdbcInfoType, out info_val))
                    throw connection.NewDmsNativeException($"this.GetInfoU16 for infoType {request.OdbcInfoType.ToString()}, error in OdbcGetInfoU16");
                
                // The 16-bit info value is widened into the integer response field.
                response.IntInfoValue = info_val;
            }
            finally
            {
                connection.CloseConnection();
            }
        }
    }

    /// <summary>
    /// A port of the C++ method OdbcDatabaseConnection::GetInfoU32
    /// </summary>
    public void GetInfoU32(InfoRequest request, ref OdbcIntResponse response)
    {
        if (string.IsNullOrEmpty(request.OdbcConnectionOptions.ConnectionString))
            throw new ArgumentException("Null or empty connectionString");

        using (OdbcConnectionWrapper? connection = new OdbcConnectionWrapper(request.OdbcConnectionOptions))
        {
            try
            {
                connection.OdbcOpenConnection();
                UInt32 info_val;
                if (!NativeOdbcConnectorHelper.OdbcGetInfoU32(connection.OdbcConnHandle, (ushort)request.OdbcInfoType, out info_val))
                    throw connection.NewDmsNativeException($"this.GetInfoU32 for infoType {request.OdbcInfoType.ToString()}, error in OdbcGetInfoU32");
                
                // The 32-bit info value is stored in the same integer response field that
                // GetInfoU16 uses.
                response.IntInfoValue = info_val;
            }
            finally
            {
                connection.CloseConnection();
            }
        }
    }

    /// <summary>
    /// Runs the query on a connection the caller has already opened, and pairs each result column's
    /// name with a SqlDbType taken from the request's mapping of ODBC type codes. It neither opens
    /// nor closes the connection.
    /// </summary>
    private List<Tuple<string, SqlDbType>> RunQuery(OdbcConnectionWrapper connection, string query, MapField<int, ListOfSqlDbType> odbcTypeMappings) 
    {
        if (connection == null)
            throw new ArgumentNullException(nameof (connection));
        
        if (string.IsNullOrEmpty(query))
            throw new ArgumentException("this.RunQuery, query cannot be empty.");
        
        if (odbcTypeMappings == null)
            throw new ArgumentNullException(nameof (odbcTypeMappings));
        
        List<Tuple<string, SqlDbType>> columnNames = new List<Tuple<string, SqlDbType>>();

        IntPtr buffer = IntPtr.Zero, colType = IntPtr.Zero;
        int numberOfCols = 0;
        try
        {
            if (!NativeOdbcConnectorHelper.OdbcRunQuery(connection.OdbcConnHandle, query, out buffer, out colType, out numberOfCols))
            {
                string message = $"Error in OdbcRunQuery for query: {query}";
                // The full query text is logged as a warning before the wrapper builds the
                // exception.
                connection.Logger.LogMessage("Warning", message);
                
                throw connection.NewDmsNativeException("this.RunQuery, error in OdbcRunQuery");
            }
            
            List<string> colNames = OdbcUtil.MarshalIntPtrToStringList(buffer, numberOfCols);
            short[] colTypes = new short[numberOfCols];
            // Column types come back as 16-bit codes. Each one is widened to the int key used to
            // look it up in odbcTypeMappings.
            Marshal.Copy(colType, colTypes, 0, numberOfCols);

            for (int i=0; i<numberOfCols; i++)
            {
                // A code with no mapping stops the whole query before any row is read. The
                // DmsNativeException carries UnsupportedOdbcTypeCode and the code itself.
                if (!odbcTypeMappings.TryGetValue(colTypes[i], out var destinationTypes))
                {
                    string detailedMessage = $"Unsupported ODBC type code {colTypes[i]}";
                    throw new DmsNativeException("this.RunQuery", detailedMessage, UnsupportedOdbcTypeCode, colTypes[i]);
                }

                // Only the first SqlDbType in the mapped list is used. An empty list makes First
                // throw InvalidOperationException.
                columnNames.Add(new Tuple<string, SqlDbType>(colNames[i], (SqlDbType)destinationTypes.SqlDbType.First()));
            }
        }
        finally
        {
            // Names and types are already copied into managed memory, so the returned list does
            // not depend on these native buffers.
            OdbcUtil.FreeIntPtrArray(buffer, numberOfCols);
            Marshal.FreeCoTaskMem(colType);
        }
        return columnNames;
    }

    /// <summary>
    /// Asks the native side to bind per-column buffers for rowSetSize rows. The three out pointers
    /// then belong to the caller, which must free them after fetching.
    /// </summary>
    private void BindColumns(OdbcConnectionWrapper connection, int numberOfColumns, ulong rowSetSize, short[] columnTypes,
                    ref int rowsFetched, out IntPtr rowStatusPtr, out IntPtr colLengthPtr, out IntPtr rowValuesPtr)
    {
        bool succeeded = NativeOdbcConnectorHelper.OdbcBindColumns(connection.OdbcConnHandle, numberOfColumns, rowSetSize,
                                                    columnTypes, ref rowsFetched, out rowStatusPtr, 
                                                    out colLengthPtr, out rowValuesPtr);
        if (!succeeded)
            throw connection.NewDmsNativeException("this.BindColumns, error in OdbcBindColumns");
    }

    /// <summary>
    /// A false return from the native call means an error and throws. moreRows being false means
    /// the result set is exhausted.
    /// </summary>
    private bool FetchRow(OdbcConnectionWrapper connection, IntPtr rowStatusPtr)
    {
        bool moreRows = false;
        if (!NativeOdbcConnectorHelper.OdbcFetchRow(connection.OdbcConnHandle, rowStatusPtr, out moreRows))
            throw connection.NewDmsNativeException("this.FetchRow, error in OdbcFetchRow");

        return moreRows;
    }
}
