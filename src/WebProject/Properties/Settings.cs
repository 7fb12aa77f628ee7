/*
 * Application settings class with a shared Default instance, created lazily on first access and
 * wrapped with SettingsBase.Synchronized. Its four constructors only forward an owner component, a
 * settings key, or both to ApplicationSettingsBase.
 */
using RemObjects.Elements.Web;
using RemObjects.Elements.RTL;
using System.Configuration;
using System.ComponentModel;

namespace WebProject.Properties {
    internal class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings fDefaultInstance;

    public static Settings Default {
      get {
        if (fDefaultInstance == null) {
          // Synchronized marks the new instance as synchronized and returns that same instance,
          // which is why the cast back to Settings holds.
          fDefaultInstance = (Settings)global::System.Configuration.SettingsBase.Synchronized(new Settings());
        }
        return fDefaultInstance;
      }
    }

        public Settings(IComponent owner, string settingsKey)
            : base(owner, settingsKey) {
        }

        public Settings(string settingsKey)
            : base(settingsKey) {
        }

        public Settings(IComponent owner)
            : base(owner) {
        }

        public Settings() {
        }
    }
}
