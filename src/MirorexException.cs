/*
 * Defines an exception family rooted in ApplicationException so callers can catch every Mirorex
 * failure with one type; two subclasses add fixed default messages, and their other constructors
 * pass a caller's message and inner exception straight through.
 */
using System;

namespace Selnelin.Mirorex
{
    public class MirorexException : ApplicationException
    {
        public MirorexException()
            : base() { }

        public MirorexException(string Message)
            : base(Message) { }

        public MirorexException(string Message, Exception innerException)
            : base(Message, innerException) { }
    }

    public class MirorexNotInitializedException : MirorexException
    {
        private const string ERROR_TEXT = "Mirorex is not initialized. Please use [MirorexManager.Initialize(int,int)] method or add configuration keys: [MirorexAccountId] and [MirorexSdkId]";
        /// <summary>
        /// Only this parameterless constructor uses ERROR_TEXT, which names the Initialize(int,int)
        /// call and the two configuration keys; a supplied message replaces it entirely.
        /// </summary>
        public MirorexNotInitializedException() : base(ERROR_TEXT) { }
        public MirorexNotInitializedException(string Message) : base(Message) { }
        public MirorexNotInitializedException(string Message, Exception innerException) : base(Message, innerException) { }
    }

    public class MirorexMissingConfigurationException : MirorexException
    {
        /// <summary>
        /// Repeats the key names from the not-initialized text, so renaming a key means updating
        /// both messages.
        /// </summary>
        private const string ERROR_TEXT = "Mirorex is missing configuration keys: [MirorexAccountId] and [MirorexSdkId]";
        public MirorexMissingConfigurationException() : base(ERROR_TEXT) { }
        public MirorexMissingConfigurationException(string Message) : base(Message) { }
        public MirorexMissingConfigurationException(string Message, Exception innerException) : base(Message, innerException) { }
    }
}
