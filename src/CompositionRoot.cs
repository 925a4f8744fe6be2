/*
 * Builds the configuration editor plugin's object graph and sends host messages into it. The
 * composition root creates a Ninject kernel from the module below and binds the host's error
 * channel, error and log agents and message bus into it as constants. It then resolves the message
 * adapter and four document factories from that kernel. Messages, errors and event checks go
 * straight to the adapter. The module binds device services, storage, the repository, presenters
 * and view-model factories, mostly one instance per kernel, and can swap in mock device access and
 * cache.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ConfigurationEditor.Application;
using ConfigurationEditor.Application.Contracts;
using ConfigurationEditor.Application.Services;
using UniformResourceName;
using ConfigurationEditor.Infrastructure;
using ConfigurationEditor.Infrastructure.Adapters;
using ConfigurationEditor.Infrastructure.Adapters.DocumentFactories;
using ConfigurationEditor.Infrastructure.Services;
using Avalonia.Controls.Templates;
using ConfigurationEditor.DAL.Repositories;
using ConfigurationEditor.DAL.Storage;
using EditorModule.MessageSystem;
using Ninject;
using Ninject.Modules;
using ConfigurationEditor.Application.Controllers;
using AgentModel.Contract;
using ConfigurationEditor.Application.Messages;
using ConfigurationEditor.Application.Services.DeviceOperations;
using ConfigurationEditor.Application.Services.DeviceManaging;
using ConfigurationEditor.Application.Services.DeviceOfflineInfo;
using ConfigurationEditor.Infrastructure.Adapters.Presenters;
using ConfigurationEditor.Infrastructure.Adapters.ViewModels;
using ConfigurationEditor.Infrastructure.Adapters.ViewModelFactories;
using System;
using ConfigurationEditor.Application.DeviceCache;
using MessageBus;

namespace ConfigurationEditor;

public class CompositionRoot : ExtensionPluginCompositionRoot, IMessageEndPoint
{
	private readonly MessageAdapter _messageAdapter;
	private readonly IList<IDocumentFactoryV2> _documentFactories = new List<IDocumentFactoryV2>();

	public override Nid NamespaceIdentifier { get; }

	/// <summary>
	/// Maps a data context's full type name to its view's type name, and returns null for names
	/// without "ConfigurationEditor.Infrastructure". For example,
	/// "ConfigurationEditor.Infrastructure.Adapters.Presenters.FooPresenter" becomes
	/// "ConfigurationEditor.Infrastructure.Details.Views.FooView". DeviceParametersPresenter gets
	/// its own branch because the general rule would turn it into DeviceParametersView, whereas it
	/// must become DeviceViewSelectorView.
	/// </summary>
	public override IDataTemplate ViewLocator =>
		new CachedViewLocator(dataContextTypeName => !dataContextTypeName.Contains("ConfigurationEditor.Infrastructure")
			? null
			: !dataContextTypeName.Contains("DeviceParametersPresenter")
				? dataContextTypeName
					.Replace("Adapters.Presenters", "Details.Views")
					.Replace("Presenter", "View")
				: dataContextTypeName
					.Replace("DeviceParametersPresenter", "DeviceViewSelectorView")
					.Replace("Adapters.Presenters", "Details.Views")); 

	public CompositionRoot(
		IErrorChannel errorChannel,
		IAgent<Exception> errorHandler,
		IAgent<LogMessage> logAgent,
		IMessageBus messageBus)
	{
		NamespaceIdentifier = Constants.NamespaceIdentifier;

		// Each composition root gets its own kernel, so singletons here are shared within one
		// plugin instance and not across roots.
		StandardKernel kernel = new StandardKernel(new InjectModule());
		// The host's services are bound as constants, so every resolved component gets these same
		// instances instead of building its own.
		kernel.Bind<IErrorChannel>().ToConstant(errorChannel).InSingletonScope();
		kernel.Bind<IAgent<Exception>>().ToConstant(errorHandler).InSingletonScope();
		kernel.Bind<IAgent<LogMessage>>().ToConstant(logAgent).InSingletonScope();
		kernel.Bind<IMessageBus>().ToConstant(messageBus).InSingletonScope();


		// This must come after the four constant bindings, because resolving the adapter can pull
		// in anything that needs the error channel, agents or bus.
		_messageAdapter = kernel.Get<MessageAdapter>();

	
		// The order of adds is the order GetDocumentFactory yields the factories.
		_documentFactories.Add(kernel.Get<OnlineDeviceAddingDocumentFactory>());
		_documentFactories.Add(kernel.Get<DeviceParametersDocumentFactory>());
		_documentFactories.Add(kernel.Get<DeviceOfflineDocumentFactory>());
		_documentFactories.Add(kernel.Get<ServiceButtonDeviceAddingDocumentFactory>());
	}
		
	/// <summary>
	/// Returns the field list itself, so callers can see the four factories added in the
	/// constructor.
	/// </summary>
	public override IEnumerable<IDocumentFactoryV2> GetDocumentFactory() => _documentFactories;

    /// <summary>
    /// Handle, UnhandledError and CanHandle all forward to the single adapter resolved in the
    /// constructor.
    /// </summary>
    public Task Handle(Message message)
    {
        return _messageAdapter.Handle(message);
    }

    public Task UnhandledError(Exception exception)
    {
        return _messageAdapter.UnhandledError(exception);
    }

    public bool CanHandle(Event @event)
    {
        return _messageAdapter.CanHandle(@event);
    }
}

internal class InjectModule : NinjectModule
{
    /// <summary>
    /// Chooses between mock and real device access and cache in the two ToMethod bindings below.
    /// </summary>
    private readonly bool _useMocks;

	public override void Load()
	{
		Bind<ICsDevWrapper>()
			.ToMethod(_ =>
			{
				if (_useMocks)
				{
                    // When mocks are on, the fake device wrapper is seeded before it is returned.
                    // It gets 20 network devices numbered 1 to 20, whose serial "SN{0:0000}" gives
                    // SN0001 to SN0020.
                    var mock = new Application.CsDevMock.CsDevWrapperMock(deviceSeparation:1);

                    for (int i = 1; i <= 20; i++)
                    {
                        mock.AddDevice(
							string.Format("192.168.1.{0}", i),
                            string.Format("Device_{0}", i),
							string.Format("1.0.{0}", i),
                            string.Format("SN{0:0000}", i),
                            new DeviceCommunication.DeviceAlgorithm(string.Format("Algo_{0}", i), "MockGroup", "123", "012"));
					}

					// Three RTU devices on com1 to com3 get a device algorithm, all with modbus
					// address 1.
					for (int i = 1; i <= 3; i++)
					{
                        mock.AddRtuDevice(
								string.Format("com{0}", i),
								string.Format("RtuDevice_{0}", i),
								string.Format("2.0.{0}", i),
								string.Format("USN{0:0000}", i),
								new DeviceCommunication.DeviceAlgorithm(string.Format("Algo_{0}", i), "MockGroup", "123", "012"),
                                modbusAddress: 1);
					}

					// RTU devices 4 and 5 share firmware "3.0.0" and pass null for the algorithm,
					// unlike the three above.
					for (int i = 4; i <= 5; i++)
					{
						mock.AddRtuDevice(
								string.Format("com{0}", i),
								string.Format("RtuDevice_{0}", i),
                                "3.0.0",
								string.Format("USN{0:0000}", i),
								null,
                                modbusAddress: 1);
					}
                    return mock;
				}
				return new CsDevWrapper();
			})
			.InSingletonScope();

        // Like the device wrapper, the cache choice is made once, because singleton scope keeps
        // the first instance built.
        Bind<IDeviceStructsCache>()
			.ToMethod(_ =>
			{
                if(_useMocks)
					return new DeviceCacheMock();

                return new DeviceStructsCache();
			})
			.InSingletonScope();

		Bind<IDeviceConfigReader>()
			.To<DeviceConfigReader>()
			.InSingletonScope();

		Bind<IDeviceConfigWriter>()
			.To<DeviceConfigWriter>()
			.InSingletonScope();

		Bind<IDeviceRebootService>()
			.To<DeviceRebootService>()
			.InSingletonScope();

		// Binding the interface and the concrete type together gives one shared instance. This
		// matters because the DeviceController factory asks for the concrete
		// DeviceServiceCoordinator.
		Bind<IDeviceServiceCoordinator, DeviceServiceCoordinator>()
			.To<DeviceServiceCoordinator>()
			.InSingletonScope();

		Bind<IDeviceOfflineInfoService>()
			.To<DeviceOfflineInfoService>()
			.InSingletonScope();

		Bind<IReadOfflineInfoService>()
			.To<ReadOfflineInfoService>()
			.InSingletonScope();

		Bind<IValidationService>()
			.To<ValidationService>()
			.InSingletonScope();

		Bind<IEventBroadcastService>()
			.To<EventBroadcastService>()
			.InSingletonScope();

		Bind<IFindDevicesService>()
			.To<FindDevicesService>()
			.InSingletonScope();

		Bind<Application.Services.DeviceFinding.IModbusTemplateResolver>()
			.To<Application.Services.DeviceFinding.ModbusTemplateResolver>()
			.InSingletonScope();


		Bind<DeviceCommunication.DhcpServer.IDhcpServer>()
			.To<DeviceCommunication.DhcpServer.DhcpServer>()
			.InSingletonScope();

		Bind<IGetDeviceConfigService>()
			.To<GetDeviceConfigService>()
			.InSingletonScope();



		#region Bind для фабрик моделей представлений

		// The factory is handed the kernel itself, so view models it creates are resolved with all
		// the bindings in this module.
		Bind<IViewModelFactory>()
			.ToMethod<ViewModelFactory>(ctx => new ViewModelFactory(ctx.Kernel))
			.InSingletonScope();


        // Транзиентные биндинги
        // Моделей представлений
        Bind<MainViewModel>()
            .ToSelf()
            .InTransientScope();


        // Transient scope means every resolve, including each ViewModelFactory.Create call,
        // returns a new view model.
        Bind<AssignIpAddressViewModel>()
            .ToSelf()
            .InTransientScope();

        // Биндинг Адаптеров для Presenters
        Bind<IReplyAgent<IPresenterManagerMessage>>()
			.To<PresenterManager>()
			.InSingletonScope();

		// Биндинги MessageAdapter и DocumentFactory для Presenters
		Bind<MessageAdapter>()
			.ToSelf()
			.InSingletonScope();

		Bind<OnlineDeviceAddingDocumentFactory>()
			.ToSelf()
			.InSingletonScope();

		Bind<DeviceParametersDocumentFactory>()
			.ToSelf()
			.InSingletonScope();

		Bind<DeviceOfflineDocumentFactory>()
			.ToSelf()
			.InSingletonScope();

		Bind<ServiceButtonDeviceAddingDocumentFactory>()
			.ToSelf()
			.InSingletonScope();

		Bind<DeviceParametersViewModelFactory>()
			.ToSelf()
			.InSingletonScope();

		Bind<DeviceOfflineViewModelFactory>()
			.ToSelf()
			.InSingletonScope();

        Bind<ConnectionSetupViewModelFactory>()
                    .ToSelf()
                    .InSingletonScope();

		#endregion

		// Сервисы из Infrastructure
		Bind<INotificationService>()
			.To<NotificationService>()
			.InSingletonScope();


		// Биндинги контроллера
		// Один контроллер для DeviceManagers
		Bind<DeviceController, IDomainController>()
			.ToMethod(ctx => new DeviceController(ctx.Kernel.Get<DeviceRepository>(), ctx.Kernel.Get<IMemoryStorage>(), ctx.Kernel.Get<DeviceServiceCoordinator>(), ctx.Kernel.Get<IDeviceOfflineInfoService>(), ctx.Kernel.Get<IEventBroadcastService>()))
			.InSingletonScope();


		Bind<IMemoryStorage>()
			.To<MemoryStorage>()
			.InSingletonScope();

        Bind<IFileStorage>()
            .To<FileStorage>()
            .InSingletonScope();

        // DeviceRepository and IRepository share one instance, built by hand from the singleton
        // memory and file storages plus a list of JSON converters.
        Bind<DeviceRepository, IRepository>().ToMethod((ctx) =>
		{
			var memoryStorage = ctx.Kernel.Get<IMemoryStorage>();

			var fileStorage = ctx.Kernel.Get<IFileStorage>();

			// The device converter is given the DeviceController type.
			List<System.Text.Json.Serialization.JsonConverter> converters = new System.Text.Json.Serialization.JsonConverter[] {
						new DAL.Serialization.ParameterJsonConverter(),
						new DAL.Serialization.DeviceJsonConverter(typeof(Application.Controllers.DeviceController))
						}.ToList();

			return new DAL.Repositories.DeviceRepository(memoryStorage, fileStorage, converters);
		}).InSingletonScope();
    }
}

internal class ViewModelFactory : IViewModelFactory
{
    /// <summary>
    /// The kernel is never replaced after construction, so every Create resolves against the same
    /// bindings.
    /// </summary>
    private IKernel kernel;

    public ViewModelFactory(IKernel kernel)
    {
        this.kernel = kernel;
    }
    /// <summary>
    /// Create resolves T through the kernel, so T's binding sets the lifetime. Transient view
    /// models are new on each call, and singleton-bound ones are shared.
    /// </summary>
    public T Create<T>() where T : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
    {
        return kernel.Get<T>();
    }
}
