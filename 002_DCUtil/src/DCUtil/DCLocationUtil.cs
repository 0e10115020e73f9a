/*
 * Maps a two-letter country code to one of seven two-letter region codes through a single
 * case-sensitive switch. It also keeps a static table whose keys are exactly the codes that the
 * switch sends to "AF", each paired with an integer.
 */
using System.Collections.Generic;

namespace DCUtil
{
	public static class DCLocationUtil
	{
		/// <summary>
		/// Holds 57 entries in the same order as the "AF" cases below. The values are not unique:
		/// "YT" and "RE" both hold 262. The table is built once, during the class's static
		/// initialization.
		/// </summary>
		private static Dictionary<string, int> mDicAfricaCode = new Dictionary<string, int>()
		{
			{"DZ", 213}, {"AO", 244}, {"SH", 290}, {"BJ", 229}, {"BW", 267}, {"BF", 226}, {"BI", 257},
			{"CM", 237}, {"CV", 238}, {"CF", 236}, {"TD", 235}, {"KM", 269}, {"CG", 242}, {"DJ", 253},
			{"EG", 20}, {"GQ", 240}, {"ER", 291}, {"ET", 251}, {"GA", 241}, {"GM", 220}, {"GH", 233},
			{"GW", 245}, {"GN", 224}, {"CI", 225}, {"KE", 254}, {"LS", 266}, {"LR", 231}, {"LY", 218},
			{"MG", 261}, {"MW", 265}, {"ML", 223}, {"MR", 222}, {"MU", 230}, {"YT", 262}, {"MA", 212},
			{"MZ", 258}, {"NA", 264}, {"NE", 227}, {"NG", 234}, {"ST", 239}, {"RE", 262}, {"RW", 250},
			{"SN", 221}, {"CD", 243}, {"SC", 248}, {"SL", 232}, {"SO", 252}, {"ZA", 27}, {"SD", 249},
			{"SZ", 268}, {"TZ", 255}, {"TG", 228}, {"TN", 216}, {"UG", 256}, {"ZM", 260}, {"ZW", 263},
			{"SS", 211}
		};


		/// <summary>
		/// This attribute makes every call site compile with a warning that carries the message.
		/// The method itself still runs normally.
		/// </summary>
		[ System.Obsolete( "Deprecated.universal localization logic.do not use.instead of use ServerLocalizationData." ) ]
		public static string GetRegionCodeByCountryCode( string _countryCode )
		{
			// Every branch overwrites this, the default branch included, so the empty starting
			// value is never returned.
			string RegionCode = string.Empty;
			// Matching is exact and case-sensitive, so "dz" finds no case. Codes that are spelled
			// like region results are still read as countries: input "AS" yields "OC", and input
			// "NA" yields "AF".
			switch( _countryCode )
			{
				case "DZ":
				case "AO":
				case "SH":
				case "BJ":
				case "BW":
				case "BF":
				case "BI":
				case "CM":
				case "CV":
				case "CF":
				case "TD":
				case "KM":
				case "CG":
				case "DJ":
				case "EG":
				case "GQ":
				case "ER":
				case "ET":
				case "GA":
				case "GM":
				case "GH":
				case "GW":
				case "GN":
				case "CI":
				case "KE":
				case "LS":
				case "LR":
				case "LY":
				case "MG":
				case "MW":
				case "ML":
				case "MR":
				case "MU":
				case "YT":
				case "MA":
				case "MZ":
				case "NA":
				case "NE":
				case "NG":
				case "ST":
				case "RE":
				case "RW":
				case "SN":
				case "CD":
				case "SC":
				case "SL":
				case "SO":
				case "ZA":
				case "SD":
				case "SZ":
				case "TZ":
				case "TG":
				case "TN":
				case "UG":
				case "ZM":
				case "ZW":
				case "SS":
					// Every code in this group is also a key of mDicAfricaCode, so a change to one
					// list leaves the two out of step.
					RegionCode = "AF";
					break;
				case "AQ":
					RegionCode = "AN";
					break;
				case "AL":
				case "AD":
				case "AT":
				case "BY":
				case "BE":
				case "BA":
				case "BG":
				case "HR":
				case "CY":
				case "CZ":
				case "DK":
				case "EE":
				case "FO":
				case "FI":
				case "FR":
				case "DE":
				case "GI":
				case "GR":
				case "HU":
				case "IS":
				case "IE":
				case "IT":
				case "LV":
				case "LI":
				case "LT":
				case "LU":
				case "MK":
				case "MT":
				case "MD":
				case "MC":
				case "NL":
				case "NO":
				case "PL":
				case "PT":
				case "RO":
				case "RU":
				case "SM":
				case "RS":
				case "SK":
				case "SI":
				case "ES":
				case "SE":
				case "CH":
				case "UA":
				case "GB":
				case "VA":
				case "IM":
				case "ME":
					RegionCode = "EU";
					break;
				case "AF":
				case "AM":
				case "AZ":
				case "BH":
				case "BD":
				case "BT":
				case "BN":
				case "KH":
				case "CN":
				case "CC":
				case "IO":
				case "GE":
				case "HK":
				case "IN":
				case "ID":
				case "IR":
				case "IQ":
				case "IL":
				case "JP":
				case "JO":
				case "KZ":
				case "KP":
				case "KR":
				case "KW":
				case "KG":
				case "LA":
				case "LB":
				case "CX":
				case "MO":
				case "MY":
				case "MV":
				case "MN":
				case "MM":
				case "NP":
				case "OM":
				case "PK":
				case "PH":
				case "QA":
				case "SA":
				case "SG":
				case "LK":
				case "SY":
				case "TW":
				case "TJ":
				case "TH":
				case "TR":
				case "TM":
				case "AE":
				case "UZ":
				case "VN":
				case "YE":
				case "PS":
					RegionCode = "AS";
					break;
				case "AS":
				case "AU":
				case "NZ":
				case "CK":
				case "FJ":
				case "PF":
				case "GU":
				case "KI":
				case "MP":
				case "MH":
				case "FM":
				case "UM":
				case "NR":
				case "NC":
				case "NU":
				case "NF":
				case "PW":
				case "PG":
				case "SB":
				case "TK":
				case "TO":
				case "TV":
				case "VU":
				case "WF":
				case "WS":
				case "TL":
					RegionCode = "OC";
					break;
				case "AI":
				case "AG":
				case "AW":
				case "BS":
				case "BB":
				case "BZ":
				case "BM":
				case "VG":
				case "CA":
				case "KY":
				case "CR":
				case "CU":
				case "CW":
				case "DM":
				case "DO":
				case "SV":
				case "GL":
				case "GD":
				case "GP":
				case "GT":
				case "HT":
				case "HN":
				case "JM":
				case "MQ":
				case "MX":
				case "PM":
				case "MS":
				case "KN":
				case "NI":
				case "PA":
				case "PR":
				case "LC":
				case "VC":
				case "TT":
				case "TC":
				case "VI":
				case "US":
				case "SX":
				case "BQ":
					RegionCode = "NA";
					break;
				case "AR":
				case "BO":
				case "BR":
				case "CL":
				case "CO":
				case "EC":
				case "FK":
				case "GF":
				case "GY":
				case "PY":
				case "PE":
				case "SR":
				case "UY":
				case "VE":
					RegionCode = "SA";
					break;
				// Any unlisted input lands here and gets "AS", the same result as the block of
				// cases from "AF" to "PS". That covers lowercase codes and the empty string, and
				// also null, because a C# string switch sends null to default instead of throwing.
				default:
					RegionCode = "AS";
					break;
			}
			return RegionCode;
		}
	}
}
