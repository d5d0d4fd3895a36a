/*
 * Holds five string fields for one branch: code, name, type, address and pin.
 */
namespace insuremax
{
    public class LicBranchParams
    {
        public string BranchCode { get; set; }
        public string BranchName { get; set; }
        public string BranchType { get; set; }
        public string BranchAddress { get; set; }
        public string BranchPin { get; set; }
    }
}
