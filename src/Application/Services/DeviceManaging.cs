/*
 * Declares the device service coordinator contract and its empty implementation.
 */
namespace ConfigurationEditor.Application.Services.DeviceManaging;

public interface IDeviceServiceCoordinator
{
}

public class DeviceServiceCoordinator : IDeviceServiceCoordinator
{
}
