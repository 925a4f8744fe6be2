/*
 * Four empty observable presenters for the plug-in's documents, and a presenter manager that
 * broadcasts each posted message on the toolkit's default weak-reference messenger.
 */
using System.Threading.Tasks;
using AgentModel.Contract;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using ConfigurationEditor.Application.Messages;

namespace ConfigurationEditor.Infrastructure.Adapters.Presenters;

public class OnlineDeviceAddingPresenter : ObservableObject
{
}

public class DeviceParametersPresenter : ObservableObject
{
}

public class DeviceOfflinePresenter : ObservableObject
{
}

public class ServiceButtonDeviceAddingPresenter : ObservableObject
{
}

public class PresenterManager : IReplyAgent<IPresenterManagerMessage>
{
	/// <summary>
	/// Send calls registered recipients synchronously, so delivery is done before the completed
	/// task returns.
	/// </summary>
	public Task Post(IPresenterManagerMessage message)
	{
		WeakReferenceMessenger.Default.Send(message);
		return Task.CompletedTask;
	}
}
