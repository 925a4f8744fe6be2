/*
 * Keeps an in-memory list of simulated devices, each added as a tuple of address, name, firmware,
 * serial number, optional algorithm and optional Modbus address, alongside a device separation
 * value.
 */
using System.Collections.Generic;
using ConfigurationEditor.Application.Contracts;
using DeviceCommunication;

namespace ConfigurationEditor.Application.CsDevMock;

public class CsDevWrapperMock : ICsDevWrapper
{
	private readonly int _deviceSeparation;
	/// <summary>
	/// Network devices store a null Modbus address, while RTU devices keep their port name in the
	/// Address slot and may have a null algorithm.
	/// </summary>
	private readonly List<(string Address, string Name, string Firmware, string SerialNumber, DeviceAlgorithm? Algorithm, int? ModbusAddress)> _devices = new();

	public CsDevWrapperMock(int deviceSeparation)
	{
		_deviceSeparation = deviceSeparation;
	}

	public void AddDevice(string ipAddress, string name, string firmware, string serialNumber, DeviceAlgorithm algorithm)
	{
		_devices.Add((ipAddress, name, firmware, serialNumber, algorithm, null));
	}

	public void AddRtuDevice(string portName, string name, string firmware, string serialNumber, DeviceAlgorithm? algorithm, int modbusAddress)
	{
		_devices.Add((portName, name, firmware, serialNumber, algorithm, modbusAddress));
	}
}
