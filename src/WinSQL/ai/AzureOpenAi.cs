using System.Collections.Generic;
using System.IO;
using App.Core;

namespace WinSQL.ai
{
    /// <summary>
    /// Azure OpenAI: the OpenAI chat API served from the endpoint of the user's Azure resource.
    /// </summary>
    internal class AzureOpenAi : OpenAi
    {
        /// <inheritdoc />
        public override List<AiGuiLabel> GetGuiLabels()
        {
            var labels = new List<AiGuiLabel>
            {
                new(GlEndpointUrl, "String. Chat completions URL of your Azure OpenAI resource.", GetBaseUrl(), AiInputType.Text),
                new(GlApiKey, "String. Azure OpenAI API key.", GetApiKey(), AiInputType.Password),
                new(GlModel, "String. Model deployment name.", GetModel(), AiInputType.Text)
            };
            return labels;
        }

        /// <inheritdoc />
        protected override string GetBaseUrl()
        {
            // The public OpenAI URL is no Azure endpoint: the template is shown instead, and
            // ValidateConnection rejects it until the user enters the resource's URL.
            var url = base.GetBaseUrl();
            return url == OPEN_AI_DEFAULT_URL ? DUMMY_AZURE_URL : url;
        }

        /// <inheritdoc />
        protected override bool IsAzureOpenAi()
        {
            return true;
        }

        /// <inheritdoc />
        protected override string GetSavedModelFile()
        {
            return Path.Combine(FileHelper.GetAppDataPath(), "AzureOpenAi_available_models.json");
        }

        /// <inheritdoc />
        public override string GetProviderName()
        {
            return AiProviderFactory.PvAzureOpenAi;
        }
    }
}
