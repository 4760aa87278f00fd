/*
 * Matches an enum name without regard to case. For example, "sendonly" gives Mode.SendOnly, and
 * the supplied default is returned when no name matches.
 */
using System;

namespace GARLENOR.Logger.Client
{
    internal abstract class BaseConfigManager
    {
        protected T ParseEnumFromString<T>(string _code, T _defaultValue)
        {
            string[] names = Enum.GetNames(typeof(T));

            foreach (var item in names)
                if (string.Compare(item, _code, true) == 0)
                    return (T)Enum.Parse(typeof(T), item);

            return _defaultValue;
        }
    }
}
