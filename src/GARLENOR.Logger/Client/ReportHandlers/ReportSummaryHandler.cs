/*
 * Delivers a summary text in two ways. It goes as an INFORMATION event titled Summary through
 * ReportEventHandler, and as a plain-text email to each EmailTo address. Both attempts run even if
 * the first fails, and their errors are collected. One error is rethrown wrapped on its own;
 * several are wrapped together. With no error, the result counts as processed only if both the
 * event and the email succeeded, and it keeps the event's RequestConfig and EventQuotaExceed
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using GARLENOR.Logger.Client.ReportEventWS;

namespace GARLENOR.Logger.Client
{
    internal class ReportSummaryHandler
    {
        /// <summary>
        /// The placeholders are ProgramName and then ServerName. The test variant is used when
        /// TestEnvironment is true.
        /// </summary>
        private const string DEFAULT_SUBJECT = "{0} ({1}): Summary";
        private const string DEFAULT_SUBJECT_WITH_TEST = "{0} ({1}, test): Summary";

        public static EventResult SendSummary(string _summary)
        {
            List<Exception> exceptions = new List<Exception>();
            EventResult result = null;
            try
            {
                result = SendToWS(_summary);
            }
            catch (System.Configuration.ConfigurationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // A failed result is stored so the email attempt still runs. Because the exception
                // is also recorded, this result is never returned.
                result = new EventResult(false, false, false);
                exceptions.Add(ex);
            }

            bool emailSent = false;
            try
            {
                emailSent = SendViaEmail(_summary);
            }
            catch (System.Configuration.ConfigurationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                exceptions.Add(ex);
            }

            // With SuppressExceptions on, the helpers return failures instead of throwing. Nothing
            // is collected, and a false Processed is returned.
            if (exceptions.Count == 1)
                throw new GarlenorLoggerClientException("Sending summary failed.", exceptions[0]);
            else if (exceptions.Count > 1)
                throw new GarlenorLoggerClientException("Sending summary failed. More than one errors occurred.", exceptions);
            else
                return new EventResult(result.Processed && emailSent, result.RequestConfig, result.EventQuotaExceed);
        }

        private static EventResult SendToWS(string _summary)
        {
            try
            {
                ReportEventHandler handler = new ReportEventHandler();
                return handler.ReportEvent(new Event("Summary", EventType.INFORMATION, null) { Details = _summary });
            }
            catch (System.Configuration.ConfigurationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                if (!ClientKeeper.INSTANCE.Repositories.Config.SuppressExceptions)
                    throw new SendSummaryException("Sending summary to WebService failed.", ex);
                else
                    return new EventResult(false, false, false);
            }
        }

        private static bool SendViaEmail(string _summary)
        {
            try
            {
                // An empty EmailTo skips the mail but still returns true, so the overall result
                // then depends on the web-service event alone.
                if (!string.IsNullOrEmpty(ClientKeeper.INSTANCE.Repositories.Config.EmailTo))
                {
                    MailMessage mail = new MailMessage
                    {
                        Body = _summary,
                        IsBodyHtml = false,
                        DeliveryNotificationOptions = DeliveryNotificationOptions.None,
                        Subject = GetSubject(),
                        SubjectEncoding = System.Text.Encoding.UTF8
                    };
                    // Commas and semicolons both separate recipients, so a value with one comma
                    // and one semicolon adds three. Each piece goes to MailAddressCollection.Add,
                    // which rejects empty or malformed pieces.
                    string[] splitEmailsTo = ClientKeeper.INSTANCE.Repositories.Config.EmailTo.Split(',', ';');
                    foreach (string emailTo in splitEmailsTo)
                        mail.To.Add(emailTo);
                    ClientKeeper.INSTANCE.Repositories.EmailSender.SendEmail(mail);
                }
                return true;
            }
            catch (System.Configuration.ConfigurationException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // The failure is itself reported as an ERROR event that carries the summary. This
                // happens before the exception is rethrown or suppressed.
                ReportEventHandler handler = new ReportEventHandler();
                handler.ReportEvent(new ExceptionEvent("Sending summary via email failed.", EventType.ERROR, ex, null) { Details = _summary });
                if (!ClientKeeper.INSTANCE.Repositories.Config.SuppressExceptions)
                    throw new SendSummaryException("Sending summary via email failed.", ex);
                else
                    return false;
            }

        }

        private static string GetSubject()
        {
            // A configured SummarySubject takes precedence. Otherwise, ProgramName Svc and
            // ServerName S1 give "Svc (S1): Summary", or "Svc (S1, test): Summary" in a test
            // environment.
            if (!string.IsNullOrWhiteSpace(ClientKeeper.INSTANCE.Repositories.Config.SummarySubject))
                return ClientKeeper.INSTANCE.Repositories.Config.SummarySubject;
            else if (ClientKeeper.INSTANCE.Repositories.Config.TestEnvironment)
                return string.Format(DEFAULT_SUBJECT_WITH_TEST, ClientKeeper.INSTANCE.Repositories.Config.ProgramName, ClientKeeper.INSTANCE.Repositories.Config.ServerName);
            else
                return string.Format(DEFAULT_SUBJECT, ClientKeeper.INSTANCE.Repositories.Config.ProgramName, ClientKeeper.INSTANCE.Repositories.Config.ServerName);
        }
    }
}
