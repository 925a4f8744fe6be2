/*
 * Declares the Modbus template resolver contract and one empty implementation.
 */
namespace ConfigurationEditor.Application.Services.DeviceFinding;

public interface IModbusTemplateResolver
{
}

public class ModbusTemplateResolver : IModbusTemplateResolver
{
}
