// LogisticException: a business-rule failure shown to the user - the field (Name), the message
// code (Logistic, looked up in ZZCAPTION under 'ZZMSG') and an optional reference value (Refx).
using System;

namespace Dot.StreamObject
{
    public class LogisticException : Exception
    {
        public LogisticException(string Name, string Logistic) : this(Name, Logistic, "")
        {
        }

        public LogisticException(string Name, string Logistic, string Refx)
            : base((Name ?? "") + ": " + (Logistic ?? ""))
        {
            _Name = Name ?? "";
            _Logistic = Logistic ?? "";
            _Refx = Refx ?? "";
        }

        public string Name
        {
            get { return _Name; }
        }
        private readonly string _Name;

        public string Logistic
        {
            get { return _Logistic; }
        }
        private readonly string _Logistic;

        public string Refx
        {
            get { return _Refx; }
        }
        private readonly string _Refx;
    }
}
