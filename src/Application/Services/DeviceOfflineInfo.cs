/*
 * Declares two offline-information contracts, for the offline info service and for reading offline
 * info, each with an empty implementation.
 */
namespace ConfigurationEditor.Application.Services.DeviceOfflineInfo;

public interface IDeviceOfflineInfoService
{
}

public class DeviceOfflineInfoService : IDeviceOfflineInfoService
{
}

public interface IReadOfflineInfoService
{
}

public class ReadOfflineInfoService : IReadOfflineInfoService
{
}
