/*
 * Marks messages that the message adapter forwards to the presenter manager.
 */
namespace ConfigurationEditor.Application.Messages;

public interface IPresenterManagerMessage
{
}
