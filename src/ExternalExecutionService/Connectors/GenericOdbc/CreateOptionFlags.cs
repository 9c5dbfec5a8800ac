namespace ExternalExecutionService.Connectors.GenericOdbc;

using System;

/// <summary>
/// A port of the C++ enum OdbcDatabaseConnection::CreateOptionFlags
/// </summary>
[Flags]
public enum CreateOptionFlags : ulong
{
    Unknown = 0,
    Read = 1,
    PreConnect = 1 << 1,
    ReadUncommitted = 1 << 2,
    External = 1 << 3,
    ReadCommitted = 1 << 5,
    /// <summary>
    /// Equals Read | External (1 + 8).
    /// </summary>
    ReadExternal = Read | External
}
