// The host's part: builds the scene that src/ looks up and plays typed lines "h v".
using UnityEngine;

public static class Scene
{
	public static void Main()
	{
		Build();
		// Reads until end of input, playing one step per typed line.
		for (string line; (line = Console.ReadLine()) != null;) Play(line);
	}

	public static void Build()
	{
		// Clearing first lets Build run again without objects from an earlier scene staying in the
		// list.
		GameObject.all.Clear();
		new GameObject("fail").AddComponent<Fail>();
		new GameObject("victory").AddComponent<Victory>();
		var sound = new GameObject("audio");
		sound.AddComponent<AudioSource>();
		sound.AddComponent<Audio>();
		var boom = new GameObject("boom");
		// The boom template is inactive, so Frame skips it and its Destroy script gets no Awake,
		// Start or Update while it stays inactive.
		boom.SetActive(false);
		boom.AddComponent<Destroy>();
		Body<Player>("player", "Player", Vector3.Zero);
		// Enemies sit 9 units and bombs 6 units out along +Z, +X and -X, so enemy0 is at (0, 0, 9)
		// and bomb0 at (0, 0, 6).
		Vector3[] ways = [Vector3.UnitZ, Vector3.UnitX, -Vector3.UnitX];
		for (int i = 0; i < ways.Length; i++)
		{
			Body<diren>("enemy" + i, "diren", ways[i] * 9);
			Body<zhadan>("bomb" + i, null, ways[i] * 6).Boom = boom;
		}
	}

	// Tagged bodies move and animate; each has a collider and the script T.
	static T Body<T>(string name, string tag, Vector3 position) where T : MonoBehaviour, new()
	{
		var body = new GameObject(name) { tag = tag };
		body.transform.position = position;
		body.AddComponent<Collider>();
		if (tag != null) { body.AddComponent<Rigidbody>(); body.AddComponent<Animation>(); }
		return body.AddComponent<T>();
	}

	public static void Play(string line)
	{
		var axes = line.Split(' ');
		Input.axes["Horizontal"] = float.Parse(axes[0]);
		Input.axes["Vertical"] = float.Parse(axes[1]);
		// Ten frames of 0.1 s advance the clock by one second per line.
		for (int i = 0; i < 10; i++) GameObject.Frame(0.1f);
		// Only active objects print; the clip column is empty for bodies without an Animation.
		foreach (var o in GameObject.all.Where(o => o.activeSelf))
			Console.WriteLine($"{o.name} {o.transform.position} {o.GetComponent<Animation>()?.clip}");
		Console.WriteLine($"bomb sounds {Audio.Instance.GetComponent<AudioSource>().plays}, fail {Fail.txt.activeSelf}, victory {Victory.txt.activeSelf}");
	}
}
