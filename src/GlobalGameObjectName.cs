/// <summary>
/// Holds the name under which the audio manager object is loaded from Resources, named and later
/// found.
/// </summary>
public class GlobalGameObjectName
{
	public const string simpleAudioManagerObject = "simpleAudioManagerObject";
}
