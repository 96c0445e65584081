/*
 * Holds one account's icon, caption, username, password and web site as settable strings that
 * start empty rather than null, plus a NoAction flag.
 */
using System;

namespace WebAccountCC
{
    /// <summary>
    /// WebAccount.xml 中的一个 Account
    /// </summary>
    public class WebAccount
    {
        public string Icon { get; set; } = String.Empty;
        public string Caption { get; set; } = String.Empty;
        public string Username { get; set; } = String.Empty;
        public string Password { get; set; } = String.Empty;
        public string WebSite { get; set; } = String.Empty;
        public bool NoAction { get; set; }
    }
}
