/*
 * Maps a provider display name to a concrete AiProvider and checks whether AI chat is usable under
 * the stored preferences. CreateProvider matches only the exact, case-sensitive names below,
 * returns null for anything else, and calls Initialize on each provider it builds. IsConfigured
 * requires the chat-enabled preference and a non-empty provider name before creating a provider.
 */
using System.Collections.Generic;

using WinSQL.Config;

using App.Core;
using Resources2;

namespace WinSQL.ai
{
    internal class AiProviderFactory 
    {
        // Supported LLMs
        public const string                     PvGoogle = "Google Gemini";
        public const string                     PvOpenAi = "ChatGPT/OpenAI";
        public const string                     PvOllama= "Ollama";
        public const string                     PvAzureOpenAi = "Azure OpenAI";
        public const string                     PvMetaLlama = "Meta Llama";

        #region methods
        public AiProvider CreateProvider(string providerName)
        {
            AiProvider instance = null;

            switch (providerName)
            {
                case PvGoogle:
                    instance = new GoogleAi();
                   break;

                case PvOpenAi:
                    instance = new OpenAi();
                    break;

                case PvOllama:
                    instance = new OllamaAi();
                    break;

                case PvAzureOpenAi:
                    instance = new AzureOpenAi();
                    break;

                case PvMetaLlama:
                    instance = new MetaLlama();
                    break;

            }

            // Unknown names return null before Initialize is reached, so callers must check for
            // null.
            if (instance == null)
            {
                return null;
            }

            // initialize to read the configuration file
            instance.Initialize();

            return instance;

        }

        public AiProvider CreateProvider()
        {
            return CreateProvider(WinSqlPref.GetInstance().AiProviderName);
        }

        /// <summary>
        /// Returns a new list on each call, in the same order as the constants, so callers may
        /// modify it.
        /// </summary>
        public List<string> GetAvailableProviders()
        {
            return new List<string>() { PvGoogle, PvOpenAi, PvOllama, PvAzureOpenAi, PvMetaLlama};
        }

        public bool IsConfigured()
        {
            if (!WinSqlPref.GetInstance().AiChatEnabled)
            {
                return false;
            }

            if (string.IsNullOrEmpty(WinSqlPref.GetInstance().AiProviderName))
            {
                return false;
            }

            AiProvider provider = CreateProvider();

            if (provider == null)
            {
                Logger.PrintOut(Logger.LogLevel.Error2, Constants.AIProviderUnsupported+ WinSqlPref.GetInstance().AiProviderName);

                return false;
            }

            // Initialize runs a second time here, reading the config file again after
            // CreateProvider already did.
            return (provider.Initialize());

        }
        #endregion methods
    }
}
