/*
 * Routes host traffic: presenter-manager messages go to the presenter-manager agent, exceptions go
 * to the error agent, and CanHandle accepts only presenter-manager events.
 */
using System;
using System.Threading.Tasks;
using AgentModel.Contract;
using ConfigurationEditor.Application.Messages;
using MessageBus;

namespace ConfigurationEditor.Infrastructure.Adapters;

public class MessageAdapter
{
	private readonly IReplyAgent<IPresenterManagerMessage> _presenterManager;
	private readonly IAgent<Exception> _errorHandler;

	public MessageAdapter(IReplyAgent<IPresenterManagerMessage> presenterManager, IAgent<Exception> errorHandler)
	{
		_presenterManager = presenterManager;
		_errorHandler = errorHandler;
	}

	/// <summary>
	/// Any other message gets an already completed task, so callers can await every case alike.
	/// </summary>
	public Task Handle(Message message) => message is IPresenterManagerMessage presenterMessage
		? _presenterManager.Post(presenterMessage)
		: Task.CompletedTask;

	public bool CanHandle(Event @event) => @event is IPresenterManagerMessage;

	public Task UnhandledError(Exception exception) => _errorHandler.Post(exception);
}
