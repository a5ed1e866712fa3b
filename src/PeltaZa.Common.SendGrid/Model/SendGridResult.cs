/*
 * Outcome wrapper for the service calls. The data constructor marks success but leaves Message
 * null, while the parameterless one marks success with an empty Message.
 */
namespace PeltaZa.Common.SendGrid.Model
{
    public class SendGridResult<T>
    {
        public SendGridResult(bool isSuccess, string message)
        {
            Message = message;
            IsSuccess = isSuccess;
        }

        public SendGridResult(T data)
        {
            Data = data;
            IsSuccess = true;
        }

        public SendGridResult()
        {
            IsSuccess = true;
            Message = "";
        }

        public T Data { get; set; }
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
    }
}
