namespace GARLENOR.Logger.Client
{
    internal class ClientConfigHelper
    {
        public static bool AllowSending()
        {
            return ClientKeeper.INSTANCE.Repositories.Config.Mode == Mode.SendOnly || ClientKeeper.INSTANCE.Repositories.Config.Mode == Mode.SendOrWrite;
        }

        public static bool AllowSending(int _eventType)
        {
            return AllowSending() && AllowLogging(_eventType);
        }

        public static bool AllowWriting()
        {
            return ClientKeeper.INSTANCE.Repositories.Config.Mode != Mode.SendOnly;
        }

        public static bool AllowWriting(int _eventType)
        {
            return AllowWriting() && AllowLogging(_eventType);
        }

        public static bool AllowLogging(int _eventType)
        {
            return _eventType != (int)EventType.DEBUG || (_eventType == (int)EventType.DEBUG && ClientKeeper.INSTANCE.Repositories.Config.LogDebugInfo);
        }
    }
}
