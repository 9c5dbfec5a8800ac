using System;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Grpc.Core;

public static class RemoteDbService
{
    private static readonly string __ServiceName = "RemoteDbService";

    [GeneratedCode("grpc_csharp_plugin", null)]
    private static void __Helper_SerializeMessage(IMessage message, SerializationContext context)
    {
        if (message is IBufferMessage)
        {
            context.SetPayloadLength(message.CalculateSize());
            message.WriteTo(context.GetBufferWriter());
            context.Complete();
            return;
        }
        context.Complete(message.ToByteArray());
    }

    [GeneratedCode("grpc_csharp_plugin", null)]
    private static T __Helper_DeserializeMessage<T>(DeserializationContext context, MessageParser<T> parser) where T : IMessage<T>
    {
        if (__Helper_MessageCache<T>.IsBufferMessage)
            return parser.ParseFrom(context.PayloadAsReadOnlySequence());
        return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    [GeneratedCode("grpc_csharp_plugin", null)]
    private static class __Helper_MessageCache<T>
    {
        public static readonly bool IsBufferMessage = typeof(IBufferMessage).GetTypeInfo().IsAssignableFrom(typeof(T));
    }

    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<Handle> __Marshaller_Handle = Marshallers.Create<Handle>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, Handle.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<StatusHeader> __Marshaller_StatusHeader = Marshallers.Create<StatusHeader>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, StatusHeader.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<Empty> __Marshaller_Empty = Marshallers.Create<Empty>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, Empty.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<OpenConnectionRequest> __Marshaller_OpenConnectionRequest = Marshallers.Create<OpenConnectionRequest>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, OpenConnectionRequest.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<HandleResponse> __Marshaller_HandleResponse = Marshallers.Create<HandleResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, HandleResponse.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<ExecuteQueryRequest> __Marshaller_ExecuteQueryRequest = Marshallers.Create<ExecuteQueryRequest>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, ExecuteQueryRequest.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<SetColumnBindingsRequest> __Marshaller_SetColumnBindingsRequest = Marshallers.Create<SetColumnBindingsRequest>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, SetColumnBindingsRequest.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<ReadBufferRequest> __Marshaller_ReadBufferRequest = Marshallers.Create<ReadBufferRequest>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, ReadBufferRequest.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<ReadBufferResponse> __Marshaller_ReadBufferResponse = Marshallers.Create<ReadBufferResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, ReadBufferResponse.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<OdbcBooleanResponse> __Marshaller_OdbcBooleanResponse = Marshallers.Create<OdbcBooleanResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, OdbcBooleanResponse.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<OdbcNumResultColsResponse> __Marshaller_OdbcNumResultColsResponse = Marshallers.Create<OdbcNumResultColsResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, OdbcNumResultColsResponse.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<OdbcGetColumnInfoRequest> __Marshaller_OdbcGetColumnInfoRequest = Marshallers.Create<OdbcGetColumnInfoRequest>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, OdbcGetColumnInfoRequest.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<OdbcGetColumnInfoResponse> __Marshaller_OdbcGetColumnInfoResponse = Marshallers.Create<OdbcGetColumnInfoResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, OdbcGetColumnInfoResponse.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<InfoRequest> __Marshaller_InfoRequest = Marshallers.Create<InfoRequest>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, InfoRequest.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<OdbcStringResponse> __Marshaller_OdbcStringResponse = Marshallers.Create<OdbcStringResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, OdbcStringResponse.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<MetadataRequest> __Marshaller_MetadataRequest = Marshallers.Create<MetadataRequest>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, MetadataRequest.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<GetTablesResponse> __Marshaller_GetTablesResponse = Marshallers.Create<GetTablesResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, GetTablesResponse.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<GetTablesTypeResponse> __Marshaller_GetTablesTypeResponse = Marshallers.Create<GetTablesTypeResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, GetTablesTypeResponse.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<GetForeignKeysResponse> __Marshaller_GetForeignKeysResponse = Marshallers.Create<GetForeignKeysResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, GetForeignKeysResponse.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<GetPrimaryKeyColumnsResponse> __Marshaller_GetPrimaryKeyColumnsResponse = Marshallers.Create<GetPrimaryKeyColumnsResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, GetPrimaryKeyColumnsResponse.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<GetTableStatisticsResponse> __Marshaller_GetTableStatisticsResponse = Marshallers.Create<GetTableStatisticsResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, GetTableStatisticsResponse.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<SupportedTableTypesResponse> __Marshaller_SupportedTableTypesResponse = Marshallers.Create<SupportedTableTypesResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, SupportedTableTypesResponse.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<DriverNameFromDsnRequest> __Marshaller_DriverNameFromDsnRequest = Marshallers.Create<DriverNameFromDsnRequest>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, DriverNameFromDsnRequest.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<QueryRequest> __Marshaller_QueryRequest = Marshallers.Create<QueryRequest>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, QueryRequest.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<RunQueryResponse> __Marshaller_RunQueryResponse = Marshallers.Create<RunQueryResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, RunQueryResponse.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<GetResultColumnNamesResponse> __Marshaller_GetResultColumnNamesResponse = Marshallers.Create<GetResultColumnNamesResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, GetResultColumnNamesResponse.Parser));
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Marshaller<OdbcIntResponse> __Marshaller_OdbcIntResponse = Marshallers.Create<OdbcIntResponse>(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, OdbcIntResponse.Parser));

    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<Handle, StatusHeader> __Method_Dispose = new Method<Handle, StatusHeader>(MethodType.Unary, __ServiceName, "Dispose", __Marshaller_Handle, __Marshaller_StatusHeader);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<Empty, Empty> __Method_Ping = new Method<Empty, Empty>(MethodType.Unary, __ServiceName, "Ping", __Marshaller_Empty, __Marshaller_Empty);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<OpenConnectionRequest, HandleResponse> __Method_OpenConnection = new Method<OpenConnectionRequest, HandleResponse>(MethodType.Unary, __ServiceName, "OpenConnection", __Marshaller_OpenConnectionRequest, __Marshaller_HandleResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<ExecuteQueryRequest, Empty> __Method_ExecuteQuery = new Method<ExecuteQueryRequest, Empty>(MethodType.Unary, __ServiceName, "ExecuteQuery", __Marshaller_ExecuteQueryRequest, __Marshaller_Empty);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<SetColumnBindingsRequest, Empty> __Method_SetColumnBindings = new Method<SetColumnBindingsRequest, Empty>(MethodType.Unary, __ServiceName, "SetColumnBindings", __Marshaller_SetColumnBindingsRequest, __Marshaller_Empty);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<ReadBufferRequest, ReadBufferResponse> __Method_ReadBuffer = new Method<ReadBufferRequest, ReadBufferResponse>(MethodType.Unary, __ServiceName, "ReadBuffer", __Marshaller_ReadBufferRequest, __Marshaller_ReadBufferResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<Handle, Empty> __Method_OdbcDone = new Method<Handle, Empty>(MethodType.Unary, __ServiceName, "OdbcDone", __Marshaller_Handle, __Marshaller_Empty);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<Handle, Empty> __Method_OdbcCancel = new Method<Handle, Empty>(MethodType.Unary, __ServiceName, "OdbcCancel", __Marshaller_Handle, __Marshaller_Empty);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<Handle, OdbcBooleanResponse> __Method_OdbcMoreResults = new Method<Handle, OdbcBooleanResponse>(MethodType.Unary, __ServiceName, "OdbcMoreResults", __Marshaller_Handle, __Marshaller_OdbcBooleanResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<Handle, OdbcNumResultColsResponse> __Method_OdbcNumResultCols = new Method<Handle, OdbcNumResultColsResponse>(MethodType.Unary, __ServiceName, "OdbcNumResultCols", __Marshaller_Handle, __Marshaller_OdbcNumResultColsResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<OdbcGetColumnInfoRequest, OdbcGetColumnInfoResponse> __Method_OdbcGetColumnInfo = new Method<OdbcGetColumnInfoRequest, OdbcGetColumnInfoResponse>(MethodType.Unary, __ServiceName, "OdbcGetColumnInfo", __Marshaller_OdbcGetColumnInfoRequest, __Marshaller_OdbcGetColumnInfoResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<InfoRequest, OdbcStringResponse> __Method_GetInfoString = new Method<InfoRequest, OdbcStringResponse>(MethodType.Unary, __ServiceName, "GetInfoString", __Marshaller_InfoRequest, __Marshaller_OdbcStringResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<MetadataRequest, GetTablesResponse> __Method_GetTables = new Method<MetadataRequest, GetTablesResponse>(MethodType.Unary, __ServiceName, "GetTables", __Marshaller_MetadataRequest, __Marshaller_GetTablesResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<MetadataRequest, GetTablesTypeResponse> __Method_GetTableType = new Method<MetadataRequest, GetTablesTypeResponse>(MethodType.Unary, __ServiceName, "GetTableType", __Marshaller_MetadataRequest, __Marshaller_GetTablesTypeResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<MetadataRequest, GetForeignKeysResponse> __Method_GetForeignKeys = new Method<MetadataRequest, GetForeignKeysResponse>(MethodType.Unary, __ServiceName, "GetForeignKeys", __Marshaller_MetadataRequest, __Marshaller_GetForeignKeysResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<MetadataRequest, GetPrimaryKeyColumnsResponse> __Method_GetPrimaryKeyColumns = new Method<MetadataRequest, GetPrimaryKeyColumnsResponse>(MethodType.Unary, __ServiceName, "GetPrimaryKeyColumns", __Marshaller_MetadataRequest, __Marshaller_GetPrimaryKeyColumnsResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<MetadataRequest, GetTableStatisticsResponse> __Method_GetTableStatistics = new Method<MetadataRequest, GetTableStatisticsResponse>(MethodType.Unary, __ServiceName, "GetTableStatistics", __Marshaller_MetadataRequest, __Marshaller_GetTableStatisticsResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<MetadataRequest, SupportedTableTypesResponse> __Method_GetSupportedTableTypes = new Method<MetadataRequest, SupportedTableTypesResponse>(MethodType.Unary, __ServiceName, "GetSupportedTableTypes", __Marshaller_MetadataRequest, __Marshaller_SupportedTableTypesResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<DriverNameFromDsnRequest, OdbcStringResponse> __Method_GetDriverNameFromDsn = new Method<DriverNameFromDsnRequest, OdbcStringResponse>(MethodType.Unary, __ServiceName, "GetDriverNameFromDsn", __Marshaller_DriverNameFromDsnRequest, __Marshaller_OdbcStringResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<QueryRequest, RunQueryResponse> __Method_RunQuerySimple = new Method<QueryRequest, RunQueryResponse>(MethodType.Unary, __ServiceName, "RunQuerySimple", __Marshaller_QueryRequest, __Marshaller_RunQueryResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<QueryRequest, GetResultColumnNamesResponse> __Method_GetResultColumnNames = new Method<QueryRequest, GetResultColumnNamesResponse>(MethodType.Unary, __ServiceName, "GetResultColumnNames", __Marshaller_QueryRequest, __Marshaller_GetResultColumnNamesResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<InfoRequest, OdbcIntResponse> __Method_GetInfoU16 = new Method<InfoRequest, OdbcIntResponse>(MethodType.Unary, __ServiceName, "GetInfoU16", __Marshaller_InfoRequest, __Marshaller_OdbcIntResponse);
    [GeneratedCode("grpc_csharp_plugin", null)]
    private static readonly Method<InfoRequest, OdbcIntResponse> __Method_GetInfoU32 = new Method<InfoRequest, OdbcIntResponse>(MethodType.Unary, __ServiceName, "GetInfoU32", __Marshaller_InfoRequest, __Marshaller_OdbcIntResponse);

    public static Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
        get { return GrpcServiceReflection.Descriptor.Services[0]; }
    }

    [BindServiceMethod(typeof(RemoteDbService), "BindService")]
    public abstract class RemoteDbServiceBase
    {
        private static Grpc.Core.Status Unimplemented => new Grpc.Core.Status(StatusCode.Unimplemented, "");

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<StatusHeader> Dispose(Handle request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<Empty> Ping(Empty request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<HandleResponse> OpenConnection(OpenConnectionRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<Empty> ExecuteQuery(ExecuteQueryRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<Empty> SetColumnBindings(SetColumnBindingsRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<ReadBufferResponse> ReadBuffer(ReadBufferRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<Empty> OdbcDone(Handle request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<Empty> OdbcCancel(Handle request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<OdbcBooleanResponse> OdbcMoreResults(Handle request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<OdbcNumResultColsResponse> OdbcNumResultCols(Handle request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<OdbcGetColumnInfoResponse> OdbcGetColumnInfo(OdbcGetColumnInfoRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<OdbcStringResponse> GetInfoString(InfoRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<GetTablesResponse> GetTables(MetadataRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<GetTablesTypeResponse> GetTableType(MetadataRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<GetForeignKeysResponse> GetForeignKeys(MetadataRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<GetPrimaryKeyColumnsResponse> GetPrimaryKeyColumns(MetadataRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<GetTableStatisticsResponse> GetTableStatistics(MetadataRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<SupportedTableTypesResponse> GetSupportedTableTypes(MetadataRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<OdbcStringResponse> GetDriverNameFromDsn(DriverNameFromDsnRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<RunQueryResponse> RunQuerySimple(QueryRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<GetResultColumnNamesResponse> GetResultColumnNames(QueryRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<OdbcIntResponse> GetInfoU16(InfoRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Task<OdbcIntResponse> GetInfoU32(InfoRequest request, ServerCallContext context)
        {
            throw new RpcException(Unimplemented);
        }

        protected RemoteDbServiceBase()
        {
        }
    }

    public class RemoteDbServiceClient : ClientBase<RemoteDbServiceClient>
    {
        [GeneratedCode("grpc_csharp_plugin", null)]
        public RemoteDbServiceClient(ChannelBase channel) : base(channel)
        {
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public RemoteDbServiceClient(CallInvoker callInvoker) : base(callInvoker)
        {
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        protected RemoteDbServiceClient() : base()
        {
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        protected RemoteDbServiceClient(ClientBaseConfiguration configuration) : base(configuration)
        {
        }

        private static CallOptions MakeOptions(Grpc.Core.Metadata headers, DateTime? deadline, CancellationToken cancellationToken)
        {
            return new CallOptions(headers, deadline, cancellationToken);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual StatusHeader Dispose(Handle request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return Dispose(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual StatusHeader Dispose(Handle request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_Dispose, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<StatusHeader> DisposeAsync(Handle request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return DisposeAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<StatusHeader> DisposeAsync(Handle request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_Dispose, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Empty Ping(Empty request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return Ping(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Empty Ping(Empty request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_Ping, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<Empty> PingAsync(Empty request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return PingAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<Empty> PingAsync(Empty request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_Ping, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual HandleResponse OpenConnection(OpenConnectionRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return OpenConnection(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual HandleResponse OpenConnection(OpenConnectionRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_OpenConnection, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<HandleResponse> OpenConnectionAsync(OpenConnectionRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return OpenConnectionAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<HandleResponse> OpenConnectionAsync(OpenConnectionRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_OpenConnection, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Empty ExecuteQuery(ExecuteQueryRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return ExecuteQuery(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Empty ExecuteQuery(ExecuteQueryRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_ExecuteQuery, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<Empty> ExecuteQueryAsync(ExecuteQueryRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return ExecuteQueryAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<Empty> ExecuteQueryAsync(ExecuteQueryRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_ExecuteQuery, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Empty SetColumnBindings(SetColumnBindingsRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return SetColumnBindings(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Empty SetColumnBindings(SetColumnBindingsRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_SetColumnBindings, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<Empty> SetColumnBindingsAsync(SetColumnBindingsRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return SetColumnBindingsAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<Empty> SetColumnBindingsAsync(SetColumnBindingsRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_SetColumnBindings, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual ReadBufferResponse ReadBuffer(ReadBufferRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return ReadBuffer(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual ReadBufferResponse ReadBuffer(ReadBufferRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_ReadBuffer, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<ReadBufferResponse> ReadBufferAsync(ReadBufferRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return ReadBufferAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<ReadBufferResponse> ReadBufferAsync(ReadBufferRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_ReadBuffer, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Empty OdbcDone(Handle request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return OdbcDone(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Empty OdbcDone(Handle request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_OdbcDone, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<Empty> OdbcDoneAsync(Handle request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return OdbcDoneAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<Empty> OdbcDoneAsync(Handle request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_OdbcDone, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Empty OdbcCancel(Handle request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return OdbcCancel(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual Empty OdbcCancel(Handle request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_OdbcCancel, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<Empty> OdbcCancelAsync(Handle request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return OdbcCancelAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<Empty> OdbcCancelAsync(Handle request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_OdbcCancel, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual OdbcBooleanResponse OdbcMoreResults(Handle request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return OdbcMoreResults(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual OdbcBooleanResponse OdbcMoreResults(Handle request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_OdbcMoreResults, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<OdbcBooleanResponse> OdbcMoreResultsAsync(Handle request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return OdbcMoreResultsAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<OdbcBooleanResponse> OdbcMoreResultsAsync(Handle request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_OdbcMoreResults, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual OdbcNumResultColsResponse OdbcNumResultCols(Handle request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return OdbcNumResultCols(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual OdbcNumResultColsResponse OdbcNumResultCols(Handle request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_OdbcNumResultCols, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<OdbcNumResultColsResponse> OdbcNumResultColsAsync(Handle request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return OdbcNumResultColsAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<OdbcNumResultColsResponse> OdbcNumResultColsAsync(Handle request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_OdbcNumResultCols, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual OdbcGetColumnInfoResponse OdbcGetColumnInfo(OdbcGetColumnInfoRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return OdbcGetColumnInfo(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual OdbcGetColumnInfoResponse OdbcGetColumnInfo(OdbcGetColumnInfoRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_OdbcGetColumnInfo, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<OdbcGetColumnInfoResponse> OdbcGetColumnInfoAsync(OdbcGetColumnInfoRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return OdbcGetColumnInfoAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<OdbcGetColumnInfoResponse> OdbcGetColumnInfoAsync(OdbcGetColumnInfoRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_OdbcGetColumnInfo, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual OdbcStringResponse GetInfoString(InfoRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetInfoString(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual OdbcStringResponse GetInfoString(InfoRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetInfoString, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<OdbcStringResponse> GetInfoStringAsync(InfoRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetInfoStringAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<OdbcStringResponse> GetInfoStringAsync(InfoRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetInfoString, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual GetTablesResponse GetTables(MetadataRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetTables(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual GetTablesResponse GetTables(MetadataRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetTables, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<GetTablesResponse> GetTablesAsync(MetadataRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetTablesAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<GetTablesResponse> GetTablesAsync(MetadataRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetTables, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual GetTablesTypeResponse GetTableType(MetadataRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetTableType(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual GetTablesTypeResponse GetTableType(MetadataRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetTableType, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<GetTablesTypeResponse> GetTableTypeAsync(MetadataRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetTableTypeAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<GetTablesTypeResponse> GetTableTypeAsync(MetadataRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetTableType, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual GetForeignKeysResponse GetForeignKeys(MetadataRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetForeignKeys(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual GetForeignKeysResponse GetForeignKeys(MetadataRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetForeignKeys, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<GetForeignKeysResponse> GetForeignKeysAsync(MetadataRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetForeignKeysAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<GetForeignKeysResponse> GetForeignKeysAsync(MetadataRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetForeignKeys, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual GetPrimaryKeyColumnsResponse GetPrimaryKeyColumns(MetadataRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetPrimaryKeyColumns(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual GetPrimaryKeyColumnsResponse GetPrimaryKeyColumns(MetadataRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetPrimaryKeyColumns, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<GetPrimaryKeyColumnsResponse> GetPrimaryKeyColumnsAsync(MetadataRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetPrimaryKeyColumnsAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<GetPrimaryKeyColumnsResponse> GetPrimaryKeyColumnsAsync(MetadataRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetPrimaryKeyColumns, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual GetTableStatisticsResponse GetTableStatistics(MetadataRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetTableStatistics(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual GetTableStatisticsResponse GetTableStatistics(MetadataRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetTableStatistics, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<GetTableStatisticsResponse> GetTableStatisticsAsync(MetadataRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetTableStatisticsAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<GetTableStatisticsResponse> GetTableStatisticsAsync(MetadataRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetTableStatistics, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual SupportedTableTypesResponse GetSupportedTableTypes(MetadataRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetSupportedTableTypes(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual SupportedTableTypesResponse GetSupportedTableTypes(MetadataRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetSupportedTableTypes, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<SupportedTableTypesResponse> GetSupportedTableTypesAsync(MetadataRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetSupportedTableTypesAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<SupportedTableTypesResponse> GetSupportedTableTypesAsync(MetadataRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetSupportedTableTypes, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual OdbcStringResponse GetDriverNameFromDsn(DriverNameFromDsnRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetDriverNameFromDsn(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual OdbcStringResponse GetDriverNameFromDsn(DriverNameFromDsnRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetDriverNameFromDsn, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<OdbcStringResponse> GetDriverNameFromDsnAsync(DriverNameFromDsnRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetDriverNameFromDsnAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<OdbcStringResponse> GetDriverNameFromDsnAsync(DriverNameFromDsnRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetDriverNameFromDsn, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual RunQueryResponse RunQuerySimple(QueryRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return RunQuerySimple(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual RunQueryResponse RunQuerySimple(QueryRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_RunQuerySimple, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<RunQueryResponse> RunQuerySimpleAsync(QueryRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return RunQuerySimpleAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<RunQueryResponse> RunQuerySimpleAsync(QueryRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_RunQuerySimple, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual GetResultColumnNamesResponse GetResultColumnNames(QueryRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetResultColumnNames(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual GetResultColumnNamesResponse GetResultColumnNames(QueryRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetResultColumnNames, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<GetResultColumnNamesResponse> GetResultColumnNamesAsync(QueryRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetResultColumnNamesAsync(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<GetResultColumnNamesResponse> GetResultColumnNamesAsync(QueryRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetResultColumnNames, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual OdbcIntResponse GetInfoU16(InfoRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetInfoU16(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual OdbcIntResponse GetInfoU16(InfoRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetInfoU16, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<OdbcIntResponse> GetInfoU16Async(InfoRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetInfoU16Async(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<OdbcIntResponse> GetInfoU16Async(InfoRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetInfoU16, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual OdbcIntResponse GetInfoU32(InfoRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetInfoU32(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual OdbcIntResponse GetInfoU32(InfoRequest request, CallOptions options)
        {
            return CallInvoker.BlockingUnaryCall(__Method_GetInfoU32, null, options, request);
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<OdbcIntResponse> GetInfoU32Async(InfoRequest request, Grpc.Core.Metadata headers = null, DateTime? deadline = null, CancellationToken cancellationToken = default)
        {
            return GetInfoU32Async(request, MakeOptions(headers, deadline, cancellationToken));
        }
        [GeneratedCode("grpc_csharp_plugin", null)]
        public virtual AsyncUnaryCall<OdbcIntResponse> GetInfoU32Async(InfoRequest request, CallOptions options)
        {
            return CallInvoker.AsyncUnaryCall(__Method_GetInfoU32, null, options, request);
        }

        [GeneratedCode("grpc_csharp_plugin", null)]
        protected override RemoteDbServiceClient NewInstance(ClientBaseConfiguration configuration)
        {
            return new RemoteDbServiceClient(configuration);
        }
    }

    [GeneratedCode("grpc_csharp_plugin", null)]
    public static ServerServiceDefinition BindService(RemoteDbServiceBase serviceImpl)
    {
        return ServerServiceDefinition.CreateBuilder()
            .AddMethod(__Method_Dispose, new UnaryServerMethod<Handle, StatusHeader>(serviceImpl.Dispose))
            .AddMethod(__Method_Ping, new UnaryServerMethod<Empty, Empty>(serviceImpl.Ping))
            .AddMethod(__Method_OpenConnection, new UnaryServerMethod<OpenConnectionRequest, HandleResponse>(serviceImpl.OpenConnection))
            .AddMethod(__Method_ExecuteQuery, new UnaryServerMethod<ExecuteQueryRequest, Empty>(serviceImpl.ExecuteQuery))
            .AddMethod(__Method_SetColumnBindings, new UnaryServerMethod<SetColumnBindingsRequest, Empty>(serviceImpl.SetColumnBindings))
            .AddMethod(__Method_ReadBuffer, new UnaryServerMethod<ReadBufferRequest, ReadBufferResponse>(serviceImpl.ReadBuffer))
            .AddMethod(__Method_OdbcDone, new UnaryServerMethod<Handle, Empty>(serviceImpl.OdbcDone))
            .AddMethod(__Method_OdbcCancel, new UnaryServerMethod<Handle, Empty>(serviceImpl.OdbcCancel))
            .AddMethod(__Method_OdbcMoreResults, new UnaryServerMethod<Handle, OdbcBooleanResponse>(serviceImpl.OdbcMoreResults))
            .AddMethod(__Method_OdbcNumResultCols, new UnaryServerMethod<Handle, OdbcNumResultColsResponse>(serviceImpl.OdbcNumResultCols))
            .AddMethod(__Method_OdbcGetColumnInfo, new UnaryServerMethod<OdbcGetColumnInfoRequest, OdbcGetColumnInfoResponse>(serviceImpl.OdbcGetColumnInfo))
            .AddMethod(__Method_GetInfoString, new UnaryServerMethod<InfoRequest, OdbcStringResponse>(serviceImpl.GetInfoString))
            .AddMethod(__Method_GetTables, new UnaryServerMethod<MetadataRequest, GetTablesResponse>(serviceImpl.GetTables))
            .AddMethod(__Method_GetTableType, new UnaryServerMethod<MetadataRequest, GetTablesTypeResponse>(serviceImpl.GetTableType))
            .AddMethod(__Method_GetForeignKeys, new UnaryServerMethod<MetadataRequest, GetForeignKeysResponse>(serviceImpl.GetForeignKeys))
            .AddMethod(__Method_GetPrimaryKeyColumns, new UnaryServerMethod<MetadataRequest, GetPrimaryKeyColumnsResponse>(serviceImpl.GetPrimaryKeyColumns))
            .AddMethod(__Method_GetTableStatistics, new UnaryServerMethod<MetadataRequest, GetTableStatisticsResponse>(serviceImpl.GetTableStatistics))
            .AddMethod(__Method_GetSupportedTableTypes, new UnaryServerMethod<MetadataRequest, SupportedTableTypesResponse>(serviceImpl.GetSupportedTableTypes))
            .AddMethod(__Method_GetDriverNameFromDsn, new UnaryServerMethod<DriverNameFromDsnRequest, OdbcStringResponse>(serviceImpl.GetDriverNameFromDsn))
            .AddMethod(__Method_RunQuerySimple, new UnaryServerMethod<QueryRequest, RunQueryResponse>(serviceImpl.RunQuerySimple))
            .AddMethod(__Method_GetResultColumnNames, new UnaryServerMethod<QueryRequest, GetResultColumnNamesResponse>(serviceImpl.GetResultColumnNames))
            .AddMethod(__Method_GetInfoU16, new UnaryServerMethod<InfoRequest, OdbcIntResponse>(serviceImpl.GetInfoU16))
            .AddMethod(__Method_GetInfoU32, new UnaryServerMethod<InfoRequest, OdbcIntResponse>(serviceImpl.GetInfoU32))
            .Build();
    }

    [GeneratedCode("grpc_csharp_plugin", null)]
    public static void BindService(ServiceBinderBase serviceBinder, RemoteDbServiceBase serviceImpl)
    {
        serviceBinder.AddMethod(__Method_Dispose, serviceImpl == null ? null : new UnaryServerMethod<Handle, StatusHeader>(serviceImpl.Dispose));
        serviceBinder.AddMethod(__Method_Ping, serviceImpl == null ? null : new UnaryServerMethod<Empty, Empty>(serviceImpl.Ping));
        serviceBinder.AddMethod(__Method_OpenConnection, serviceImpl == null ? null : new UnaryServerMethod<OpenConnectionRequest, HandleResponse>(serviceImpl.OpenConnection));
        serviceBinder.AddMethod(__Method_ExecuteQuery, serviceImpl == null ? null : new UnaryServerMethod<ExecuteQueryRequest, Empty>(serviceImpl.ExecuteQuery));
        serviceBinder.AddMethod(__Method_SetColumnBindings, serviceImpl == null ? null : new UnaryServerMethod<SetColumnBindingsRequest, Empty>(serviceImpl.SetColumnBindings));
        serviceBinder.AddMethod(__Method_ReadBuffer, serviceImpl == null ? null : new UnaryServerMethod<ReadBufferRequest, ReadBufferResponse>(serviceImpl.ReadBuffer));
        serviceBinder.AddMethod(__Method_OdbcDone, serviceImpl == null ? null : new UnaryServerMethod<Handle, Empty>(serviceImpl.OdbcDone));
        serviceBinder.AddMethod(__Method_OdbcCancel, serviceImpl == null ? null : new UnaryServerMethod<Handle, Empty>(serviceImpl.OdbcCancel));
        serviceBinder.AddMethod(__Method_OdbcMoreResults, serviceImpl == null ? null : new UnaryServerMethod<Handle, OdbcBooleanResponse>(serviceImpl.OdbcMoreResults));
        serviceBinder.AddMethod(__Method_OdbcNumResultCols, serviceImpl == null ? null : new UnaryServerMethod<Handle, OdbcNumResultColsResponse>(serviceImpl.OdbcNumResultCols));
        serviceBinder.AddMethod(__Method_OdbcGetColumnInfo, serviceImpl == null ? null : new UnaryServerMethod<OdbcGetColumnInfoRequest, OdbcGetColumnInfoResponse>(serviceImpl.OdbcGetColumnInfo));
        serviceBinder.AddMethod(__Method_GetInfoString, serviceImpl == null ? null : new UnaryServerMethod<InfoRequest, OdbcStringResponse>(serviceImpl.GetInfoString));
        serviceBinder.AddMethod(__Method_GetTables, serviceImpl == null ? null : new UnaryServerMethod<MetadataRequest, GetTablesResponse>(serviceImpl.GetTables));
        serviceBinder.AddMethod(__Method_GetTableType, serviceImpl == null ? null : new UnaryServerMethod<MetadataRequest, GetTablesTypeResponse>(serviceImpl.GetTableType));
        serviceBinder.AddMethod(__Method_GetForeignKeys, serviceImpl == null ? null : new UnaryServerMethod<MetadataRequest, GetForeignKeysResponse>(serviceImpl.GetForeignKeys));
        serviceBinder.AddMethod(__Method_GetPrimaryKeyColumns, serviceImpl == null ? null : new UnaryServerMethod<MetadataRequest, GetPrimaryKeyColumnsResponse>(serviceImpl.GetPrimaryKeyColumns));
        serviceBinder.AddMethod(__Method_GetTableStatistics, serviceImpl == null ? null : new UnaryServerMethod<MetadataRequest, GetTableStatisticsResponse>(serviceImpl.GetTableStatistics));
        serviceBinder.AddMethod(__Method_GetSupportedTableTypes, serviceImpl == null ? null : new UnaryServerMethod<MetadataRequest, SupportedTableTypesResponse>(serviceImpl.GetSupportedTableTypes));
        serviceBinder.AddMethod(__Method_GetDriverNameFromDsn, serviceImpl == null ? null : new UnaryServerMethod<DriverNameFromDsnRequest, OdbcStringResponse>(serviceImpl.GetDriverNameFromDsn));
        serviceBinder.AddMethod(__Method_RunQuerySimple, serviceImpl == null ? null : new UnaryServerMethod<QueryRequest, RunQueryResponse>(serviceImpl.RunQuerySimple));
        serviceBinder.AddMethod(__Method_GetResultColumnNames, serviceImpl == null ? null : new UnaryServerMethod<QueryRequest, GetResultColumnNamesResponse>(serviceImpl.GetResultColumnNames));
        serviceBinder.AddMethod(__Method_GetInfoU16, serviceImpl == null ? null : new UnaryServerMethod<InfoRequest, OdbcIntResponse>(serviceImpl.GetInfoU16));
        serviceBinder.AddMethod(__Method_GetInfoU32, serviceImpl == null ? null : new UnaryServerMethod<InfoRequest, OdbcIntResponse>(serviceImpl.GetInfoU32));
    }
}
