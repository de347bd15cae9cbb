using System.Collections.Generic;
using System.Linq;

namespace Platform.Uri
{
    /// <summary>
    /// Query parameters in the order they were set, escaped when written.
    /// </summary>
    public class NetUriQuery : OrderedDictionary<string, string>
    {
        public override string ToString()
        {
            return string.Join("&", this.Select(p => System.Uri.EscapeDataString(p.Key) + "=" + System.Uri.EscapeDataString(p.Value)));
        }
    }
}
