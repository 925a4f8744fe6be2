/*
 * Declares the device-structures cache contract with a real and a mock implementation.
 */
namespace ConfigurationEditor.Application.DeviceCache;

public interface IDeviceStructsCache
{
}

public class DeviceStructsCache : IDeviceStructsCache
{
}

public class DeviceCacheMock : IDeviceStructsCache
{
}
