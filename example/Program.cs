/*
 * Takes a call name and text from the command line, defaulting to "event" and "Example event". It
 * subscribes a config handler to the shared sender, runs one reporting call and prints its boolean
 * result. The exit code is 0 when a call completes, 2 for an unknown call name and 1 when anything
 * throws.
 */
using System;
using System.IO;
using GARLENOR.Logger.Client;

namespace Example
{
    // A host program: Example.exe event|exception|isalive|summary|previous [TEXT]
    internal class Program
    {
        private static int Main(string[] _args)
        {
            string call = _args.Length > 0 ? _args[0] : "event";
            string text = _args.Length > 1 ? _args[1] : "Example event";
            try
            {
                IEventSender sender = EventSender.INSTANCE;
                // Subscribed before the switch so it is in place for any call that raises it. It
                // answers with the current user name and the application's configuration file,
                // keyed by its bare file name.
                sender.RequestConfigEvent += (_sender, _e) =>
                {
                    RequestConfigResult config = new RequestConfigResult(Environment.UserName);
                    string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                    config.AddConfigFile(Path.GetFileName(file), File.ReadAllBytes(file));
                    return config;
                };
                bool result;
                switch (call)
                {
                    case "event":
                        result = sender.ReportEvent(new Event(text, EventType.ERROR, "Sent by the example"));
                        break;
                    case "exception":
                        // Builds a three-level exception chain so the report carries nested inner
                        // exceptions.
                        Exception inner = new InvalidOperationException("Inner: " + text, new ArgumentException("Innermost"));
                        result = sender.ReportException(new ExceptionEvent(text, EventType.ERROR, new ApplicationException(text, inner)));
                        break;
                    case "isalive":
                        result = sender.SendIsAlive();
                        break;
                    case "summary":
                        result = sender.ReportSummary(text);
                        break;
                    case "previous":
                        result = sender.SendPreviousEvents();
                        break;
                    default:
                        Console.WriteLine("Unknown call: " + call);
                        return 2;
                }
                Console.WriteLine(call + ": " + result);
                return 0;
            }
            catch (Exception ex)
            {
                // Only the first inner exception's message is appended, not the deeper ones.
                Console.WriteLine(ex.GetType().Name + ": " + ex.Message + (ex.InnerException != null ? " (" + ex.InnerException.Message + ")" : ""));
                return 1;
            }
        }
    }
}
