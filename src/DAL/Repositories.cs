/*
 * Device repository over an in-memory store and a file store, holding the System.Text.Json
 * converters it is given; all three come through the constructor and stay in read-only fields.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using ConfigurationEditor.Application.Contracts;

namespace ConfigurationEditor.DAL.Repositories;

public class DeviceRepository : IRepository
{
	private readonly IMemoryStorage _memoryStorage;
	private readonly IFileStorage _fileStorage;
	private readonly List<JsonConverter> _converters;

	public DeviceRepository(IMemoryStorage memoryStorage, IFileStorage fileStorage, List<JsonConverter> converters)
	{
		_memoryStorage = memoryStorage;
		_fileStorage = fileStorage;
		_converters = converters;
	}
}
