// Part of the stand-in of the BFF REST server (the server behind 013_WebServiceRest's repositories).
// The Lanrilor link settings of the facilities (seed.json "lanrilorFacilitySettings"): the
// institution (hozin / zikikan) each links to and how far its linkage stands. The Lanrilor
// allocation routes (Lanrilor.cs) read them; the settings routes of the management screen keep them.
using System;
using System.Collections.Generic;

namespace BffServer
{
    internal sealed partial class Store
    {
        public List<LanrilorFacilitySetting> LanrilorFacilitySettings { get; set; } = new List<LanrilorFacilitySetting>();
    }

    internal sealed class LanrilorFacilitySetting
    {
        public Guid FacilityId { get; set; }

        public string WsHozinCode { get; set; }

        public string WsZikikanCode { get; set; }

        public string WsZikikanKbn { get; set; }

        public string WsSysKbn { get; set; }

        public string WsKbtKbn { get; set; }

        public string WsKKikanCode { get; set; }

        public string WsKKikanName { get; set; }

        public string WsEncryptZikikan { get; set; }

        public DateTimeOffset? DosingResultLinkStartAt { get; set; }

        public bool IsResidentSyncStart { get; set; }

        public bool IsStaffSyncStart { get; set; }

        public bool IsResidentAllocationUi { get; set; }

        public bool IsStaffAllocationUi { get; set; }
    }
}
