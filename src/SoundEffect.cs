/// <summary>
/// One effect of the rack: it works on one stereo sample pair at a time, and a disabled effect
/// passes the pair through.
/// </summary>
public abstract class SoundEffect {

	public bool effectEnabled;

	public abstract void NextSample (ref float sample_l, ref float sample_r);
}
