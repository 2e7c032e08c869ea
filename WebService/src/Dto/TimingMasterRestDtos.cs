/*
 * JSON bodies for listing, loading, creating, updating and removing timings, each with a name and
 * a From/To TimeSpan pair. TimingMasterRestSharedItem also serves the timing list of the
 * allocation settings load, so changing its keys affects both screens.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace WebService.Rest.Dto
{
    public class TimingMasterLoadRestOutDto
    {
        [JsonProperty("timings")]
        public TimingMasterRestSharedItem[] Timings { get; set; }
    }

    /// <summary>
    /// Adds nothing to the shared item, giving the load-by-ID response its own type with the same
    /// four keys.
    /// </summary>
    public class TimingMasterLoadByIdRestOutDto : TimingMasterRestSharedItem
    {
    }

    public class TimingMasterRestSharedItem
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("from")]
        public TimeSpan From { get; set; }

        [JsonProperty("to")]
        public TimeSpan To { get; set; }
    }

    public class TimingCreateRestInDto
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("from")]
        public TimeSpan From { get; set; }

        [JsonProperty("to")]
        public TimeSpan To { get; set; }
    }

    /// <summary>
    /// Create returns only the new ID, and update and remove return empty objects.
    /// </summary>
    public class TimingCreateRestOutDto
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }
    }

    public class TimingUpdateRestInDto
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("from")]
        public TimeSpan From { get; set; }

        [JsonProperty("to")]
        public TimeSpan To { get; set; }
    }

    public class TimingUpdateRestOutDto
    {
    }

    public class TimingRemoveRestOutDto
    {
    }
}
