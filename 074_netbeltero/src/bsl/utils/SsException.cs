/*
 * Exception type that can carry a category; only the ExceptionType constructor sets it, so the
 * other constructors leave it at the enum default, UserCancel.
 */
using System;

namespace net.beltero.bsl.utils
{
    public class SsException : Exception
    {
        public enum ExceptionType
        {
            UserCancel,
            NotExist,
            INVALID_INPUT
        }

        public ExceptionType exceptionType;

        public SsException()
        {
        }

        public SsException(string message)
            : base(message)
        {
        }

        public SsException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Passes no message to the base, so Message falls back to the framework's default text.
        /// </summary>
        public SsException(ExceptionType exceptionType)
        {
            this.exceptionType = exceptionType;
        }
    }

}
