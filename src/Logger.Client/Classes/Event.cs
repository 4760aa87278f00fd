using System;

namespace GARLENOR.Logger.Client {
    public class Event {
        public string Message { get; private set; }

        public EventType EventType { get; private set; }

        public string Details { get; set; }

        public string RuntimeInfo { get; set; }

        public string RuntimeInfoType { get; set; }

        public int? EventCode { get; set; }

        /// <summary>
        /// Username of windows user. (Local user name through Environment.UserName)
        /// </summary>
        public string EndUsername { get; set; }

        /// <summary>
        /// Initialize new instance of Event class.
        /// </summary>
        /// <param name="message">Message of event(short description of event).</param>
        /// <param name="eventType">Event type.</param>
        /// <param name="deatails">Disc description of event.</param>
        public Event(string message, EventType eventType, string deatails = null) {
            // Empty and whitespace-only messages are rejected too, and all three cases surface as
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(message)) {
                throw new ArgumentNullException("message");
            }
            // Message and EventType are fixed here; Details and the other fields stay writable
            // afterwards.
            this.Message = message;
            this.EventType = eventType;
            this.Details = deatails;
        }
    }
}
