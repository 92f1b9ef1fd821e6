using System.Collections.Generic;
using System.IO;
using App.Core;

namespace WinSQL.ai
{
    /// <summary>
    /// Google Gemini through its OpenAI-compatible chat API.
    /// </summary>
    internal class GoogleAi : OpenAi
    {
        public const string GEMINI_DEFAULT_URL = "https://generativelanguage.googleapis.com/v1beta/openai/chat/completions";

        /// <inheritdoc />
        public override List<AiGuiLabel> GetGuiLabels()
        {
            // The URL field shows GetBaseUrl, so it shows the Gemini endpoint rather than the
            // inherited OpenAI default.
            var labels = new List<AiGuiLabel>
            {
                new(GlApiKey, "String. Google Gemini API key.", GetApiKey(), AiInputType.Password),
                new(GlModel, "String. Model name.", GetModel(), AiInputType.Text),
                new(GlEndpointUrl, "String. Chat completions URL of the Gemini API.", GetBaseUrl(), AiInputType.Text)
            };
            return labels;
        }

        /// <inheritdoc />
        protected override string GetBaseUrl()
        {
            var url = base.GetBaseUrl();
            // The inherited OpenAI default is swapped for the Gemini endpoint, so a provider left
            // on that default calls Gemini. Any other URL is used as given.
            return url == OPEN_AI_DEFAULT_URL ? GEMINI_DEFAULT_URL : url;
        }

        /// <inheritdoc />
        protected override string GetDefaultModelName()
        {
            return "gemini-2.5-flash";
        }

        /// <inheritdoc />
        protected override string GetModel()
        {
            // This reads the same key as the OpenAI model setting. When the key is absent, the
            // Gemini default model is used.
            return Configuration.TryGetValue(OpenAiModelConfigKey, out var model) ? model : GetDefaultModelName();
        }

        /// <inheritdoc />
        protected override string GetSavedModelFile()
        {
            // Each provider has its own cache file, so saved model lists of different providers
            // never mix.
            return Path.Combine(FileHelper.GetAppDataPath(), "GoogleAi_available_models.json");
        }

        /// <inheritdoc />
        public override string GetProviderName()
        {
            return AiProviderFactory.PvGoogle;
        }
    }
}
