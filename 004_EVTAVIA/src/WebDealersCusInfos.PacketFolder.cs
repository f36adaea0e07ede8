namespace EVTAVIA
{
    /// <summary>The data packets made for the dealers' customers, under /DBPacket/Dealers/.</summary>
    public partial class WebDealersCusInfos : WebUsers
    {
        protected override string PacketFolder { get { return "/DBPacket/Dealers/"; } }
    }
}
