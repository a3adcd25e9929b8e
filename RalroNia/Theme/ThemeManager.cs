using System;
using System.Collections.Generic;
using System.Windows;
using DaldaTor;

namespace RalroNia.Theme
{
    /// <summary>
    /// Swaps the theme resource dictionary of the application: one dictionary for each look of the chat client.
    /// </summary>
    public static class ThemeManager
    {
        private static readonly Dictionary<string, Uri> _themes = new Dictionary<string, Uri>();
        private static ResourceDictionary _currentDictionary;
        private static string _currentTheme;

        /// <summary>
        /// Registers the themes that this library holds.
        /// </summary>
        public static void Load()
        {
            foreach (string name in new[] { "Office2013", "Office2010" })
                _themes[name] = new Uri("pack://application:,,,/RalroNia.Theme;component/Themes/" + name + ".xaml");
        }

        /// <summary>
        /// Applies a registered theme; an unknown name leaves the current one in place.
        /// </summary>
        public static void ChangeTheme(string name)
        {
            Uri source;
            if (name == null || !_themes.TryGetValue(name, out source))
            {
                CLogger.Warn("Unknown theme {0}, kept {1}", name, _currentTheme);
                return;
            }
            var dictionary = new ResourceDictionary { Source = source };
            var merged = Application.Current.Resources.MergedDictionaries;
            if (_currentDictionary != null)
                merged.Remove(_currentDictionary);
            merged.Add(dictionary);
            _currentDictionary = dictionary;
            _currentTheme = name;
        }

        public static string GetCurrentTheme()
        {
            return _currentTheme;
        }
    }
}
