namespace ExternalExecutionService.Connectors.GenericOdbc;

/// <summary>
/// A port of the C++ enum OdbcDatabaseConnection::OdbcBufferFormat
/// </summary>
public enum OdbcBufferFormat : ulong
{
    Unknown = 0,
    FixedSizedFields = 1,
    /// <summary>
    /// Numbered by hand to match the native enum; changing a value breaks interop.
    /// </summary>
    DegassedVariableLengthFields = 2
}
