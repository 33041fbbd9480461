/*
 * Holds a firewall policy: whether it is enabled, an integer list flag, and its domain names.
 */
using System.Collections.Generic;

namespace Utility.Model
{
    /// <summary>
    /// FirewallPolicyModel
    /// </summary>
    public class FirewallPolicyModel
    {
        public bool PolicyEnabled { get; set; }
        public int IsBlacklist { get; set; }
        public List<string> DomainNames { get; set; }
    }
}
