/*
 * Carries a model reply together with an error flag and message.
 */
namespace WinSQL.ai
{
    public class AiResponse
    {
 
        /// <summary>
        /// The defaults describe success: no error and an empty message.
        /// </summary>
        public AiResponse(string response, bool isError = false, string errorMessage = "")
        {
            Response = response;
            IsError = isError;
            ErrorMessage = errorMessage;
        }
        #region properties

        public string Response { get; set; }

        public bool IsError { get; set; }

        public string ErrorMessage { get; set; }
        #endregion properties

    }
}
