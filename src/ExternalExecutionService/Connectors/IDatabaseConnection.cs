/*
 * Declares what a database connection offers for extraction: preparing, running a query, walking
 * result sets and columns, reading row buffers and closing.
 */
namespace ExternalExecutionService.Connectors;

internal interface IDatabaseConnection
{
    // Prepare data extraction
    void PrepareForExtraction();
    // Close connection
    void CloseConnection();
    // Return connector type
    Connector GetConnector();

    // Execute query
    void ExecuteQuery(ExecuteQueryRequest request);
    void OdbcDone();
    void OdbcCancel();
    /// <summary>
    /// The result comes back through the ref response argument, not a return value.
    /// </summary>
    void OdbcMoreResults(ref OdbcBooleanResponse response);
    void OdbcNumResultCols(ref OdbcNumResultColsResponse response);
    void OdbcGetColumnInfo(OdbcGetColumnInfoRequest request, ref OdbcGetColumnInfoResponse response);

    // Read row
    void ReadBuffer(ReadBufferRequest request, ref ReadBufferResponse response);
    void SetColumnBindings(SetColumnBindingsRequest request);
}
