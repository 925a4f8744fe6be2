/*
 * Checks the composition root and the dependency module end to end. Each factory's document gets
 * its view, and that view is cached per document. Presenter messages pass through the
 * weak-reference messenger, other events are refused, and errors reach the host's error agent. The
 * Ninject module binds the real device wrapper and shares one instance between a class and its
 * interface, while view models are made per request. Each test builds a fresh root with its own
 * recording error agent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using ConfigurationEditor.Application.Contracts;
using ConfigurationEditor.Application.Controllers;
using ConfigurationEditor.Application.DeviceCache;
using ConfigurationEditor.Application.Messages;
using ConfigurationEditor.Application.Services.DeviceManaging;
using ConfigurationEditor.DAL.Repositories;
using ConfigurationEditor.Infrastructure;
using ConfigurationEditor.Infrastructure.Adapters.ViewModels;
using EditorModule;
using EditorModule.MessageSystem;
using MessageBus;
using Ninject;
using Xunit;

namespace ConfigurationEditor.Tests;

public class CompositionRootTests
{
	/// <summary>
	/// Both a host event and a presenter message, so CanHandle accepts it and Handle forwards it.
	/// </summary>
	private record PresenterEvent : Event, IPresenterManagerMessage;

	private record HostEvent : Event;

	private readonly Agent<Exception> _errors = new Agent<Exception>();
	private readonly CompositionRoot _root;

	public CompositionRootTests()
	{
		_root = new CompositionRoot(new ErrorChannel(), _errors, new Agent<LogMessage>(), new LocalMessageBus());
	}

	[Fact]
	public void DocumentsOpenWithTheirViews()
	{
		var locator = _root.ViewLocator;
		var documents = _root.GetDocumentFactory().Select(factory => factory.CreateDocument()).ToList();

		Assert.Equal(
			new[] { "OnlineDeviceAddingView", "DeviceViewSelectorView", "DeviceOfflineView", "ServiceButtonDeviceAddingView" },
			documents.Select(document => locator.Build(document)!.GetType().Name));
		// Building twice for one document must give the same control, which the locator's weak
		// cache provides.
		Assert.Same(locator.Build(documents[0]), locator.Build(documents[0]));
		Assert.False(locator.Match(_errors));
		Assert.Equal("configuration-editor", _root.NamespaceIdentifier.Value);
	}

	[Fact]
	public async Task PresenterMessagesReachThePresentersAndErrorsTheHost()
	{
		var received = new List<IPresenterManagerMessage>();
		var recipient = new object();
		// A recipient on the static default messenger is how the test sees what PresenterManager
		// sends; it is unregistered right after, so other tests sharing the messenger are not
		// affected.
		WeakReferenceMessenger.Default.Register<object, IPresenterManagerMessage>(recipient, (_, message) => received.Add(message));
		var message = new PresenterEvent();

		Assert.True(_root.CanHandle(message));
		await _root.Handle(message);
		WeakReferenceMessenger.Default.UnregisterAll(recipient);
		Assert.Equal(new IPresenterManagerMessage[] { message }, received);

		Assert.False(_root.CanHandle(new HostEvent()));
		var error = new InvalidOperationException("Device did not answer");
		await _root.UnhandledError(error);
		Assert.Same(error, Assert.Single(_errors.Received));
	}

	[Fact]
	public void KernelBindsRealServicesAsSingletons()
	{
		var kernel = new StandardKernel(new InjectModule());
		var factory = kernel.Get<IViewModelFactory>();

		Assert.IsType<CsDevWrapper>(kernel.Get<ICsDevWrapper>());
		Assert.Same(kernel.Get<IDeviceStructsCache>(), kernel.Get<IDeviceStructsCache>());
		Assert.Same(kernel.Get<DeviceController>(), kernel.Get<IDomainController>());
		Assert.Same(kernel.Get<DeviceServiceCoordinator>(), kernel.Get<IDeviceServiceCoordinator>());
		Assert.Same(kernel.Get<DeviceRepository>(), kernel.Get<IRepository>());
		// View models are created anew on each Create call, unlike the services above, which the
		// kernel shares.
		Assert.NotSame(factory.Create<MainViewModel>(), factory.Create<MainViewModel>());
	}
}
