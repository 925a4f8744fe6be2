/*
 * Declares two empty ObservableObject view models, MainViewModel and AssignIpAddressViewModel.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace ConfigurationEditor.Infrastructure.Adapters.ViewModels;

public class MainViewModel : ObservableObject
{
}

public class AssignIpAddressViewModel : ObservableObject
{
}
