/*
 * Exception types for the communication layer: one base type from ApplicationException and a
 * subclass with a fixed message for each failure.
 */
using System;

namespace SolnoRel
{
    public class error : ApplicationException
    {
        public error(string message)
            : base(message)
        {
        }
    }

    public class errorNOPORT : error
    {
        public errorNOPORT() : base("Comm port not initialized") { }
    }

    public class errorTIMEOUT : error
    {
        public errorTIMEOUT() : base("Timeout during communication") { }
    }

    public class errorFORMAT : error
    {
        public errorFORMAT() : base("Bad message format") { }
    }

    public class errorBADTYPE : error
    {
        public errorBADTYPE() : base("Bad message type") { }
    }
}
