// Stand-in for the game's gate to an ad service: it shows no ad, it only counts the requests.
public class ads_code
{
	public static ads_code instance = new();
	public int requests;

	public void AdMob_Unity() => requests++;
}
