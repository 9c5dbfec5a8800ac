/*
 * Maps lowercase ODBC driver names to the engine type they are handled as, paired with a flag that
 * is true exactly for the keys ending in "(x64)". Several different driver names resolve to the
 * same engine type, so the key records which driver was seen while the value says how to treat it.
 */
using System.Collections.Generic;
using static RemoteDbService;

public class DriverNameToDriverAndType
{
    /// <summary>
    /// Lookups use the default ordinal, case-sensitive comparer, so a caller must lowercase the
    /// name and match spacing exactly: one key has a space before "(x64)" and the rest do not. A
    /// duplicate key in this initializer would throw when the type is first used. Readonly fixes
    /// only the reference, so any code can still add or remove entries.
    /// </summary>
    public static readonly Dictionary<string, KeyValuePair<OdbcType, bool>> map =
        new Dictionary<string, KeyValuePair<OdbcType, bool>>
        {
                { "postgresql ansi", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_POSTGRESQL, false) },
                { "postgresql ansi(x64)", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_POSTGRESQL, true) },
                { "postgresql unicode", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_POSTGRESQL, false) },
                { "postgresql unicode(x64)", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_POSTGRESQL, true) },
                { "amazon redshift (x64)", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_POSTGRESQL, true) },
                { "microsoft sql server", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_SQL_SERVER, false) },
                { "sql server", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_SQL_SERVER, false) },
                { "sql server native client 10.0", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_SQL_SERVER, false) },
                { "sql server native client 11.0", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_SQL_SERVER, false) },
                { "sql server native client 12", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_SQL_SERVER, false) },
                { "snowflake", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_SNOWFLAKE, false) },
                { "my sql odbc 5.3 ansi driver", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_MYSQL, false) },
                { "my sql odbc 5.3 unicode driver", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_MYSQL, false) },
                { "my sql odbc 5.3 ansi driver(x64)", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_MYSQL, true) },
                { "mysql odbc 8.0 unicode driver(x64)", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_MYSQL, true) },
                { "mariadb ansi", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_MYSQL, false) },
                { "mariadb ansi(x64)", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_MYSQL, true) },
                { "mariadb unicode", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_MYSQL, false) },
                { "mariadb connector/odbc", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_MYSQL, false) },
                { "mariadb connector/odbc(x64)", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_MYSQL, true) },
                { "mariadb unicode(x64)", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_MYSQL, true) },
                { "sqlite3", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_SQLITE, false) },
                { "oracle in instantclient_18_3", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_ORACLE, false) },
                { "oracle in instantclient_18_3(x64)", new KeyValuePair<OdbcType, bool>(OdbcType.ODBC_ORACLE, true) },
        };
}
