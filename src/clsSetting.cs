/*
 * Saves the user settings after reassigning every value so that each one is written.
 */
using System;
using System.Configuration;
using webscrsvr.Properties;

namespace webscrsvr
{
    /// <summary>
    /// ユーザー設定（settings.Default）の保存
    /// </summary>
    public class clsSetting
    {
        /// <summary>
        /// 現在の設定値を user.config に保存します
        /// </summary>
        public void save()
        {
            // Mono は一度も代入されていない既定値を空の値で書き込むため、すべて代入し直してから保存します
            foreach (SettingsPropertyValue value in settings.Default.PropertyValues)
            {
                // Setting PropertyValue marks the value as changed, so Save writes it even when it
                // still holds the default.
                value.PropertyValue = value.PropertyValue;
            }
            settings.Default.Save();
        }
    }
}
