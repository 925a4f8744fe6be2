/*
 * Declares an empty notification service implementing the notification contract.
 */
using ConfigurationEditor.Application.Contracts;

namespace ConfigurationEditor.Infrastructure.Services;

public class NotificationService : INotificationService
{
}
