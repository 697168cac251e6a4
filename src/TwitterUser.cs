/*
 * Holds one Twitter user's profile fields as public strings that start empty, plus a bitmap that
 * stays null until a caller assigns one.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Drawing;
using webscrsvr.Properties;

namespace webscrsvr
{
    public class TwitterUser
    {
        public string UserID = "";
        public string ScreenName = "";
        public string TimeZone = "";
        public string Name = "";
        public string URL = "";
        public string Location = "";
        public string ProfileImageUrl = "";

        public Bitmap bmImage = null;
    }
}
