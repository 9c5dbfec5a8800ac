/*
 * Drives the gRPC client held by the shared fixture against a SQLite database whose parent table
 * is referenced by a child table holding three rows. Two small helpers build metadata and query
 * requests from the fixture's connection options. Each test checks both the shape of the returned
 * lists and how bad input comes back as an RpcException. One test edits the native process
 * environment through libc's setenv so that the driver manager finds a generated odbc.ini.
 */
using System.Runtime.InteropServices;
using Grpc.Core;
using Xunit;

namespace Backend.Tests;

/// <summary>The one-connection-per-call rpcs, through the service and the native connector, against SQLite3.</summary>
[Collection("service")]
public class CatalogTests(ServiceFixture fixture)
{
    /// <summary>
    /// ODBC GetInfo info types, sent in turn to the string, 16-bit and 32-bit GetInfo rpcs in the
    /// first test.
    /// </summary>
    private const long SqlDbmsName = 17, SqlMaxColumnNameLen = 30, SqlGetdataExtensions = 81;
    private RemoteDbService.RemoteDbServiceClient Client => fixture.Client;

    /// <summary>
    /// Every metadata request targets the generic ODBC connector with options taken from the
    /// fixture, so each call opens its own connection.
    /// </summary>
    private MetadataRequest Metadata(string table) =>
        new() { Connector = Connector.GenericOdbc, OdbcConnectionOptions = fixture.Options(), TableNameArgument = table };

    /// <summary>
    /// The type codes give the expected .NET type of each result column, in column order;
    /// RunQuerySimple refuses a list whose length does not match the columns.
    /// </summary>
    private QueryRequest Query(string query, params int[] typeCodes)
    {
        var request = new QueryRequest { Connector = Connector.GenericOdbc, OdbcConnectionOptions = fixture.Options(), Query = query };
        request.TypeCode.Add(typeCodes);
        return request;
    }

    [Fact]
    public void GetInfoGivesStringAndNumbers()
    {
        var info = new InfoRequest { Connector = Connector.GenericOdbc, OdbcConnectionOptions = fixture.Options(), OdbcInfoType = SqlDbmsName };
        Assert.Equal("SQLite", Client.GetInfoString(info).StringInfoVal);
        info.OdbcInfoType = SqlMaxColumnNameLen;
        Assert.Equal(255u, Client.GetInfoU16(info).IntInfoValue);
        info.OdbcInfoType = SqlGetdataExtensions;
        Assert.NotEqual(0u, Client.GetInfoU32(info).IntInfoValue);
    }

    [Fact]
    public void GetTablesListsTheMatchingTables()
    {
        // The pattern "%" matches every table; the names are sorted before comparing because the
        // test does not rely on the driver's order.
        var tables = Client.GetTables(Metadata("%"));
        Assert.Equal(["child", "parent"], tables.TableNames.Order());
        Assert.All(tables.TableTypes, type => Assert.Equal("TABLE", type));
        Assert.Equal(2, tables.CatalogNames.Count);
        Assert.Equal(2, tables.SchemaNames.Count);
    }

    [Fact]
    public void GetTableTypeDescribesTheColumns()
    {
        // The data types 4, 4, 8 and 12 reported here are the same codes the query tests map. Only
        // the fourth column, note, is checked for size, type name and nullability.
        var columns = Client.GetTableType(Metadata("child"));
        Assert.Equal(["id", "parent_id", "score", "note"], columns.FieldNames);
        Assert.Equal([4, 4, 8, 12], columns.DataTypes);
        Assert.Equal([1, 2, 3, 4], columns.OrdinalPositions);
        Assert.Equal(20, columns.ColumnSizes[3]);
        Assert.Equal("VARCHAR(20)", columns.TypeNames[3]);
        Assert.Equal(4, columns.BufferLengths.Count);
        Assert.Equal(4, columns.DecimalDigits.Count);
        Assert.Equal(1, columns.Nullables[3]);
    }

    [Fact]
    public void KeysStatisticsAndTableTypes()
    {
        // Asking about parent lists the referencing side, here child.parent_id pointing at
        // parent.id, under a single constraint.
        var keys = Client.GetForeignKeys(Metadata("parent"));
        Assert.Equal(["child"], keys.ReferencingTableNames);
        Assert.Equal(["parent_id"], keys.ForeignKeyColumnNames);
        Assert.Equal(["id"], keys.PrimaryKeyColumnNames);
        Assert.Single(keys.ConstraintNames);

        Assert.Equal(["id"], Client.GetPrimaryKeyColumns(Metadata("parent")).PrimaryKeyColumns);
        // Three rows, the same three that RunQuerySimpleGivesTypedFields reads back.
        Assert.Equal(3, Client.GetTableStatistics(Metadata("child")).NumberOfRows);
        // An empty table name is enough to list the supported table types.
        Assert.Contains("TABLE", Client.GetSupportedTableTypes(Metadata("")).TableTypes);
    }

    [DllImport("libc", CharSet = CharSet.Ansi)]
    private static extern int setenv(string name, string value, int overwrite);

