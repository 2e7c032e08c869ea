/*
 * Implements IIllegalHttpStatusCodeBehavior with every handler empty. Bad status codes, timeouts
 * and failed requests are ignored here: no dialog is shown, the 401 flag on Program is not set,
 * and no restart happens.
 */
namespace DosingChecker.Config
{
    internal class BffIllegalHttpStatusCodeSuspendMessageBoxBehavior : WebService.Rest.Config.IIllegalHttpStatusCodeBehavior
    {
        public void BadRequest400(string message)
        {
        }

        public void Unauthorized401(string message)
        {
        }

        public void Forbidden403(string message)
        {
        }

        public void NotFound404(string message)
        {
        }

        public void InternalServerError500(string message)
        {
        }

        public void ServiceUnavailable503(string message)
        {
        }

        public void OtherBadStatusCode(int statusCode, string message)
        {
        }

        public void TimeoutFailed(string message)
        {
        }

        public void RequestFailed(string message)
        {
        }
    }
}
