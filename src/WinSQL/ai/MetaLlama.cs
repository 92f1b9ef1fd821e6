using System.Collections.Generic;
using System.IO;
using App.Core;

namespace WinSQL.ai
{
    /// <summary>
    /// Meta Llama through the OpenAI-compatible chat API of the Llama API.
    /// </summary>
    internal class MetaLlama : OpenAi
    {
        public const string LLAMA_DEFAULT_URL = "https://api.llama.com/compat/v1/chat/completions";

        /// <inheritdoc />
        public override List<AiGuiLabel> GetGuiLabels()
        {
            // The endpoint field shows GetBaseUrl, which gives the Llama URL in place of the
            // inherited OpenAI default.
            var labels = new List<AiGuiLabel>
            {
                new(GlApiKey, "String. Llama API key.", GetApiKey(), AiInputType.Password),
                new(GlModel, "String. Model name.", GetModel(), AiInputType.Text),
                new(GlEndpointUrl, "String. Chat completions URL of the Llama API.", GetBaseUrl(), AiInputType.Text)
            };
            return labels;
        }

        /// <inheritdoc />
        protected override string GetBaseUrl()
        {
            var url = base.GetBaseUrl();
            // A URL equal to the OpenAI default is replaced by the Llama endpoint. A URL set by
            // the user is kept.
            return url == OPEN_AI_DEFAULT_URL ? LLAMA_DEFAULT_URL : url;
        }

        /// <inheritdoc />
        protected override string GetDefaultModelName()
        {
            return "Llama-4-Maverick-17B-128E-Instruct-FP8";
        }

        /// <inheritdoc />
        protected override string GetModel()
        {
            // The model key is shared with the OpenAI setting. When it is missing, the Llama
            // default name is used.
            return Configuration.TryGetValue(OpenAiModelConfigKey, out var model) ? model : GetDefaultModelName();
        }

        /// <inheritdoc />
        protected override string GetSavedModelFile()
        {
            // The cache file is per provider, so the Llama model list is not read as another
            // provider's.
            return Path.Combine(FileHelper.GetAppDataPath(), "MetaLlama_available_models.json");
        }

        /// <inheritdoc />
        public override string GetProviderName()
        {
            return AiProviderFactory.PvMetaLlama;
        }
    }
}
