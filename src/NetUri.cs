namespace Platform.Uri
{
    /// <summary>
    /// An absolute address with the parameters of Query.
    /// </summary>
    public class NetUri
    {
        private System.Uri _Address;

        public NetUriQuery Query { get; set; }

        public static implicit operator NetUri(string address)
        {
            return new NetUri { _Address = new System.Uri(address) };
        }

        public override string ToString()
        {
            return _Address.GetLeftPart(System.UriPartial.Path) + "?" + Query;
        }
    }
}
