using System;

namespace UpdateUtil.Controls
{
    /// <summary>
    /// Provides easy access to the html browser gui of the updater.
    /// </summary>
    public class HtmlPages
    {
        /// <summary>
        /// Static fields are initialized once, when the class is first used, so every title and
        /// description here is read in the language that is active at that moment. Later language
        /// changes take effect only through ReloadPages.
        /// </summary>
        private static HtmlLoginPage loginPage = new HtmlLoginPage(global::UpdateUtil.Properties.Resources.login, Lang.Singleton["uu.login"], string.Empty);

        private static HtmlProgressPage waitLogin = new HtmlProgressPage(global::UpdateUtil.Properties.Resources.progress, Lang.Singleton["uu.login.connecting"], string.Empty);

        /// <summary>
        /// The description text has the %scanfordevices% placeholder replaced by the translated
        /// scan label, so the finished text carries the current wording of that action.
        /// </summary>
        private static HtmlDevicePage waitDevice = new HtmlDevicePage(global::UpdateUtil.Properties.Resources.deviceWait, Lang.Singleton["uu.device.connect"], Lang.Singleton["uu.devices.waiting.desc"].Replace("%scanfordevices%", Lang.Singleton["uu.device.scan"]));

        /// <summary>
        /// Title and description stay empty because this one progress page is shared by different
        /// waits. Callers are expected to fill in the text.
        /// </summary>
        private static HtmlProgressPage wait = new HtmlProgressPage(global::UpdateUtil.Properties.Resources.progress, string.Empty, string.Empty);

        private static HtmlDevices devicesPage = new HtmlDevices(global::UpdateUtil.Properties.Resources.connectDevice, Lang.Singleton["uu.device.select"], string.Empty);

        private static HtmlPage langSelection = new HtmlPage(global::UpdateUtil.Properties.Resources.selectLang, Lang.Singleton["uu.lang.select"], string.Empty);

        private static HtmlMessagePage updatePage = new HtmlMessagePage(global::UpdateUtil.Properties.Resources.message, Lang.Singleton["uu.update"], string.Empty);

        /// <summary>
        /// Shares the message resource with the update page but starts with no title, so each
        /// caller supplies its own text.
        /// </summary>
        private static HtmlMessagePage message = new HtmlMessagePage(global::UpdateUtil.Properties.Resources.message, string.Empty, string.Empty);

        private static HtmlRegisterPage register = new HtmlRegisterPage(global::UpdateUtil.Properties.Resources.register, Lang.Singleton["uu.account.create"], string.Empty);

        /// <summary>
        /// Reloads all html pages.
        /// </summary>
        public static void ReloadPages()
        {
            // Fields are replaced one at a time. If a constructor or lookup throws, the fields
            // assigned before it hold new pages and the rest keep the old ones, so the pages can
            // end up in mixed languages.
            try
            {
                // Each page is built again as a new object. Anything that kept a reference to an
                // old page still holds it and does not see the new text.
                loginPage = new HtmlLoginPage(global::UpdateUtil.Properties.Resources.login, Lang.Singleton["uu.login"], string.Empty);
                waitLogin = new HtmlProgressPage(global::UpdateUtil.Properties.Resources.progress, Lang.Singleton["uu.login.connecting"], string.Empty);
                waitDevice = new HtmlDevicePage(global::UpdateUtil.Properties.Resources.deviceWait, Lang.Singleton["uu.device.connect"], Lang.Singleton["uu.devices.waiting.desc"].Replace("%scanfordevices%", Lang.Singleton["uu.device.scan"]));
                wait = new HtmlProgressPage(global::UpdateUtil.Properties.Resources.progress, string.Empty, string.Empty);
                devicesPage = new HtmlDevices(global::UpdateUtil.Properties.Resources.connectDevice, Lang.Singleton["uu.device.select"], string.Empty);
                langSelection = new HtmlPage(global::UpdateUtil.Properties.Resources.selectLang, Lang.Singleton["uu.lang.select"], string.Empty);
                updatePage = new HtmlMessagePage(global::UpdateUtil.Properties.Resources.message, Lang.Singleton["uu.update"], string.Empty);
                message = new HtmlMessagePage(global::UpdateUtil.Properties.Resources.message, string.Empty, string.Empty);
                register = new HtmlRegisterPage(global::UpdateUtil.Properties.Resources.register, Lang.Singleton["uu.account.create"], string.Empty);
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so callers are not told that the reload
                // failed.
                Log.Singleton.Add("HtmlPages : ReloadPages : " + e.ToString());
            }
        }

        /// <summary>
        /// The login site.
        /// </summary>
        public static HtmlLoginPage Login
        {
            get
            {
                // Returns whatever the last load produced. Getters are not cached, so a read after
                // ReloadPages gets the new instance.
                return loginPage;
            }
        }

        /// <summary>
        /// The waiting for login data site.
        /// </summary>
        public static HtmlProgressPage WaitLogin
        {
            get
            {
                return waitLogin;
            }
        }

        /// <summary>
        /// The device connection site.
        /// </summary>
        public static HtmlDevicePage WaitDevice
        {
            get
            {
                return waitDevice;
            }
        }

        /// <summary>
        /// The device wait site.
        /// </summary>
        public static HtmlProgressPage Wait
        {
            get
            {
                return wait;
            }
        }

        /// <summary>
        /// The device selection.
        /// </summary>
        public static HtmlDevices DeviceSelection
        {
            get
            {
                return devicesPage;
            }
        }

        /// <summary>
        /// The available languages.
        /// </summary>
        public static HtmlPage LangSelection
        {
            get
            {
                return langSelection;
            }
        }

        /// <summary>
        /// The update available page - can be closed.
        /// </summary>
        public static HtmlMessagePage UpdatePage
        {
            get
            {
                return updatePage;
            }
        }

        /// <summary>
        /// The message page - doesn't close automatically.
        /// </summary>
        public static HtmlMessagePage Message
        {
            get
            {
                return message;
            }
        }

        /// <summary>
        /// The register site.
        /// </summary>
        public static HtmlRegisterPage Register
        {
            get
            {
                return register;
            }
        }
    }
}
