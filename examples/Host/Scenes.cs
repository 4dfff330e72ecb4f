// The host example plays the engine's part, so it builds in code what Unity's scene and prefab files would
// hold: the objects, components and public field values that the scripts expect. Art is not written: a
// sprite is just its collider box. The camera shows 10 units of height around the origin.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Fills the level table that Application.LoadLevel looks up and builds each prefab once: Obj
	/// puts it in the scene, then Resources.Add takes it out again along with its children.
	/// </summary>
	public static void Register() {
		Application.scenes["start"] = StartMenu;
		Application.scenes["Play"] = Play;
		Application.scenes["demo"] = () => {
			var increment = Obj("incrementScore", -3, 0).AddComponent<Text>();
			var submit = Obj("submitScore", 3, 0).AddComponent<Text>();
			increment.text = submit.text = "0";
			Obj("Demo", 0, 0).Add<DemoScript>(d => { d.incrementScore = increment; d.submitScore = submit; });
		};
		Application.scenes["game"] = () => Obj("GamePlay", 0, 0).Add<GamePlay>();
		Application.scenes["game_over"] = () => { };

		// Add returns the GameObject and not the component, so audio is the object itself, and the
		// six AudioSource components below all sit on it.
		var audio = Obj("Audio", 0, 0).Add<AudioController>();
		foreach (var clip in new[] { "music", "jump", "die", "combo", "land", "click" })
			audio.Add<AudioSource>(a => { a.clip = clip; a.length = clip == "music" ? 0 : .5f; });
		Resources.Add("Audio", audio);
		Resources.Add("run1", Obj("run1", -6, 0).Add<startruncontroll>().Add<Animator>().Add<Rigidbody2D>(r => r.gravityScale = 0).Add<CircleCollider2D>());
		// Item i is 7 - i wide, so 6, 5 and 4 units. For width 6 the combo box centre is at .75 -
		// 3 = -2.25 with half-width .75, so its left edge lines up with the item's left edge at
		// -3. The saw and the hammer stand at width / 4 = 1.5.
		for (int i = 1; i <= 3; i++) {
			float width = 7 - i;
			var item = Obj("item" + i, 0, 0, "Ground").Box(width, 1).Add<itemcontroller>(c => c.speed = 3);
			Obj("combo", .75f - width / 2, .8f, "per", item).Box(1.5f, .6f, true);
			Obj("saw", width / 4, 2.5f, "saw", item).Add<sawControll>().Add<naycontroll>().Add<Rigidbody2D>()
				.Add<CircleCollider2D>(c => { c.radius = .4f; c.isTrigger = true; });
			Obj("hammer", width / 4, 1.1f, "bua", item).Add<buacontroller>().Box(.4f, 1.2f, true);
			Resources.Add("item" + i, item);
		}
		Resources.Add("per", Obj("per", 0, 0).Add<perControll>(p => p.speed = 2));
		Resources.Add("head", Obj("head", 0, 0).Add<bodydiecontroll>(b => b.luc = new Vector2(-60, 350)).Add<Rigidbody2D>());
		Resources.Add("body", Obj("body", 0, 0).Add<bodydiecontroll>(b => b.luc = new Vector2(60, 250)).Add<Rigidbody2D>());
		Resources.Add("clound", Obj("clound", 0, 0).Add<clound>(c => c.speed = .5f));

		var over = Obj("Gameover", 0, 0);
		// GUIText must be added before textover, because the setter looks up the GUIText already
		// on the object.
		Obj("scoreover", 0, 2, parent: over).Add<GUIText>().Add<textover>(t => t.scoretext = t.GetComponent<GUIText>());
		Obj("best", 0, 1, parent: over).Add<GUIText>().Add<bestText>(t => t.text = t.GetComponent<GUIText>());
		Obj("RePlay", -4.5f, -3.5f, parent: over).Add<GameoverController>().Box(2, 1).Add<scaleButton>();
		// back starts below the button row at y -7, with movetoControll aimed at the row's point
		// (-1.5, -3.5). Its collider is disabled, so taps miss it until the collider is enabled.
		Obj("back", -1.5f, -7, parent: over).Add<GameoverController>().Add<BoxCollider2D>(b => { b.size = new Vector2(2, 1); b.enabled = false; })
			.Add<movetoControll>(m => { m.targetpositon = new Vector2(-1.5f, -3.5f); m.speed = 8; });
		Obj("Rate", 1.5f, -3.5f, parent: over).Add<GameoverController>().Box(2, 1);
		Obj("leader", 4.5f, -3.5f, parent: over).Add<GameoverController>().Box(2, 1);
		Resources.Add("Gameover", over);
	}

	static void StartMenu() {
		Obj("Main Camera", 0, 0, z: -10).Add<CameraStart>();
		// Physics skips pairs in which neither side has a body, so the zero-gravity Rigidbody2D
		// lets the trigger box meet other colliders without the button falling.
		Obj("Play", 2, 0, "select").Add<startControl>().Add<Playbutton>().Box(2, 1, true).Add<Rigidbody2D>(r => r.gravityScale = 0);
		Obj("Rate", -5, -3).Add<startControl>().Box(2, 1);
		Obj("sound", 5, -3).Add<startControl>().Box(1, 1);
		Obj("soundicon", 5, -3).Add<animationsound>().Add<Animator>();
	}

	static void Play() {
		// When enabled, the 18 by 10 box covers the whole view, which is about 17 by 10 units at
		// 1280 by 752. At z -10 it wins any tap, because hits are sorted by ascending z.
		var cam = Obj("Main Camera", 0, 0, z: -10).Add<shakeController>(s => { s.enabled = false; s.shakeX = s.SkakeY = .1f; })
			.Add<BoxCollider>(b => { b.enabled = false; b.size = new Vector3(18, 10, 1); });
		Obj("Player", -3, -.4f).Add<PlayerController>(p => { p.Cam = cam; p.highjump = 300; })
			.Add<Animator>().Add<Rigidbody2D>().Add<CircleCollider2D>().Add<SpriteRenderer>();
		Obj("tab", 0, 2);
		var first = Obj("item", 5, -1.5f, "Ground").Box(6, 1).Add<itemcontroller>(c => c.speed = 3);
		Obj("Finish", -7, 0, "Finish", first).Box(5, 1);
		Obj("clound", 2.5f, 3.5f).Add<clound>(c => c.speed = .5f);
		Obj("score", -6, 4.5f).Add<GUIText>().Add<scoretextControl>(s => s.scoretext = s.GetComponent<GUIText>())
			.Add<textsize>(s => { s.text = s.GetComponent<GUIText>(); s.textsize1 = 20; });
	}

	/// <summary>
	/// The parent is set before the local position, so x and y count from the parent.
	/// </summary>
	static GameObject Obj(string name, float x, float y, string tag = "Untagged", GameObject parent = null, float z = 0) {
		var g = new GameObject(name) { tag = tag };
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	static GameObject Add<T>(this GameObject g, Action<T> set = null) where T : Component, new() {
		var component = g.AddComponent<T>();
		set?.Invoke(component);
		return g;
	}

	static GameObject Box(this GameObject g, float width, float height, bool trigger = false) =>
		g.Add<BoxCollider2D>(b => { b.size = new Vector2(width, height); b.isTrigger = trigger; });
}
