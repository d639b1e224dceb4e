/*
 * A plain, mutable record of one server exchange (outcome flags, body, message, token, status code
 * and retry count) with no behaviour of its own.
 */
namespace App.Scheduling
{
    public sealed class ServerResponse
    {
        public bool Success { get; set; }

        public bool IsNetworkError { get; set; }

        public bool IsValid { get; set; }

        public bool IsRetryable { get; set; }

        public string Body { get; set; }
        public string Message { get; set; }
        public string Token { get; set; }
        public int StatusCode { get; set; }
        public int RetryCount { get; set; }
    }
}
