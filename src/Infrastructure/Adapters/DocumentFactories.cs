/*
 * Four document factories the host calls through IDocumentFactoryV2; each CreateDocument returns a
 * new presenter of its own kind on every call, and the host then passes that presenter to the view
 * locator to get its view.
 */
using ConfigurationEditor.Infrastructure.Adapters.Presenters;
using EditorModule.MessageSystem;

namespace ConfigurationEditor.Infrastructure.Adapters.DocumentFactories;

public class OnlineDeviceAddingDocumentFactory : IDocumentFactoryV2
{
	public object CreateDocument() => new OnlineDeviceAddingPresenter();
}

public class DeviceParametersDocumentFactory : IDocumentFactoryV2
{
	public object CreateDocument() => new DeviceParametersPresenter();
}

public class DeviceOfflineDocumentFactory : IDocumentFactoryV2
{
	public object CreateDocument() => new DeviceOfflinePresenter();
}

public class ServiceButtonDeviceAddingDocumentFactory : IDocumentFactoryV2
{
	public object CreateDocument() => new ServiceButtonDeviceAddingPresenter();
}
