/*
 * Avalonia data template that maps a data object's full type name through a supplied function,
 * finds that view type in the object's own assembly and creates the view.
 */
using System;
using System.Runtime.CompilerServices;
using Avalonia.Controls;
using Avalonia.Controls.Templates;

namespace ConfigurationEditor.Infrastructure;

public class CachedViewLocator : IDataTemplate
{
	private readonly Func<string, string?> _viewTypeName;
	/// <summary>
	/// Views are kept weakly per data object, so Build returns the same control for an object until
	/// that object is collected.
	/// </summary>
	private readonly ConditionalWeakTable<object, Control> _views = new ConditionalWeakTable<object, Control>();

	public CachedViewLocator(Func<string, string?> viewTypeName)
	{
		_viewTypeName = viewTypeName;
	}

	public bool Match(object? data) => ViewType(data) != null;

	public Control? Build(object? data)
	{
		Type? viewType = ViewType(data);
		return viewType == null ? null : _views.GetValue(data!, _ => (Control)Activator.CreateInstance(viewType)!);
	}

	private Type? ViewType(object? data)
	{
		string? name = data == null ? null : _viewTypeName(data.GetType().FullName!);
		return name == null ? null : data!.GetType().Assembly.GetType(name);
	}
}
