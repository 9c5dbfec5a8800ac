/*
 * Drives the per-handle rpcs end to end through the shared fixture's client. Each test opens a
 * handle, runs statements on it and disposes it. Failed calls are checked through the error header
 * that the fixture pulls from the RpcException. The reading tests follow a fixed order on one
 * handle. ExecuteQuery comes first, then SetColumnBindings describes the row layout, then
 * ReadBuffer calls each continue after the previous call's last row until one returns no rows.
 */
using ExternalExecutionService.Connectors.GenericOdbc;
using Grpc.Core;
using Xunit;

namespace Backend.Tests;

/// <summary>The per-handle rpcs, through the service and the native connector, against SQLite3.</summary>
[Collection("service")]
public class ConnectionTests(ServiceFixture fixture)
{
    /// <summary>
    /// ODBC C type codes sent as OdbcReadType: SqlCChar reads a column as characters, and SqlCSlong
    /// reads it as a signed 32-bit integer, which is why id values are decoded with ToInt32.
    /// </summary>
    private const int SqlCChar = 1, SqlCSlong = -16;
    /// <summary>
    /// Every test uses the one client of the shared fixture, and the service collection keeps these
    /// tests from running in parallel with the others in it.
    /// </summary>
    private RemoteDbService.RemoteDbServiceClient Client => fixture.Client;

    /// <summary>
    /// Builds one column's layout entry; every column is named "c" plus its index and marked
    /// nullable, so callers give only the read type and where the indicator and value sit and how
    /// long they are.
    /// </summary>
    private static BufferFormatColumnMetadata Column(int index, int readType, int indicatorOffset, int indicatorLength,
        int valueOffset, int valueLength, bool variable) =>
        new()
        {
            ColumnName = "c" + index, ColumnIndex = index, OdbcReadType = readType, Nullable = true, VariableLength = variable,
            IndicatorOffset = indicatorOffset, IndicatorLength = indicatorLength, ValueOffset = valueOffset, ValueLength = valueLength
        };

    /// <summary>
    /// Sends the layout for the handle's current result set; the format goes both on the request
    /// and inside the metadata, and rowLength is the stride of one row in the fixed format, while
    /// the degassed test passes 0.
    /// </summary>
    private void Bind(long handle, OdbcBufferFormat format, int rowLength, params BufferFormatColumnMetadata[] columns)
    {
        var metadata = new BufferFormatMetadata { RowLength = rowLength, OdbcBufferFormat = (long)format };
        metadata.FormatColumnMetadata.Add(columns);
        Client.SetColumnBindings(new SetColumnBindingsRequest { DbHandle = handle, OdbcBufferFormat = (long)format, BufferFormatMetadata = metadata });
    }

    /// <summary>
    /// Asks for rows of the bound result into a buffer of length bytes from offset; the reply
    /// counts whole rows only.
    /// </summary>
    private ReadBufferResponse Read(long handle, OdbcBufferFormat format, long offset, long length) =>
        Client.ReadBuffer(new ReadBufferRequest { DbHandle = handle, OdbcBufferFormat = (long)format, Offset = offset, Length = length });

    [Fact]
    public void OpenGivesNewHandlesAndDisposeNamesTheConnector()
    {
        // Two opens on the same fixture must give distinct handles.
        long first = fixture.Open(), second = fixture.Open();
        Assert.NotEqual(first, second);
        Assert.Equal(Connector.GenericOdbc, Client.Dispose(new Handle { DbHandle = first }).Connector);
        Client.Dispose(new Handle { DbHandle = second });

        // The handle is gone after the first Dispose, so a second one fails; unlike ExecuteQuery
        // on an unknown handle, which gives InvalidArgument, Dispose reports this as Internal.
        var e = Assert.Throws<RpcException>(() => Client.Dispose(new Handle { DbHandle = first }));
        Assert.Equal(StatusCode.Internal, e.StatusCode);
        Assert.Equal("Dispose: Invalid handle", ServiceFixture.Header(e).ErrorText);
    }

