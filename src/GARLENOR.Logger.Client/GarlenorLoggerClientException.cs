/*
 * Exception thrown by the logging client, optionally carrying several inner exceptions besides the
 * usual single one. With no message, the default text is used. The list form is kept in
 * m_innerExceptions and exposed read-only.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GARLENOR.Logger.Client
{
    [Serializable]
    public class GarlenorLoggerClientException : Exception
    {
        private const string DEFAULT_MESSAGE = "Writing logs failed!";

        private IList<Exception> m_innerExceptions;

        public ReadOnlyCollection<Exception> InnerExceptions
        {
            get
            {
                // A fresh wrapper on each call; when no list was given the collection is empty,
                // never null.
                return new ReadOnlyCollection<Exception>(m_innerExceptions ?? new List<Exception>());
            }
        }

        public GarlenorLoggerClientException() : base(DEFAULT_MESSAGE) { }
        public GarlenorLoggerClientException(string _message) : base(_message) { }
        public GarlenorLoggerClientException(string _message, Exception _innerException) : base(_message, _innerException) { }
        internal GarlenorLoggerClientException(Exception _innerException) : base(DEFAULT_MESSAGE, _innerException) { }
        internal GarlenorLoggerClientException(IEnumerable<Exception> _innerExceptions) : this(DEFAULT_MESSAGE, _innerExceptions) { }
        /// <summary>
        /// The sequence is copied into a list, so later changes to the caller's collection are not
        /// seen; a null sequence makes ToList throw. The base InnerException stays null here.
        /// </summary>
        internal GarlenorLoggerClientException(string _message, IEnumerable<Exception> _innerExceptions) : base(_message)
        {
            m_innerExceptions = _innerExceptions.ToList();
        }
    }
}
