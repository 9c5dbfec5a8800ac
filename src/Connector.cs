/// <summary>
/// Holder of the Connector enum message from data_gateway.proto
/// </summary>
public enum Connector
{
    /// <summary>
    ///  UNKNOWN_CONNECTOR must be 0
    /// </summary>
    [Google.Protobuf.Reflection.OriginalName("UNKNOWN_CONNECTOR")]
    UnknownConnector = 0,
    /// <summary>
    /// Values must match the proto enum numbers because they are sent over the wire.
    /// </summary>
    [Google.Protobuf.Reflection.OriginalName("GENERIC_ODBC")]
    GenericOdbc = 1
}