    [Fact]
    public void OpenRefusesOtherConnectorsAndEmptyConnectionStrings()
    {
        var e = Assert.Throws<RpcException>(() => Client.OpenConnection(new OpenConnectionRequest
            { Connector = Connector.UnknownConnector, OdbcConnectionOptions = fixture.Options() }));
        Assert.Equal(StatusCode.Internal, e.StatusCode);
        Assert.Equal("Driver not supported", ServiceFixture.Header(e).ErrorText);

        // A GenericOdbc request with no connection string is refused as well, and only its error
        // code is checked.
        e = Assert.Throws<RpcException>(() => Client.OpenConnection(new OpenConnectionRequest
            { Connector = Connector.GenericOdbc, OdbcConnectionOptions = new OdbcConnectionOptions() }));
        Assert.Equal(StatusCode.Internal, e.StatusCode);
        Assert.Equal(ErrorCode.Internal, ServiceFixture.Header(e).ErrorCode);
    }

    [Fact]
    public void OpenWithAMissingDriverGivesTheDriverManagersError()
    {
        // The connection string names a driver that is not installed, so the error carries the
        // ODBC driver manager's state 01000 and message.
        var e = Assert.Throws<RpcException>(() => Client.OpenConnection(new OpenConnectionRequest
        {
            Connector = Connector.GenericOdbc,
            OdbcConnectionOptions = new OdbcConnectionOptions { ConnectionString = "Driver=NoSuchDriver;Database=x" }
        }));
        var header = ServiceFixture.Header(e);
        Assert.Equal(ErrorCode.EssDmsError, header.ErrorCode);
        Assert.Equal("01000", header.GenericSqlError.SqlErrorState);
        Assert.Contains("[Driver Manager]Can't open lib 'NoSuchDriver'", header.GenericSqlError.ErrorMessage);
    }

    [Fact]
    public void CallsWithAnUnknownHandleAreInvalidArguments()
    {
        // -5 is never a handle OpenConnection gives, and the error text names the rpc that was
        // called.
        var e = Assert.Throws<RpcException>(() => fixture.Execute(-5, "SELECT 1"));
        Assert.Equal(StatusCode.InvalidArgument, e.StatusCode);
        Assert.Equal("ExecuteQuery: Invalid handle", ServiceFixture.Header(e).ErrorText);
    }

    [Fact]
    public void ExecuteThenDescribeTheResult()
    {
        long handle = fixture.Open();
        fixture.Execute(handle, "SELECT id, score, note FROM child");
        Assert.Equal(3, Client.OdbcNumResultCols(new Handle { DbHandle = handle }).NumCols);

        // ColIndex 3 is note, the third selected column, so column indexes here count from 1.
        var info = Client.OdbcGetColumnInfo(new OdbcGetColumnInfoRequest { DbHandle = handle, ColIndex = 3, NameLength = 64 });
        Assert.Equal(("note", 12L, 20L, 0L, true, 20L), (info.Name, info.OdbcType, info.Precision, info.Scale, info.Nullable, info.Length)); // SQL_VARCHAR
        Client.Dispose(new Handle { DbHandle = handle });
    }

    [Fact]
    public void ARejectedStatementGivesTheDriversError()
    {
        long handle = fixture.Open();
        // SQLite's own message and state HY000 are passed through in GenericSqlError.
        var e = Assert.Throws<RpcException>(() => fixture.Execute(handle, "SELECT * FROM no_such_table"));
        Assert.Equal(StatusCode.Internal, e.StatusCode);
        var header = ServiceFixture.Header(e);
        Assert.Equal(ErrorCode.EssDmsError, header.ErrorCode);
        Assert.Contains("no such table", header.GenericSqlError.ErrorMessage);
        Assert.Equal("HY000", header.GenericSqlError.SqlErrorState);
        Client.Dispose(new Handle { DbHandle = handle });
    }

