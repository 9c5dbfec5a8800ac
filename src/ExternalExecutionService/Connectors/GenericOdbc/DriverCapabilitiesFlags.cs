namespace ExternalExecutionService.Connectors.GenericOdbc;

using System;

/// <summary>
/// A port of the C++ enum OdbcDatabaseConnection::DriverCapabilitiesFlags
/// </summary>
[Flags]
public enum DriverCapabilitiesFlags : ulong
{
    SupportsNone = 0,
    SupportsBindOffset = 1,
    SupportsMetadataIdAttributes = 1 << 1,
    SupportsRowCount = 1 << 2,
    SupportsSetDescRec = 1 << 3,
    SupportsDotInCatalogName = 1 << 4,
    /// <summary>
    /// All 64 bits set, so it contains every other flag.
    /// </summary>
    SupportsAll = ulong.MaxValue
}
