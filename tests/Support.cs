using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Stubs;
using Xunit;

// One form at a time, and the clients' base URLs are static: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ArbitrageMaximum.Tests
{
    /// <summary>
    /// Reaches the form's and the clients' private members, and drives the form as the program does.
    /// </summary>
    internal static class Support
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static readonly ExchangeStandIn StandIn = new ExchangeStandIn();

        public static T Get<T>(this object target, string field) => (T)target.GetType().GetField(field, Any).GetValue(target);

        public static void Set(this object target, string field, object value) => target.GetType().GetField(field, Any).SetValue(target, value);

        public static void SetStatic(Type type, string field, object value) => type.GetField(field, Any).SetValue(null, value);

        /// <summary>
        /// The program's string store, for the keys the form reads and writes under.
        /// </summary>
        public static string Key(int key) => (string)typeof(Main).Assembly.GetType("AppResources.ResourceEntries").GetMethod("vDOPDxjwiX", Any).Invoke(null, new object[] { key });

        public static string ConfigFile => Application.StartupPath + Key(1156);

        /// <summary>
        /// The clients' base-URL settings, pointed at a host such as the stand-in.
        /// </summary>
        public static void PointClientsAt(string url)
        {
            SetStatic(typeof(Binance), "url", url);
            SetStatic(typeof(HitBTC), "url", url);
            SetStatic(typeof(Bittrex), "apiBase", url + "/api/v1.1");
            SetStatic(typeof(BitFinex), "ApiUrl", url);
            SetStatic(typeof(CoinExchange), "Api_Url", url + "/v1/public/");
            SetStatic(typeof(LiveCoin), "baseUrl", url + "/");
            SetStatic(typeof(YoBit), "baseUrl", url + "/");
        }

        /// <summary>
        /// A new main window, shown, so that Load has run.
        /// </summary>
        public static Main Open()
        {
            Main form = new Main();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static void PumpUntil(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(30), "timed out");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Apply, as onStarting leaves the form (the settings panel enabled), then waits for the
        /// scan that Apply starts.
        /// </summary>
        public static void Apply(Main form)
        {
            form.Get<GroupBox>("scanSettingsGroup").Enabled = true;
            form.Get<Button>("applyButton").PerformClick();
            PumpUntil(() => !form.Get<bool>("isRunning"));
        }

        public static string Ini(string section, string key)
        {
            var value = new System.Text.StringBuilder(255);
            Main.Win32.GetPrivateProfileString(section, key, "", value, 255, ConfigFile);
            return value.ToString();
        }
    }
}
