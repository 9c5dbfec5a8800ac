/// <summary>
/// Holder of the ErrorCode message from data_gateway.proto
/// </summary>
public enum ErrorCode
{
    /// <summary>
    /// Must be Ok first
    /// </summary>
    [Google.Protobuf.Reflection.OriginalName("OK")]
    Ok = 0,
    /// <summary>
    /// Numbers are part of the wire protocol and must not be reordered.
    /// </summary>
    [Google.Protobuf.Reflection.OriginalName("INTERNAL")]
    Internal = 1,
    /// <summary>
    /// EssDmsError is the code that belongs with the native exceptions raised by the connector.
    /// </summary>
    [Google.Protobuf.Reflection.OriginalName("ESS_DMS_ERROR")]
    EssDmsError = 2
}
