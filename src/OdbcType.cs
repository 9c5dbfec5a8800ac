/// <summary>
/// The database kind behind an ODBC driver name, as DriverNameToDriverAndType maps it.
/// </summary>
public enum OdbcType
{
    ODBC_SQL_SERVER,
    ODBC_POSTGRESQL,
    ODBC_MYSQL,
    ODBC_ORACLE,
    ODBC_SNOWFLAKE,
    ODBC_SQLITE
}
