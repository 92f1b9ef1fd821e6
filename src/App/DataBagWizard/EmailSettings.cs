namespace App.DataBagWizard
{
    /// <summary>
    /// The sender and recipients of a mail, as edited in EmailSettingsForm.
    /// </summary>
    public class EmailSettings
    {
        public string Recipients { get; set; }

        public string SenderName { get; set; }

        public string SenderEmail { get; set; }
    }
}