    [Fact]
    public void ReadFixedSizedFieldsRowByRowLayout()
    {
        long handle = fixture.Open();
        fixture.Execute(handle, "SELECT id, note FROM child ORDER BY id");
        // id: indicator 8 bytes at 0, value 4 at 8; note: indicator 4 at 12, value 8 at 16.
        Bind(handle, OdbcBufferFormat.FixedSizedFields, 24,
            Column(0, SqlCSlong, 0, 8, 8, 4, false), Column(1, SqlCChar, 12, 4, 16, 8, true));

        // Offset 4 with length 62 leaves 58 bytes, room for two 24-byte rows but not a third, so
        // two rows and 48 bytes come back, the first row starting at index 0 of the returned
        // buffer.
        var first = Read(handle, OdbcBufferFormat.FixedSizedFields, 4, 4 + 2 * 24 + 10);
        Assert.Equal(2, first.RowsRead);
        Assert.Equal(48, first.BytesRead);
        var rows = first.ReadBuffer.ToByteArray();
        // The id indicator holds 4, the size of the integer value written at byte 8.
        Assert.Equal(4, BitConverter.ToInt64(rows, 0));
        Assert.Equal(10, BitConverter.ToInt32(rows, 8));
        // The note indicator holds the text length, 5 for "first", and the text starts at byte 16.
        Assert.Equal(5, BitConverter.ToInt32(rows, 12));
        Assert.Equal("first", System.Text.Encoding.ASCII.GetString(rows, 16, 5));
        // Row two starts at byte 24: id 11, and an indicator of -1 marks its note as NULL.
        Assert.Equal(11, BitConverter.ToInt32(rows, 24 + 8));
        Assert.Equal(-1, BitConverter.ToInt32(rows, 24 + 12));

        // The next call picks up the third and last row, id 12, and the call after it finds none
        // left.
        var rest = Read(handle, OdbcBufferFormat.FixedSizedFields, 0, 1000);
        Assert.Equal(1, rest.RowsRead);
        Assert.Equal(12, BitConverter.ToInt32(rest.ReadBuffer.ToByteArray(), 8));
        Assert.Equal(0, Read(handle, OdbcBufferFormat.FixedSizedFields, 0, 1000).RowsRead);
        Client.Dispose(new Handle { DbHandle = handle });
    }

    [Fact]
    public void ReadDegassedVariableLengthFieldsBackToBack()
    {
        long handle = fixture.Open();
        fixture.Execute(handle, "SELECT id, note FROM child ORDER BY id");
        // id: 1-byte indicator, 4-byte value; note: 2-byte indicator, then only its own bytes.
        Bind(handle, OdbcBufferFormat.DegassedVariableLengthFields, 0,
            Column(0, SqlCSlong, 0, 1, 0, 4, false), Column(1, SqlCChar, 0, 2, 0, 20, true));

        // Row one takes 1+4+2+5 = 12 bytes and row two, whose note is NULL, 1+4+2 = 7; a third row
        // would push the 19 bytes past the 24 asked for, so the read stops after two.
        var first = Read(handle, OdbcBufferFormat.DegassedVariableLengthFields, 0, 24);
        // Integers are little-endian, and the NULL note is the 2-byte indicator 0xFFFF with no
        // value bytes after it.
        byte[] expected = [4, 10, 0, 0, 0, 5, 0, .. "first"u8, 4, 11, 0, 0, 0, 0xFF, 0xFF];
        Assert.Equal(expected, first.ReadBuffer.ToByteArray());
        // Row indexes count from 0 across the whole result, so the next read reports row 2.
        Assert.Equal((2L, 0L, 1L), (first.RowsRead, first.FirstRowIndex, first.LastRowIndex));

        var rest = Read(handle, OdbcBufferFormat.DegassedVariableLengthFields, 0, 100);
        Assert.Equal((1L, 2L, 2L, 12L), (rest.RowsRead, rest.FirstRowIndex, rest.LastRowIndex, rest.BytesRead));
        Client.Dispose(new Handle { DbHandle = handle });
    }

    [Fact]
    public void ReadBufferRangeChecksAreInvalidArguments()
    {
        long handle = fixture.Open();
        // Each pair breaks one bound: a negative length, a length past int.MaxValue, a negative
        // offset, and an offset beyond the length; no statement has been run on the handle, and
        // each is still refused as InvalidArgument.
        foreach (var (offset, length) in new[] { (0L, -1L), (0L, (long)int.MaxValue + 1), (-1L, 10L), (11L, 10L) })
        {
            var e = Assert.Throws<RpcException>(() => Read(handle, OdbcBufferFormat.FixedSizedFields, offset, length));
            Assert.Equal(StatusCode.InvalidArgument, e.StatusCode);
        }
        Client.Dispose(new Handle { DbHandle = handle });
    }

    [Fact]
    public void MoreResultsDoneAndCancel()
    {
        long handle = fixture.Open();
        var h = new Handle { DbHandle = handle };
        fixture.Execute(handle, "SELECT id FROM parent");
        // The single SELECT yields one result set, so there is none after it.
        Assert.False(Client.OdbcMoreResults(h).IsTrue);
        Client.OdbcDone(h);
        // After OdbcDone the same handle takes a new statement, here one with a constant third
        // column.
        fixture.Execute(handle, "SELECT id, name, 3 FROM parent");
        Assert.Equal(3, Client.OdbcNumResultCols(h).NumCols);
        // Cancel is called while the result is still open, before Dispose.
        Client.OdbcCancel(h);
        Client.Dispose(h);
    }
}
