/*
 * Declares contracts for reading and writing device configuration and for rebooting a device, each
 * paired with an empty implementing class.
 */
namespace ConfigurationEditor.Application.Services.DeviceOperations;

public interface IDeviceConfigReader
{
}

public class DeviceConfigReader : IDeviceConfigReader
{
}

public interface IDeviceConfigWriter
{
}

public class DeviceConfigWriter : IDeviceConfigWriter
{
}

public interface IDeviceRebootService
{
}

public class DeviceRebootService : IDeviceRebootService
{
}
