/*
 * Carries two failures from module loading: the primary one as InnerException and a second one,
 * raised while handling it, as NestedException. Serialization stores the nested exception under
 * the key NestedException, which the protected constructor reads back, so the two key strings must
 * match. ToString fills the format string with the type, the message and both exception texts,
 * using empty strings in place of nulls.
 */
namespace b
{
    using System;

    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholders: 0 is the type, 1 the message, 2 the primary (inner) exception and 3 the
        /// nested exception.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        private Exception _nestedException;

        protected ModuleLoadExceptionHandlerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            this.NestedException = (Exception) info.GetValue("NestedException", typeof(Exception));
        }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            this.NestedException = nestedException;
        }

        /// <summary>
        /// Calls the base first so the standard exception fields are written before the added
        /// NestedException entry.
        /// </summary>
        [System.Security.SecurityCritical]
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("NestedException", this.NestedException, typeof(Exception));
        }

        public Exception NestedException
        {
            get
            {
                return this._nestedException;
            }
            set
            {
                this._nestedException = value;
            }
        }

        /// <summary>
        /// For example, with the message "load", no inner exception and a set nested exception, the
        /// primary block is empty and the nested block holds NestedException.ToString(), each
        /// framed by its start and end marker lines.
        /// </summary>
        public override string ToString()
        {
            object[] args = new object[4];
            args[0] = base.GetType();
            args[1] = (base.Message != null) ? base.Message : string.Empty;
            string innerText = (base.InnerException != null) ? base.InnerException.ToString() : string.Empty;
            string nestedText = (this.NestedException != null) ? this.NestedException.ToString() : string.Empty;
            args[2] = (innerText != null) ? innerText : string.Empty;
            args[3] = (nestedText != null) ? nestedText : string.Empty;
            return string.Format(formatString, args);
        }
    }
}