    [Fact]
    public void GetDriverNameFromDsnReadsTheOdbcIni()
    {
        // The DSN testdsn points at the fixture's own data.db file, so the driver name can be
        // checked against the known SQLite3 driver.
        string ini = Path.Combine(fixture.Dir, "odbc.ini");
        File.WriteAllText(ini, $"[testdsn]\nDriver=SQLite3\nDatabase={Path.Combine(fixture.Dir, "data.db")}\n");
        setenv("ODBCINI", ini, 1); // the driver manager reads the process environment, not .NET's copy of it
        Assert.Equal("SQLite3", Client.GetDriverNameFromDsn(new DriverNameFromDsnRequest { Dsn = "testdsn" }).StringInfoVal);
        // An unknown DSN yields an empty driver name rather than an error.
        Assert.Equal("", Client.GetDriverNameFromDsn(new DriverNameFromDsnRequest { Dsn = "nodsn" }).StringInfoVal);
    }

    [Fact]
    public void RunQuerySimpleGivesTypedFields()
    {
        var request = Query("SELECT id, parent_id, score, note FROM child ORDER BY id",
            (int)TypeCode.Int32, (int)TypeCode.Int64, (int)TypeCode.Double, (int)TypeCode.String);
        // The codes 4, 8 and 12 cover every data type that GetTableType reports for child's
        // columns, so each selected column has a mapping. All three map to the same single SQL DB
        // type.
        foreach (int sqlType in new[] { 4, 8, 12 })
            request.OdbcTypeMappings[sqlType] = new ListOfSqlDbType { SqlDbType = { 8 } };
        var rows = Client.RunQuerySimple(request).QueryResults;

        Assert.Equal(3, rows.Count);
        Assert.Equal(10, rows[0].OdbcField[0].ValInt);
        Assert.Equal(1L, rows[0].OdbcField[1].ValLong);
        Assert.Equal(1.5, rows[0].OdbcField[2].ValDouble);
        Assert.Equal("first", rows[0].OdbcField[3].ValString);
        // The second row's score is NULL, which comes back as the ValDbnull case rather than as a
        // default double.
        Assert.Equal(OdbcField.FieldUnionOneofCase.ValDbnull, rows[1].OdbcField[2].FieldUnionCase);
        Assert.Equal("third", rows[2].OdbcField[3].ValString);

        // Dropping the last type code leaves three codes for four columns, which the service
        // refuses with InvalidArgument.
        request.TypeCode.RemoveAt(3);
        var e = Assert.Throws<RpcException>(() => Client.RunQuerySimple(request));
        Assert.Equal(StatusCode.InvalidArgument, e.StatusCode);
    }

    [Fact]
    public void RunQuerySimpleRefusesAnUnmappedType()
    {
        var request = Query("SELECT id, note FROM child", (int)TypeCode.Int32, (int)TypeCode.String);
        // Only type 4 is mapped, so the note column's type 12 has none. The error header then
        // carries that unmapped type as SqlErrorCode.
        request.OdbcTypeMappings[4] = new ListOfSqlDbType { SqlDbType = { 8 } };
        var e = Assert.Throws<RpcException>(() => Client.RunQuerySimple(request));
        var error = ServiceFixture.Header(e).GenericSqlError;
        Assert.Equal("105084", error.SqlErrorState);
        Assert.Equal(12, error.SqlErrorCode);
    }

    [Fact]
    public void GetResultColumnNames()
    {
        Assert.Equal(["id", "note"], Client.GetResultColumnNames(Query("SELECT id, note FROM child")).ColumnNames);
        // A query on a missing table is not an error here; the reply holds the single name "null".
        Assert.Equal(["null"], Client.GetResultColumnNames(Query("SELECT * FROM no_such_table")).ColumnNames);
        // An empty query text, unlike the missing table, is refused.
        var e = Assert.Throws<RpcException>(() => Client.GetResultColumnNames(Query("")));
        Assert.Equal(StatusCode.InvalidArgument, e.StatusCode);
    }

    [Fact]
    public void EveryCatalogCallRefusesAnEmptyConnectionString()
    {
        // The options are left empty and no connector is set, so every call below must fail on the
        // connection string.
        var options = new OdbcConnectionOptions();
        var metadata = new MetadataRequest { OdbcConnectionOptions = options, TableNameArgument = "child" };
        var query = new QueryRequest { OdbcConnectionOptions = options, Query = "SELECT 1" };
        var info = new InfoRequest { OdbcConnectionOptions = options, OdbcInfoType = SqlDbmsName };
        var calls = new Action[]
        {
            () => Client.GetInfoString(info), () => Client.GetInfoU16(info), () => Client.GetInfoU32(info),
            () => Client.GetTables(metadata), () => Client.GetTableType(metadata), () => Client.GetForeignKeys(metadata),
            () => Client.GetPrimaryKeyColumns(metadata), () => Client.GetTableStatistics(metadata),
            () => Client.GetSupportedTableTypes(metadata), () => Client.RunQuerySimple(query), () => Client.GetResultColumnNames(query),
        };
        // Each of the eleven rpcs must give the same status, with the same error text read from
        // the response header.
        foreach (var call in calls)
        {
            var e = Assert.Throws<RpcException>(call);
            Assert.Equal(StatusCode.InvalidArgument, e.StatusCode);
            Assert.Equal("Null or empty connectionString", ServiceFixture.Header(e).ErrorText);
        }
    }
}
