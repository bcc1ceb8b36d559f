namespace Fungus
{
	/// <summary>
	/// Interface for components that have localized text.
	/// </summary>
	public interface ILocalizable
	{
		string GetStandardText();

		void SetStandardText(string standardText);

		string GetDescription();

		/// <summary>
		/// Each implementer supplies its own ID; this interface sets no format.
		/// </summary>
		string GetStringId();
	}
}
