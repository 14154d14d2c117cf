/*
 * Exception type for JSON errors, with constructors for a plain message, an offending parser token
 * or an offending character code, each optionally wrapping an inner exception.
 */
using System;


namespace LitJson
{
    public class JsonException : ApplicationException
    {
        public JsonException() : base()
        {
        }

        /// <summary>
        /// Internal overloads serve the parsing code; the token is formatted into the message
        /// through its string form.
        /// </summary>
        internal JsonException(ParserToken token) :
            base(String.Format(
                     "Invalid token '{0}' in input string", token))
        {
        }

        internal JsonException(ParserToken token,
                               Exception inner_exception) :
            base(String.Format(
                     "Invalid token '{0}' in input string", token),
                 inner_exception)
        {
        }

        /// <summary>
        /// The int is cast to char so the message shows the character itself; for example, 65 is
        /// printed as 'A'.
        /// </summary>
        internal JsonException(int c) :
            base(String.Format(
                     "Invalid character '{0}' in input string", (char) c))
        {
        }

        internal JsonException(int c, Exception inner_exception) :
            base(String.Format(
                     "Invalid character '{0}' in input string", (char) c),
                 inner_exception)
        {

        }

        public JsonException(string message) : base(message)
        {
        }

        public JsonException(string message, Exception inner_exception) :
            base(message, inner_exception)
        {
        }
    }
}
