using PeltaZa.Common.Model.Model.Interface;

namespace PeltaZa.Common.SendGrid.Model.Mail
{
    /// <summary>
    /// A recipient with its role given by Type.
    /// </summary>
    public class EmailContactCommon : IEmailContact
    {
        #region properties

        public string Name { get; set; }
        public string EmailAddress { get; set; }
        public EmailContactType Type { get; set; }

        #endregion properties
    }
}
