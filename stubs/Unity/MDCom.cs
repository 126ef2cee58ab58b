// Stand-in for the MDCom ad SDK wrapper (ad networks are not rebuilt): a reward video counts as watched.
public class MDCom : AdNetworkStandIn<MDCom>
{
}
