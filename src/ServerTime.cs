using System;

/// <summary>
/// The game server's time, set when it arrives and advanced by the real time since.
/// </summary>
public class ServerTime
{
	public static ServerTime m_pIns;

	private DateTime _serverTime;
	private DateTime _receivedAt;

	public ServerTime(DateTime serverTime)
	{
		_serverTime = serverTime;
		_receivedAt = DateTime.Now;
		m_pIns = this;
	}

	public DateTime GetTime()
	{
		return _serverTime + (DateTime.Now - _receivedAt);
	}
}
