/*
 * Groups lists of countries, regions and cities into one serializable GeographicDTO. Each entry
 * has a language code and a name. RegionDTO carries a CountryCode, and CityDTO carries both a
 * CountryCode and a RegionCode. These values can be matched against the Code of a CountryDTO or
 * RegionDTO.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELRAVIK.ZENSANIA.DataTransferObjects.Configuration.Geographic
{
    [DataContract]
    public class CityDTO
    {
        [DataMember]
        public string CountryCode { get; set; }

        [DataMember]
        public string RegionCode { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    [DataContract]
    public class CountryDTO
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public string Name { get; set; }
    }

    /// <summary>
    /// The three lists are independent and null until assigned; nothing here ties a city to a
    /// region beyond matching codes.
    /// </summary>
    [DataContract]
    public class GeographicDTO
    {
        [DataMember]
        public List<CountryDTO> Countries { get; set; }

        [DataMember]
        public List<RegionDTO> Regions { get; set; }

        [DataMember]
        public List<CityDTO> Cities { get; set; }
    }

    [DataContract]
    public class RegionDTO
    {
        [DataMember]
        public string CountryCode { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string LanguageCode { get; set; }

        [DataMember]
        public string Name { get; set; }
    }  
}
