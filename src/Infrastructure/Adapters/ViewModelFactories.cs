/*
 * Declares three empty view-model factory classes with no base type.
 */
namespace ConfigurationEditor.Infrastructure.Adapters.ViewModelFactories;

public class DeviceParametersViewModelFactory
{
}

public class DeviceOfflineViewModelFactory
{
}

public class ConnectionSetupViewModelFactory
{
}
