namespace Brarovo.Integration
{
	/// <summary>
	/// What a remote object registered for this program is; IPublisher is the one kind it uses.
	/// </summary>
	public interface IPlugin
	{
	}
}
