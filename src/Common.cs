/*
 * Holds definitions shared by the forms: the display modes of frmBrowser, and a licence check that
 * compares the stored LicenceCode setting with the lowercase hexadecimal MD5 of a fixed string.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using webscrsvr.Properties;

namespace webscrsvr
{
    /// <summary>
    /// 各フォーム共通の定義
    /// </summary>
    public class Common
    {
        /// <summary>
        /// frmBrowser の表示状態
        /// </summary>
        public enum c_Mode
        {
            /// <summary>ページ読み込み中（カバーは不透明）</summary>
            ReadWebSite,
            /// <summary>スクロール中（カバーが 0.5 まで薄くなる）</summary>
            ScrollPage,
            /// <summary>次のページへ移る前にカバーを不透明に戻す</summary>
            LightDownPage
        }

        /// <summary>
        /// ライセンス登録済みかを調べます。frmOption.btnLicence_Click が受理したコードについて
        /// 保存する値（変換後のコードの MD5、小文字16進）が LicenceCode にある時だけ true です。
        /// </summary>
        public static bool CheckLicence()
        {
            var md5 = new MD5CryptoServiceProvider();
            var hash = md5.ComputeHash(Encoding.UTF8.GetBytes("ECUE3ASP1RM7F4W1"));
            var result = new StringBuilder();
            foreach (var b in hash)
            {
                // "x2" writes each byte as two lowercase hex digits, so the 16-byte hash becomes
                // 32 characters.
                result.Append(b.ToString("x2"));
            }
            // The string comparison is ordinal, so a stored code written in uppercase does not
            // match.
            return settings.Default.LicenceCode == result.ToString();
        }
    }
}
