using System;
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
            settings.Default.Save();
        }
    }
}
