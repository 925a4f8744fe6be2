/*
 * Gathers the device domain's collaborators into one controller. The device repository, in-memory
 * storage, service coordinator, offline-info service and event broadcaster arrive through the
 * constructor and stay in read-only fields.
 */
using ConfigurationEditor.Application.Contracts;
using ConfigurationEditor.Application.Services;
using ConfigurationEditor.Application.Services.DeviceManaging;
using ConfigurationEditor.Application.Services.DeviceOfflineInfo;
using ConfigurationEditor.DAL.Repositories;

namespace ConfigurationEditor.Application.Controllers;

public class DeviceController : IDomainController
{
	private readonly DeviceRepository _repository;
	private readonly IMemoryStorage _memoryStorage;
	private readonly DeviceServiceCoordinator _serviceCoordinator;
	private readonly IDeviceOfflineInfoService _offlineInfoService;
	private readonly IEventBroadcastService _eventBroadcastService;

	/// <summary>
	/// Every dependency is taken by constructor, so a container resolves the controller whole; the
	/// tests expect the kernel to give the same instance for the class and for IDomainController.
	/// </summary>
	public DeviceController(
		DeviceRepository repository,
		IMemoryStorage memoryStorage,
		DeviceServiceCoordinator serviceCoordinator,
		IDeviceOfflineInfoService offlineInfoService,
		IEventBroadcastService eventBroadcastService)
	{
		_repository = repository;
		_memoryStorage = memoryStorage;
		_serviceCoordinator = serviceCoordinator;
		_offlineInfoService = offlineInfoService;
		_eventBroadcastService = eventBroadcastService;
	}
}
