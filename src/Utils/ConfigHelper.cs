/*
 * Reads appsettings.json once, in the static constructor, into a shared configuration that
 * GetValue queries by key; the file is required and is reloaded when it changes on disk.
 */
using Microsoft.Extensions.Configuration;
using System;
using System.IO;

namespace Utils
{
    public static class ConfigHelper
    {
        private static IConfiguration _configuration;

        static ConfigHelper()
        {
            var configFilePath = "appsettings.json";
            var rootDir = AppContext.BaseDirectory;
            rootDir = rootDir.Replace("\\", "/");
            var configPath = rootDir + "/" + configFilePath;

            if (!File.Exists(configPath))
            {
                // Falls back to the folder before the first "/bin", e.g. "C:/app/bin/Debug/" gives
                // "C:/app/appsettings.json".
                var index = rootDir.IndexOf("/bin");
                configPath = rootDir.Substring(0, index) + "/" + configFilePath;
            }

            _configuration = new ConfigurationBuilder().AddJsonFile(configPath, false, true).Build();
        }

        public static string GetValue(string key)
        {
            return _configuration.GetSection(key).Value;
        }
    }
}
