// Stand-in for the editor host's libraries, which are not published: the types a plug-in is given
// or implements, and the host's own objects that the example and the tests hand to a plug-in.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Avalonia.Controls.Templates;
using AgentModel.Contract;
using EditorModule.MessageSystem;
using MessageBus;
using UniformResourceName;

namespace UniformResourceName
{
	public record Nid(string Value);
}

namespace AgentModel.Contract
{
	public interface IAgent<in T>
	{
		Task Post(T message);
	}

	public interface IReplyAgent<in T> : IAgent<T>
	{
	}
}

namespace MessageBus
{
	public interface IMessageBus
	{
	}

	public abstract record Message;

	public abstract record Event : Message;
}

namespace EditorModule.MessageSystem
{
	public interface IErrorChannel
	{
	}

	public class LogMessage
	{
	}

	public interface IDocumentFactoryV2
	{
		object CreateDocument();
	}

	public interface IMessageEndPoint
	{
		Task Handle(Message message);

		Task UnhandledError(Exception exception);

		bool CanHandle(Event @event);
	}

	public abstract class ExtensionPluginCompositionRoot
	{
		public abstract Nid NamespaceIdentifier { get; }

		public abstract IDataTemplate ViewLocator { get; }

		public abstract IEnumerable<IDocumentFactoryV2> GetDocumentFactory();
	}
}

namespace EditorModule
{
	public class Agent<T> : IAgent<T>
	{
		public List<T> Received { get; } = new List<T>();

		public Task Post(T message)
		{
			Received.Add(message);
			return Task.CompletedTask;
		}
	}

	public class ErrorChannel : IErrorChannel
	{
	}

	public class LocalMessageBus : IMessageBus
	{
	}
}
