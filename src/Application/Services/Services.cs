/*
 * Declares four application service contracts, for validation, event broadcasting, finding devices
 * and getting device configuration, each paired with an empty implementing class.
 */
namespace ConfigurationEditor.Application.Services;

public interface IValidationService
{
}

public class ValidationService : IValidationService
{
}

public interface IEventBroadcastService
{
}

public class EventBroadcastService : IEventBroadcastService
{
}

public interface IFindDevicesService
{
}

public class FindDevicesService : IFindDevicesService
{
}

public interface IGetDeviceConfigService
{
}

public class GetDeviceConfigService : IGetDeviceConfigService
{
}
