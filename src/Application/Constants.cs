/*
 * Holds the plug-in's namespace identifier as one shared read-only value.
 */
using UniformResourceName;

namespace ConfigurationEditor.Application;

public static class Constants
{
	public static readonly Nid NamespaceIdentifier = new Nid("configuration-editor");
}
