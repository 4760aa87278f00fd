/*
 * Sends a message through a new SmtpClient on each call. No host is set here, so SmtpClient takes
 * it from the application's mail settings.
 */
using System;
using System.Net.Mail;

namespace GARLENOR.Logger.Client
{
    internal class EmailSender : IEmailSender
    {
        public void SendEmail(MailMessage _message)
        {
            if (_message == null)
                throw new ArgumentNullException("_message");
            SmtpClient client = new SmtpClient();
            client.Send(_message);
        }
    }
}
