using System.Net.Sockets;
using UnityEngine;
using DCUtil;
using HTTP;
using Xunit;

public class UtilsTests
{
	[Theory]
	[InlineData("KR", "AS")]
	[InlineData("FR", "EU")]
	[InlineData("US", "NA")]
	[InlineData("AQ", "AN")]
	[InlineData("NA", "AF")]
	[InlineData("AS", "OC")]
	[InlineData("ZZ", "AS")]
	public void RegionOfCountryCode(string _country, string _region)
	{
		Assert.Equal(_region, DCLocationUtil.GetRegionCodeByCountryCode(_country));
	}

	[Theory]
	[InlineData("http://10.20.0.5:8080/api", "http://[0:0:0:0:0:ffff:a14:5]:8080/api")]	// zero third octet: the fourth alone
	[InlineData("http://192.168.1.1:80/", "http://[0:0:0:0:0:ffff:c0a8:101]:80/")]
	[InlineData("http://[::1]:80/", "http://[::1]:80/")]
	[InlineData("http://localhost:8080/", "http://localhost:8080/")]
	[InlineData("http://game1.example.com:8080/", "http://game1.example.com:8080/")]	// a digit in a host name
	[InlineData("http://10.0.0.7/api", "")]
	public void IPv4UrlBecomesMappedIPv6(string _url, string _expected)
	{
		Assert.Equal(_expected, DCNetworkUtil.IPv4ToIPv6Converter(_url));
	}

	[Theory]
	[InlineData(DCEffectExData.EBodySize.L, "Effect/Buff/Shield[L]")]
	[InlineData(DCEffectExData.EBodySize.M, "Effect/Buff/Shield[M]")]
	[InlineData(DCEffectExData.EBodySize.S, "Effect/Buff/Shield[S]")]
	public void SizedBuffPathFollowsTheActorsBodySize(DCEffectExData.EBodySize _size, string _path)
	{
		Host.Boot("shop-settings.json", "shop-tables.json");
		Assert.Equal(_path, DCTableUtil.GetEffectBuffPath(UtilsJob.Buff(1), UtilsJob.SizedActor(_size)));
	}

	[Fact]
	public void BuffPathWithoutActorOrByModifier()
	{
		Host.Boot("shop-settings.json", "shop-tables.json");
		EffectBuffData updown = UtilsJob.Buff(2);
		Assert.Equal("Effect/Buff/Shield[L]", DCTableUtil.GetEffectBuffPath(UtilsJob.Buff(1), null));
		Assert.Equal("Effect/Buff/Attack[U]", DCTableUtil.GetEffectBuffPath(updown, UtilsJob.BuffedActor(EBuffLogic.Attack, 1.2f)));
		Assert.Equal("Effect/Buff/Attack[D]", DCTableUtil.GetEffectBuffPath(updown, UtilsJob.BuffedActor(EBuffLogic.Defense, 1.2f)));
		Assert.Equal("Effect/Buff/Attack", DCTableUtil.GetEffectBuffPath(updown, null));
		Assert.Equal("Effect/Buff/Heal", DCTableUtil.GetEffectBuffPath(UtilsJob.Buff(3), UtilsJob.SizedActor(DCEffectExData.EBodySize.S)));
	}

	[Fact]
	public void ConnectionSetsTimeoutsAndDisposeClosesTheStream()
	{
		EngineHost.Reset();
		TcpListener listener;
		HttpConnection connection = UtilsJob.ConnectToListener(out listener);
		Assert.Equal("[Log] TCPClient timeout: 5000 3000", EngineHost.Logs[^1]);
		using (TcpClient accepted = listener.AcceptTcpClient())
		{
			connection.stream = connection.client.GetStream();
			connection.Dispose();
			Assert.Equal(0, accepted.GetStream().Read(new byte[4], 0, 4));
		}
		listener.Stop();
		Assert.StartsWith("ConnectionRefused", UtilsJob.ConnectError(connection.port));
	}
}
