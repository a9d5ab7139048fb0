// Stand-in for a CAP message broker: CAP's served transports need brokers that cannot be had here,
// so messages go from the publisher to the subscribing groups through in-process channels.
// CAP's own storage (DotNetCore.CAP.PostgreSql) still keeps, retries and records every message.
using System.Collections.Concurrent;
using System.Threading.Channels;
using DotNetCore.CAP;
using DotNetCore.CAP.Messages;
using DotNetCore.CAP.Transport;
using Microsoft.Extensions.DependencyInjection;

namespace Cap.InProcess;

/// <summary>
/// 进程内消息队列：每个消费组一个通道
/// </summary>
public sealed class InProcessBroker
{
    private readonly ConcurrentDictionary<string, Group> _groups = new();

    internal Group GetGroup(string name) => _groups.GetOrAdd(name, _ => new Group());

    internal void Publish(TransportMessage message)
    {
        foreach (var group in _groups.Values.Where(g => g.Topics.ContainsKey(message.GetName())))
        {
            group.Channel.Writer.TryWrite(message);
        }
    }

    internal sealed class Group
    {
        public ConcurrentDictionary<string, byte> Topics { get; } = new();

        public Channel<TransportMessage> Channel { get; } = System.Threading.Channels.Channel.CreateUnbounded<TransportMessage>();
    }
}

internal sealed class InProcessTransport(InProcessBroker broker) : ITransport
{
    public BrokerAddress BrokerAddress => new("InProcess", "in-process");

    public Task<OperateResult> SendAsync(TransportMessage message)
    {
        broker.Publish(message);
        return Task.FromResult(OperateResult.Success);
    }
}

internal sealed class InProcessConsumerClientFactory(InProcessBroker broker) : IConsumerClientFactory
{
    public Task<IConsumerClient> CreateAsync(string groupName, byte groupConcurrent) =>
        Task.FromResult<IConsumerClient>(new InProcessConsumerClient(broker.GetGroup(groupName), groupName));
}

internal sealed class InProcessConsumerClient(InProcessBroker.Group group, string groupName) : IConsumerClient
{
    public BrokerAddress BrokerAddress => new("InProcess", groupName);

    public Func<TransportMessage, object?, Task>? OnMessageCallback { get; set; }

    public Action<LogMessageEventArgs>? OnLogCallback { get; set; }

    public async Task<ICollection<string>> FetchTopicsAsync(IEnumerable<string> topicNames)
    {
        var topics = topicNames.ToList();
        await SubscribeAsync(topics);
        return topics;
    }

    public Task SubscribeAsync(IEnumerable<string> topics)
    {
        foreach (var topic in topics)
        {
            group.Topics.TryAdd(topic, 0);
        }

        return Task.CompletedTask;
    }

    public async Task ListeningAsync(TimeSpan timeout, CancellationToken cancellationToken)
    {
        await foreach (var message in group.Channel.Reader.ReadAllAsync(cancellationToken))
        {
            var headers = new Dictionary<string, string?>(message.Headers) { [Headers.Group] = groupName };
            // Null stands where broker clients pass their delivery handle, which CAP later hands
            // back to CommitAsync or RejectAsync.
            await OnMessageCallback!(new TransportMessage(headers, message.Body), null);
        }
    }

    /// <summary>
    /// Commit and reject do nothing here, so a message once read from the channel is gone, whereas
    /// CAP's RabbitMQ client acknowledges on commit and requeues on reject.
    /// </summary>
    public Task CommitAsync(object? sender) => Task.CompletedTask;

    public Task RejectAsync(object? sender) => Task.CompletedTask;

    public ValueTask DisposeAsync() => ValueTask.CompletedTask;
}

internal sealed class InProcessCapOptionsExtension : ICapOptionsExtension
{
    public void AddServices(IServiceCollection services)
    {
        services.AddSingleton(new CapMessageQueueMakerService("InProcess"));
        services.AddSingleton<InProcessBroker>();
        services.AddSingleton<ITransport, InProcessTransport>();
        services.AddSingleton<IConsumerClientFactory, InProcessConsumerClientFactory>();
    }
}

/// <summary>
/// CAP 进程内传输注册
/// </summary>
public static class CapOptionsExtensions
{
    /// <summary>
    /// 使用进程内传输
    /// </summary>
    public static CapOptions UseInProcess(this CapOptions options)
    {
        options.RegisterExtension(new InProcessCapOptionsExtension());
        return options;
    }
}
