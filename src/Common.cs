/*
 * Reads appSettings values from the executable's own configuration file, keeping that section
 * encrypted on disk. GetSettingValue first encrypts and saves the section, then reopens the file,
 * unprotects it in memory and stores its settings in the shared m_keyValueCollection, from which
 * the key is read. Failures are swallowed: the helpers return false and the lookup returns null.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace PrinoVex.Excel2vCard
{
    class Common
    {
        public static string ProductName = "Excel To vCard Converter";
        public static string COMPANY = "PrinoVex";
        /// <summary>
        /// Replaced by decryptConfigSection and read by GetSettingValue; while it is empty,
        /// GetSettingValue returns null.
        /// </summary>
        public static KeyValueConfigurationCollection m_keyValueCollection = new KeyValueConfigurationCollection();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool encryptConfigSection(String p_strSectName)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                ConfigurationSection section = config.GetSection(p_strSectName);
                // Encrypting only when the section is unprotected means repeat calls leave the
                // file unchanged.
                if (!section.SectionInformation.IsProtected)
                {
                    section.SectionInformation.ProtectSection("DataProtectionConfigurationProvider");
                    // ForceSave with Full mode makes Save write the section even though only its
                    // protection changed.
                    section.SectionInformation.ForceSave = true;
                    config.Save(ConfigurationSaveMode.Full);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool decryptConfigSection(String p_strSectName)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                ConfigurationSection section = config.GetSection(p_strSectName);
                if (section.SectionInformation.IsProtected)
                {
                    // Un-protect the section.
                    section.SectionInformation.UnprotectSection();
                }
                // The unprotect above is never saved, so the file stays encrypted; settings come
                // from this in-memory copy.
                m_keyValueCollection = config.AppSettings.Settings;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String GetSettingValue(String keyName)
        {
            String strReturn = null;
            try
            {
                encryptConfigSection("appSettings");
                decryptConfigSection("appSettings");
                Configuration config = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
                ConfigurationSection section = config.GetSection("appSettings");
                if (m_keyValueCollection.Count != 0)
                {
                    if (section.SectionInformation.IsProtected)
                    {
                        // Un-protect the section.
                        section.SectionInformation.UnprotectSection();
                    }
                    // An absent key gives a null entry whose Value throws, and the empty catch
                    // turns that into a null return.
                    strReturn = m_keyValueCollection[keyName].Value;
                }

            }
            catch (Exception)
            {
            }
            return strReturn;
        }
    }
}
