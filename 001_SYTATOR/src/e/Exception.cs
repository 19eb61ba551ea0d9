/*
 * Defines serializable exception types for C++ module load failures. e.Exception and
 * ModuleLoadException only forward messages, inner exceptions and serialization data to
 * System.Exception. ModuleLoadExceptionHandlerException adds a nested exception raised after the
 * primary one. It writes that exception to serialization data under the key NestedException and
 * restores it in its deserialization constructor. ToString lays out the type, message, primary and
 * nested exceptions in labelled sections.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Windows.Forms;

namespace e
{
    [ Serializable ]
    internal class Exception : System.Exception
    {
        /// <summary>
        /// The deserialization constructor has no extra fields to restore, so base state is all
        /// there is.
        /// </summary>
        protected Exception (SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public Exception(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        public Exception(string message) : base(message)
        {
        }
    }

    [ Serializable ]
    internal class ModuleLoadException : System.Exception
    {

        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        protected ModuleLoadException (SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public ModuleLoadException(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        public ModuleLoadException(string message) : base(message)
        {
        }
    }

    [ Serializable ]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException 
    {
        #region Fields

        /// <summary>
        /// Placeholders: {0} is the runtime type, {1} the message, {2} the inner (primary)
        /// exception text and {3} the nested exception text.
        /// </summary>
        private const string formatString =
            "\n{0}: {1}\n--- Start of primary exception ---\n{2}"
            + "\n--- End of primary exception ---\n\n--- Start of "
            + "nested exception ---\n{3}\n--- End of nested exception ---\n";
        System.Exception nestedException;

        #endregion Fields
        #region Constructors

        protected ModuleLoadExceptionHandlerException(SerializationInfo info,
                                                      StreamingContext context) : base(info, context)
        {
            // Reads back the value that GetObjectData stores, so the key string must match in both
            // places.
            NestedException = (System.Exception)info.GetValue("NestedException", typeof(System.Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        #endregion Constructors

        #region Properties

        public System.Exception NestedException
        {
            get
            {
                return nestedException;
            }

            set
            {
                nestedException = value;
            }
        }
        #endregion Properties

        #region Methods

        public override string  ToString()
        {
            object[] Param = new object[4];

            // A null inner or nested exception becomes an empty string. With neither set, the
            // output is the type and message followed by two labelled sections with empty bodies.
            String InnerExceptionText = (InnerException != null) ? InnerException.ToString() : String.Empty;
            String NestedExceptionText = (NestedException != null) ? NestedException.ToString() : String.Empty;
            // GetType gives the most derived runtime type, so a subclass prints its own name in
            // the header.
            Param[0] = GetType();
            Param[1] = (Message != null) ? Message : String.Empty;
            Param[2] = (InnerExceptionText != null) ? InnerExceptionText : String.Empty;
            Param[3] = (NestedExceptionText != null) ? NestedExceptionText : String.Empty;

            return string.Format(formatString, Param);

        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info,
                                           StreamingContext context)
        {
            // Base data is written first, then the nested exception under the same key the
            // serialization constructor reads.
            base.GetObjectData(info, context);
            info.AddValue("NestedException", NestedException, typeof(System.Exception));
        }

        #endregion Methods
    }
}
