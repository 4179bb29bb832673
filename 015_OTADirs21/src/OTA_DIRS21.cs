/*
 * Newtonsoft.Json data classes for login settings and for a property's services, room rates, child
 * age bands, and a list of named items. Each property is bound to a fixed JSON name through
 * JsonProperty, so the C# names can differ from the wire names.
 */
using Newtonsoft.Json;
using System;

namespace OTADirs21
{
    public class OtaDirs21LeistungenStruct
    {
        /// <summary>
        /// The JSON key here is "id", not the "_id" used by the other structs.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long id { get; set; }

        [JsonProperty(PropertyName = "Bezeichnung")]
        public String Bezeichnung { get; set; }
    }

    /// <summary>
    /// ProviderName, ProviderPassword and LogVZ start with fixed defaults, so a document that omits
    /// them keeps those values after deserialization. PropertyID stays 0 and PropertyPassword stays
    /// null.
    /// </summary>
    public class OtaDirs21LoginStruct
    {
        [JsonProperty(PropertyName = "PropertyID")]
        public int propertyID { get; set; }

        [JsonProperty(PropertyName = "PropertyPassword")]
        public String propertyPassword { get; set; }

        [JsonProperty(PropertyName = "ProviderName")]
        public String providerName { get; set; } = "sampleprovider";

        [JsonProperty(PropertyName = "ProviderPassword")]
        public String providerPassword { get; set; } = "PROVIDER_PASSWORD";

        [JsonProperty(PropertyName = "LogVZ")]
        public String LogVz { get; set; } = "c:\\tmp";
    }

    public class OtaDirs21RoomRateStruct
    {
        [JsonProperty(PropertyName = "_id")]
        public long Id { get; set; }

        /// <summary>
        /// The JSON field "Name" is read into Bezeichnung.
        /// </summary>
        [JsonProperty(PropertyName = "Name")]
        public String Bezeichnung { get; set; }
    }

    public class OtaDirs21ServicesStruct
    {
        [JsonProperty(PropertyName = "_id")]
        public long Id { get; set; }

        /// <summary>
        /// Price is nullable, so a missing price stays null instead of 0.
        /// </summary>
        [JsonProperty(PropertyName = "Price")]
        public double? Price { get; set; }

        [JsonProperty(PropertyName = "Type")]
        public String Type { get; set; }

        [JsonProperty(PropertyName = "Title")]
        public String Title { get; set; }
    }

    /// <summary>
    /// One child age band of the property (inventory "Children"), mapped to local ages in the
    /// client settings.
    /// </summary>
    public class OtaDirs21ChildrenStruct
    {
        [JsonProperty(PropertyName = "_id")]
        public long Id { get; set; }

        /// <summary>
        /// AgeMin and AgeMax are non-nullable, so an age band without them reads as 0.
        /// </summary>
        [JsonProperty(PropertyName = "AgeMin")]
        public int AgeMin { get; set; }

        [JsonProperty(PropertyName = "AgeMax")]
        public int AgeMax { get; set; }
    }
}
