/*
 * Declares the managed entry points into the native ODBC connector library and does nothing else;
 * no call is wrapped here. OdbcCreateConnection yields a connection handle as a nuint. Every other
 * call except OdbcGetDriverNameFromDsn takes that handle back as its first argument, so the native
 * side holds all per-connection state between calls. Most calls report success as a one-byte bool
 * and return data through out parameters, caller-supplied arrays or native pointers.
 * OdbcGetErrorInfo returns error details read through the same handle.
 */
using System.Data;
using System.Runtime.InteropServices;
using System.Text;

namespace ExternalExecutionService.Connectors.GenericOdbc;

/// <summary>
/// P/Invoke declarations of the native ODBC connector library. Strings go in as UTF-16; every
/// pointer handed back is owned by the caller and released with FreeCoTaskMem.
/// </summary>
internal static class NativeOdbcConnectorHelper
{
    /// <summary>
    /// The runtime's native library probing resolves this name and adds the platform's prefix and
    /// extension. Every declaration below binds to this one module.
    /// </summary>
    private const string Library = "NativeOdbcConnector";

    /// <summary>
    /// This overload passes the last argument as a raw pointer that the caller chooses. It differs
    /// from the next overload only there, and both send a pointer in that slot. The one-byte return
    /// marshalling matters because the default bool return would read four bytes.
    /// </summary>
    [DllImport(Library, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcCreateConnection(string connectionString, string databaseName, CreateOptionFlags createOption,
        bool enableConnectionPooling, uint packetSize, int connectionLoginTimeout, string environmentSettings,
        byte[] connectionProperties, int connectionPropertiesLength, string appId, DriverCapabilitiesFlags driverCapabilities,
        out nuint connHandle, IntPtr spid);

    /// <summary>
    /// In this overload the marshaller supplies a 16-bit slot and copies whatever is written there
    /// into spid. connHandle is filled the same way in both overloads.
    /// </summary>
    [DllImport(Library, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcCreateConnection(string connectionString, string databaseName, CreateOptionFlags createOption,
        bool enableConnectionPooling, uint packetSize, int connectionLoginTimeout, string environmentSettings,
        byte[] connectionProperties, int connectionPropertiesLength, string appId, DriverCapabilitiesFlags driverCapabilities,
        out nuint connHandle, out short spid);

    /// <summary>
    /// Takes the handle by value, so the caller's variable is left unchanged whatever the native
    /// side does.
    /// </summary>
    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcCloseConnection(nuint connHandle);

    /// <summary>
    /// Passes the address of the caller's handle variable, so the native side can write a new value
    /// into it during the call.
    /// </summary>
    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcDeleteConnectionHandle(out nuint connHandle);

    /// <summary>
    /// Returns an int rather than a bool. errMsgPtr comes back as a raw pointer that the caller
    /// must read and free. sqlState is an out string, so the marshaller copies it into a managed
    /// string and releases the native copy with CoTaskMemFree itself.
    /// </summary>
    [DllImport(Library, CharSet = CharSet.Unicode)]
    internal static extern int OdbcGetErrorInfo(nuint connHandle, out nint errMsgPtr, out string sqlState, out int nativeSqlError,
        out int sqlMessageState, out int sqlSeverity);

    /// <summary>
    /// statementLength is sent separately from the UTF-16 statement, so the two must describe the
    /// same text. bufferFormat crosses as the enum's underlying value.
    /// </summary>
    [DllImport(Library, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcExecuteQuery(nuint connHandle, string statement, int statementLength, OdbcBufferFormat bufferFormat);

    /// <summary>
    /// bufferFormat is declared as long here, unlike the enum parameter of OdbcExecuteQuery, so
    /// callers pass the raw numeric value.
    /// </summary>
    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcStartBinding(nuint connHandle, int rowLength, int fixedLengthColumnsLength, int columnCount, long bufferFormat);

    /// <summary>
    /// The offsets and lengths locate a column's indicator and value inside each row, whose size
    /// was given to OdbcStartBinding. sqlDbType crosses as the integer value of the System.Data
    /// enum.
    /// </summary>
    [DllImport(Library, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcBindFixedLengthColumn(nuint connHandle, string columnName, int readType, int bcpType,
        int indicatorOffset, int indicatorLength, int valueOffset, int valueLength, int precision, int digits, bool nullable,
        int columnIndex, SqlDbType sqlDbType, bool requiresBcpConversion, bool requiresExternalGenericConversion);

    /// <summary>
    /// Takes an alignment amount and an optionalData byte array as well. The array is blittable, so
    /// it is pinned and passed by address for the duration of the call only.
    /// </summary>
    [DllImport(Library, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcBindVariableLengthColumn(nuint connHandle, string columnName, int readType, int bcpType,
        int alignmentAmount, int indicatorOffset, int indicatorLength, int valueOffset, int valueLength, bool nullable,
        byte[] optionalData, int columnIndex, SqlDbType sqlDbType, bool requiresBcpConversion, bool requiresExternalGenericConversion,
        int collationPage, int collationOption);

    /// <summary>
    /// Precision, scale and indicator length are single bytes here, so callers must narrow them,
    /// and values above 255 cannot be sent.
    /// </summary>
    [DllImport(Library, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcAddColumn(nuint connHandle, string columnName, int readType, int bcpType, byte precision, byte scale,
        bool isPartitioned, byte colIndicatorLength, int colValueLength, bool isVariable, bool requiresBcpConversion,
        bool requiresExternalGenericConversion, int collationPage, int collationOption, SqlDbType sqlDbType);

    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcFinishBinding(nuint connHandle);

    /// <summary>
    /// buffer is a blittable byte array, so it is pinned and passed by address, and native writes
    /// appear in it without a copy. offset and length say where in it to write. bytesRead and
    /// rowsRead report how much was filled.
    /// </summary>
    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcReadBuffer(nuint connHandle, byte[] buffer, long offset, long length, out long bytesRead, out long rowsRead);

    /// <summary>
    /// Follows the same buffer contract as OdbcReadBuffer. It also returns the first and last row
    /// indexes of the chunk and a one-byte isDistributed flag.
    /// </summary>
    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcReadBcpBuffer(nuint connHandle, byte[] buffer, long offset, long length, out long bytesRead, out long rowsRead,
        out long firstRowIndex, out long lastRowIndex, [MarshalAs(UnmanagedType.I1)] out bool isDistributed);

    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcDone(nuint connHandle);

    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcCancel(nuint connHandle);

    /// <summary>
    /// moreResults is marshalled as one byte. The return value reports whether the call itself
    /// succeeded, separately from whether another result set exists.
    /// </summary>
    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcMoreResults(nuint connHandle, [MarshalAs(UnmanagedType.I1)] out bool moreResults);

    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcNumResultCols(nuint connHandle, out short numCols);

    /// <summary>
    /// name must be a StringBuilder with a capacity of at least nameLength characters. The
    /// marshaller hands the native side a buffer of the builder's capacity and copies the text back
    /// after the call.
    /// </summary>
    [DllImport(Library, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcGetColumnInfo(nuint connHandle, int colIndex, int nameLength, StringBuilder name, out long odbcType,
        [MarshalAs(UnmanagedType.I1)] out bool nullable, out long scale, out long precision, out long length);

    /// <summary>
    /// result is a native string pointer that the caller owns. The two numeric variants below
    /// return 16-bit and 32-bit values directly.
    /// </summary>
    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcGetInfoString(nuint connHandle, ushort infoType, out IntPtr result);

    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcGetInfoU16(nuint connHandle, ushort infoType, out ushort result);

    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcGetInfoU32(nuint connHandle, ushort infoType, out uint result);

    /// <summary>
    /// numRows is the single count returned for all four out pointers.
    /// </summary>
    [DllImport(Library, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcGetTables(nuint connHandle, string catalogName, string schemaName, string tableName, string tableType,
        string searchPatternEscape, out IntPtr catalogNames, out IntPtr schemaNames, out IntPtr tableNames, out IntPtr tableTypes, out int numRows);

    /// <summary>
    /// Returns eight pointers that share the one count in numRows.
    /// </summary>
    [DllImport(Library, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcGetTableType(nuint connHandle, string catalogName, string schemaName, string tableName, string columnName,
        string searchPatternEscape, out IntPtr fieldNames, out IntPtr dataTypes, out IntPtr columnSizes, out IntPtr bufferLengths,
        out IntPtr decimalDigits, out IntPtr nullables, out IntPtr ordinalPositions, out IntPtr typeNames, out int numRows);

    [DllImport(Library, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcForeignKeys(nuint connHandle, string catalogName, string schemaName, string tableName,
        out IntPtr constraintNames, out IntPtr referencingCatalogNames, out IntPtr referencingSchemaNames, out IntPtr referencingTableNames,
        out IntPtr primaryKeyColumnNames, out IntPtr foreignKeyColumnNames, out int numRows);

    [DllImport(Library, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcGetPrimaryKeyColumns(nuint connHandle, string catalogName, string schemaName, string tableName,
        out IntPtr columnNames, out int numRows);

    [DllImport(Library, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcGetTableStatistics(nuint connHandle, string catalogName, string schemaName, string tableName,
        out long numberOfRows, out long numberOfPages);

    /// <summary>
    /// Returns a string directly, so the marshaller copies the native result and frees it with
    /// CoTaskMemFree. This is the only call here that needs no connection handle.
    /// </summary>
    [DllImport(Library, CharSet = CharSet.Unicode)]
    internal static extern string OdbcGetDriverNameFromDsn(string dsn);

    [DllImport(Library, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcPrepareAndDescribeCols(nuint connHandle, string query, out IntPtr columnNames, out int numCols);

    [DllImport(Library, CharSet = CharSet.Unicode)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcRunQuery(nuint connHandle, string query, out IntPtr columnNames, out IntPtr columnTypes, out int numCols);

    /// <summary>
    /// columnTypes is copied in as 16-bit codes, one per column. rowStatus, columnLengths and
    /// rowValues come back as native pointers, and rowStatus is what OdbcFetchRow later takes.
    /// </summary>
    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcBindColumns(nuint connHandle, int numCols, ulong rowSetSize, short[] columnTypes, ref int rowsFetched,
        out IntPtr rowStatus, out IntPtr columnLengths, out IntPtr rowValues);

    /// <summary>
    /// Needs the rowStatus pointer from OdbcBindColumns, so columns must be bound before rows are
    /// fetched. moreRows is marshalled as one byte.
    /// </summary>
    [DllImport(Library)]
    [return: MarshalAs(UnmanagedType.I1)]
    internal static extern bool OdbcFetchRow(nuint connHandle, IntPtr rowStatus, [MarshalAs(UnmanagedType.I1)] out bool moreRows);
}
