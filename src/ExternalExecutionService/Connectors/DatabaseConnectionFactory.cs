/*
 * Turns a connector kind into a database connection, wrapping the given ODBC options for the
 * generic ODBC connector.
 */
using ExternalExecutionService.Connectors.GenericOdbc;

namespace ExternalExecutionService.Connectors;

internal class DatabaseConnectionFactory
{
    /// <summary>
    /// Every other connector value throws NotSupportedException, so the ODBC options are used only
    /// on the GenericOdbc path.
    /// </summary>
    public static IDatabaseConnection
        GetDatabaseConnection(Connector connector, OdbcConnectionOptions odbcConnection) =>
        connector is Connector.GenericOdbc
            ? new OdbcConnectionWrapper(odbcConnection)
            : throw new NotSupportedException("Driver not supported");
}
