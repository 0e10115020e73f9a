namespace DCUtil
{
	public static class DCNetworkUtil
	{
		/// <summary>
		/// Rewrites an IPv4 host as an IPv4-mapped IPv6 literal, keeping the scheme and port. For
		/// example, octets 10, 20, 0, 5 become "[0:0:0:0:0:ffff:a14:5]". Returns empty when no
		/// digit 1-9 appears or the host has no ':' port. Returns _url unchanged when the part
		/// before the port has no such digit, or a part of it is not a number.
		/// </summary>
		public static string IPv4ToIPv6Converter( string _url )
		{
			// 이미 IPv6이거나 IPv4가 아닌 URL일 경우
			if( 0 < _url.IndexOf( '[' ) || 0 < _url.IndexOf( ']' ) )
				return _url;

			string temp = string.Empty;
			char[] numerics = { '1', '2', '3', '4', '5', '6', '7', '8', '9' };

			int ip_address_start_index = _url.IndexOfAny( numerics );
			if( -1 == ip_address_start_index )
				return string.Empty;

			// ex) http://, https://, tcp://
			int protocol_end_index = _url.IndexOf( "//" );
			string convertedUrl = _url.Substring( 0, protocol_end_index + 2 );
			temp = _url.Substring( protocol_end_index + 2 );

			// IP변환에서 제외해야할 상황
			int metadata_start_index = temp.IndexOf( ':' );
			if( -1 == metadata_start_index )
				return string.Empty;

			string metadata = temp.Substring( metadata_start_index );
			temp = temp.Substring( 0, metadata_start_index );
			metadata_start_index = temp.IndexOfAny( numerics );
			if( -1 == metadata_start_index )
				return _url;

			// IPv6로 변환하기 시작
			convertedUrl += "[0:0:0:0:0:ffff:";

			int[] ip = new int[4];
			string substring;
			for( int i = 0; i < 4; i++ ) // IP 4번 반복하면서 int형으로 변환
			{
				int dot_index = temp.IndexOf( '.' );
				if( 0 >= dot_index )
				{
					substring = temp;
				}
				else
				{
					substring = temp.Substring( 0, dot_index );
				}

				if( string.IsNullOrEmpty( substring ) )
					return string.Empty;

				// A non-numeric part means the host is a name, not an IPv4 address.
				if( !int.TryParse( substring, out ip[ i ] ) )
					return _url;
				temp = temp.Substring( dot_index + 1 );
			}

			// 헥스형태로 변환
			convertedUrl += string.Format( "{0:x}", ip[ 0 ] );
			convertedUrl += string.Format( "{0:x2}", ip[ 1 ] );
			convertedUrl += ':';

			// A zero third octet leaves the last group as just the fourth octet, unpadded.
			if( ip[ 2 ] == 0 )
			{
				convertedUrl += string.Format( "{0:x}", ip[ 3 ] );
			}
			else
			{
				convertedUrl += string.Format( "{0:x}", ip[ 2 ] );
				convertedUrl += string.Format( "{0:x2}", ip[ 3 ] );
			}

			convertedUrl += "]";
			convertedUrl += metadata;

			return convertedUrl;
		}

	}

}
