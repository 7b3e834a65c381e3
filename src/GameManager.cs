/// <summary>
/// What the levels share: which drag stage is active (p1 … p8), how many pits scene3 has filled
/// (hc) and which side its camera is on (dosra). One instance lasts the whole run, across level
/// loads, so scene3 resets its counters itself before leaving.
/// </summary>
public class GameManager
{
	public static GameManager Instance = new GameManager ();

	public bool p1, p2, p3, p4, p5, p6, p7, p8;
	public int hc;
	public int dosra;
}
