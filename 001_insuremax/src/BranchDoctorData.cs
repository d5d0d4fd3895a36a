/*
 * Holds one locator reply: its status string and a list of LocatorInfoList offices.
 */
using System.Collections.Generic;

namespace insuremax
{
    public class BranchDoctorData
    {
        public string status { get; set; }
        public List<LocatorInfoList> locatorInfoList { get; set; }
    }
}
