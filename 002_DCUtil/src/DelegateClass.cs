/// <summary>
/// An event hub: EventAllData listeners receive the added and removed data of a change, EventPost
/// listeners are told that a change happened.
/// </summary>
public class DelegateClass<T1, T2>
{
	public delegate void EventAllData(ref T1 _added, ref T2 _removed);
	public delegate void EventPost();

	private EventAllData m_event_all_data;
	private EventPost m_event_post;

	public void AddDelegate_EventAllData(EventAllData _delegate)
	{
		m_event_all_data += _delegate;
	}

	public void AddDelegate_PostEvent(EventPost _delegate)
	{
		m_event_post += _delegate;
	}

	public void DelDelegate_PostEvent(EventPost _delegate)
	{
		m_event_post -= _delegate;
	}

	public void PostEventAllData(ref T1 _added, ref T2 _removed)
	{
		if (null != m_event_all_data)
			m_event_all_data(ref _added, ref _removed);
	}

	public void PostEvent()
	{
		if (null != m_event_post)
			m_event_post();
	}
}
