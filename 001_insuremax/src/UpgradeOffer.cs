namespace insuremax
{
    public class UpgradeOffer
    {
        public BLISM BLISM { get; set; }
    }

    /// <summary>
    /// The offer for this product: SHOW and EVERYTIME are "Y" or "N", SCOMBCHECK hides it from SCOMB users.
    /// </summary>
    public class BLISM
    {
        public string SHOW { get; set; }
        public string EVERYTIME { get; set; }
        public string SCOMBCHECK { get; set; }
    }
}
