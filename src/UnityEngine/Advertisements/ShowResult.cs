namespace UnityEngine.Advertisements
{
	/// <summary>
	/// The result of an ad playback.
	/// </summary>
	public enum ShowResult
	{
		/// <summary>
		/// The playback failed.
		/// </summary>
		Failed,

		/// <summary>
		/// The playback was skipped.
		/// </summary>
		Skipped,

		/// <summary>
		/// The playback completed.
		/// </summary>
		Finished
	}
}
