/*
 * Defines the client's exception types: one for a configuration setting that is missing or
 * invalid, one for an exceeded quota, and one that wraps a failed summary send.
 * ConfigFileException builds its message in the static GetMessage before the base constructor
 * runs. The message adds the ProgramName from ClientKeeper.INSTANCE.Repositories.Config when that
 * value is set.
 */
using System;

namespace GARLENOR.Logger.Client {
    [Serializable]
    public class ConfigFileException : Exception {
        private const string PROGRAM_NAME = "ProgramName";
        private const string MISSING_SETTING = "Missing the {0}.";
        private const string MISSING_SETTING_WITH_PROGRAM_NAME = "Missing the {0}. ProgramName: {1}.";
        private const string INVALID_SETTING = "Invalid the {0}.";
        private const string INVALID_SETTING_WITH_PROGRAM_NAME = "Invalid the {0}. ProgramName: {1}.";

        public ConfigFileException() : base() { }

        internal ConfigFileException(string _settingName, MessageType _type = MessageType.Missing) : base(GetMessage(_settingName, _type)) { }

        private static string GetMessage(string _settingName, MessageType _type = MessageType.Missing) {
            // The short-circuit skips reading the config when the setting itself is ProgramName.
            // With the setting "ServerName", MessageType.Invalid and ProgramName "Billing", the
            // message is "Invalid the ServerName. ProgramName: Billing.". A blank ProgramName
            // gives just "Invalid the ServerName.".
            if (_settingName == PROGRAM_NAME || string.IsNullOrWhiteSpace(ClientKeeper.INSTANCE.Repositories.Config.ProgramName))
                return string.Format(_type == MessageType.Invalid ? INVALID_SETTING : MISSING_SETTING, _settingName);
            else
                return string.Format(_type == MessageType.Invalid ? INVALID_SETTING_WITH_PROGRAM_NAME : MISSING_SETTING_WITH_PROGRAM_NAME, _settingName, ClientKeeper.INSTANCE.Repositories.Config.ProgramName);
        }

        /// <summary>
        /// Only Invalid selects the invalid templates; every other value falls back to the missing
        /// ones.
        /// </summary>
        internal enum MessageType {
            Missing,
            Invalid,
        }
    }

    [Serializable]
    public class QuotaExceededException : Exception {
        public QuotaExceededException() : base() { }
        public QuotaExceededException(string _message) : base(_message) { }
        public QuotaExceededException(string _message, Exception _innerException) : base(_message, _innerException) { }
    }


    public class SendSummaryException : Exception {
        private const string DEFAULT_MESSAGE = "Sending summary failed.";

        public SendSummaryException() : base() { }
        /// <summary>
        /// Wraps the cause under the fixed message "Sending summary failed." so callers can read
        /// the underlying failure from InnerException.
        /// </summary>
        internal SendSummaryException(Exception _innerException) : base(DEFAULT_MESSAGE, _innerException) { }
        internal SendSummaryException(string _message, Exception _innerException) : base(_message, _innerException) { }
    }
}
