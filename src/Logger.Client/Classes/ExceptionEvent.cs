using System;

namespace GARLENOR.Logger.Client {
    /// <summary>
    /// Represents exception log event.
    /// </summary>
    public class ExceptionEvent : Event {
        /// <summary>
        /// Exception for logging. 
        /// </summary>
        /// <remarks>Caller responsibility to specify inner exceptions depending on need (log level).</remarks>
        public Exception Exception { get; private set; }

        /// <summary>
        /// Initialize new instance of ExceptionEvent class.
        /// </summary>
        /// <param name="message">Message of event(short description of event).</param>
        /// <param name="eventType">Event type.</param>
        /// <param name="exception">Exception for logging.</param>
        /// <param name="details">Disc description of event.</param>
        public ExceptionEvent(string message, EventType eventType, Exception exception, string details = null)
            : base(message, eventType, details) {
            // The base constructor runs first, so a blank message throws before a null exception
            // is checked.
            if (exception == null) {
                throw new ArgumentNullException("exception");
            }
            // Like Message and EventType, the exception can't be changed once set.
            this.Exception = exception;
        }
    }
}
