// Does the host's part: hands the plug-in the host's objects, opens its documents and passes it an error.
using System;
using System.Linq;
using ConfigurationEditor;
using EditorModule;
using EditorModule.MessageSystem;

var errors = new Agent<Exception>();
var root = new CompositionRoot(new ErrorChannel(), errors, new Agent<LogMessage>(), new LocalMessageBus());
var locator = root.ViewLocator;

Console.WriteLine($"Namespace: {root.NamespaceIdentifier.Value}");
foreach (var factory in root.GetDocumentFactory())
{
	var document = factory.CreateDocument();
	Console.WriteLine($"{factory.GetType().Name}: {document.GetType().Name} -> {locator.Build(document)!.GetType().Name}");
}
Console.WriteLine($"View for a host object: {locator.Match(errors)}");

await root.UnhandledError(new InvalidOperationException("Device did not answer"));
Console.WriteLine($"Error handed to the host: {errors.Received.Single().Message}");
