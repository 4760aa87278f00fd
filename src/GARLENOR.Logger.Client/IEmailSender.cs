/*
 * Sends a prepared mail message; ReportWriter uses it for error notifications.
 */
using System.Net.Mail;

namespace GARLENOR.Logger.Client
{
    internal interface IEmailSender
    {
        void SendEmail(MailMessage _message);
    }
}
