/*
 * Keeps start-up state in static fields shared by the whole process. Initialize must run first,
 * because it creates the known-counts dictionary and sets the portable or debug flag when an
 * argument, lowercased, equals one of two switch strings. The Read methods only return the fields,
 * so ReadKnownCounts gives null before Initialize has run.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using NLog;
using System.Threading;
using System.Xml.XPath;

namespace App.Dialogs {
    internal static class ApplicationState {
        #region Private Static Methods

        private static void ResetLayout(SettingsRoot settings) {
            // The whole layout is swapped for a new default instance, and the old object is not
            // modified.
            settings.Layout = new LayoutSettings();
        }

        #endregion

        #region Private Static Variables

        private static Dictionary<string, int> knownCounts;
        private static Mutex instanceMutex;
        private static bool firstRun, portable, debug;

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Reads the command line: the first switch makes the program portable, the second turns
        /// on debugging. Other arguments are left alone.
        /// </summary>
        public static void Initialize(string[] args) {
            // Each call starts with a new empty dictionary.
            ApplicationState.knownCounts = new Dictionary<string, int>();

            foreach (string arg in args) {
                string key = ToLowerKey(arg);

                // Flags only ever change from false to true, so a repeated switch has no further
                // effect.
                if (MatchesFirstSwitch(key))
                    ApplicationState.portable = true;
                else if (MatchesSecondSwitch(key))
                    ApplicationState.debug = true;
            }
        }

        public static Dictionary<string, int> ReadKnownCounts() { return ApplicationState.knownCounts; }

        public static bool ReadFirstRun() { return ApplicationState.firstRun; }

        public static bool ReadPortable() { return ApplicationState.portable; }

        public static bool ReadDebug() { return ApplicationState.debug; }

        public static DateTime ReadBuildDate() {
            // ParseExact throws FormatException unless the string fits the format exactly, and the
            // invariant culture keeps the result the same on every user's locale.
            return DateTime.ParseExact(AppStrings.bav(), AppStrings.baw(), System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

        #region Private Static Methods
        private static string ToLowerKey(string argument) {
            // Invariant lowercasing makes switch matching case-insensitive regardless of the
            // machine's culture.
            return argument.ToLowerInvariant();
        }

        private static bool MatchesFirstSwitch(string key) {
            return key == AppStrings.bax();
        }

        private static bool MatchesSecondSwitch(string key) {
            return key == AppStrings.bay();
        }

        #endregion
    }
}
