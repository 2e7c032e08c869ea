/*
 * Holds an error response body's message; reading or writing it turns null into an empty string.
 */
namespace Velnelin.Http.FkV1
{
    public class ErrorRestResponseDto
    {
        private string _message;

        public string Message
        {
            get { return this._message ?? string.Empty; }
            set { this._message = value ?? string.Empty; }
        }
    }
}
