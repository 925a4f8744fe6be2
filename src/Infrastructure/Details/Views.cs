/*
 * Four empty Avalonia user controls the view locator builds for documents; device-parameter
 * documents get DeviceViewSelectorView.
 */
using Avalonia.Controls;

namespace ConfigurationEditor.Infrastructure.Details.Views;

public class OnlineDeviceAddingView : UserControl
{
}

public class DeviceViewSelectorView : UserControl
{
}

public class DeviceOfflineView : UserControl
{
}

public class ServiceButtonDeviceAddingView : UserControl
{
}
