/*
 * Declares empty in-memory and file storage classes implementing the storage contracts.
 */
using ConfigurationEditor.Application.Contracts;

namespace ConfigurationEditor.DAL.Storage;

public class MemoryStorage : IMemoryStorage
{
}

public class FileStorage : IFileStorage
{
}
