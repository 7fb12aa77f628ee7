// Stand-in for the imported runtime library: only the members the site's files call.
using System;
using System.Threading;

namespace RemObjects.Elements.RTL
{
    /// <summary>A string whose == and != against a string ignore case.</summary>
    public struct CaseInsensitiveString
    {
        private readonly string fValue;

        public CaseInsensitiveString(string aValue)
        {
            fValue = aValue;
        }

        public static bool operator ==(CaseInsensitiveString aLeft, string aRight) => string.Equals(aLeft.fValue, aRight, StringComparison.OrdinalIgnoreCase);
        public static bool operator !=(CaseInsensitiveString aLeft, string aRight) => !(aLeft == aRight);

        public override bool Equals(object aOther) => aOther is string lText && this == lText;
        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(fValue ?? "");
    }

    public static class __Global
    {
        public static CaseInsensitiveString caseInsensitive(string aValue) => new CaseInsensitiveString(aValue);
    }

    public enum EventMode
    {
        AutoResetEvent
    }

    public class Event
    {
        private readonly EventWaitHandle fHandle;

        public Event(bool aInitialState, EventMode aMode)
        {
            fHandle = new EventWaitHandle(aInitialState, EventResetMode.AutoReset);
        }

        public void WaitFor() => fHandle.WaitOne();
    }
}
