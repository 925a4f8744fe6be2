/*
 * Declares the application's service contracts: each is an empty marker except the view-model
 * factory, which creates ObservableObject types by type argument.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace ConfigurationEditor.Application.Contracts;

public interface ICsDevWrapper
{
}

public interface IRepository
{
}

public interface IMemoryStorage
{
}

public interface IFileStorage
{
}

public interface INotificationService
{
}

public interface IDomainController
{
}

public interface IViewModelFactory
{
	T Create<T>() where T : ObservableObject;
}
