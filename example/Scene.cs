using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the objects that the game's scene would hold: one object a component, blank
/// placeholders for art, texts and sounds, and every reference wired as the game uses it.
/// </summary>
public class Scene
{
	// The objects that hold the game's components, in the order the frame loop runs them.
	public List<GameObject> objects = new List<GameObject> ();
	// Panels, art, texts, sliders and clips.
	public List<UnityEngine.Object> placeholders = new List<UnityEngine.Object> ();
	public GameObject menu, gameOver, endingPanel, shop;
	public GoogleMobileAds.Android.MobileAdsClient ads = GoogleMobileAds.Android.MobileAdsClient.Instance;

	static Type[] singles = { typeof(start), typeof(start1), typeof(language), typeof(round), typeof(pause), typeof(SoundToggle),
		typeof(blink), typeof(BlinkTrap), typeof(second), typeof(controllroom), typeof(TerminalHazard), typeof(gatea), typeof(gateb),
		typeof(MaskHazard), typeof(PlagueDoctorHazard), typeof(Scp049Trap), typeof(Scp106Trap), typeof(scp330), typeof(scp895),
		typeof(Scp895Interaction), typeof(spass), typeof(DesertEnding), typeof(EscapeEnding), typeof(RescueEnding),
		typeof(ending), typeof(GameOverScreen), typeof(shopen), typeof(classDnum), typeof(scp173num), typeof(scp096num),
		typeof(hatD), typeof(hat173), typeof(hat096), typeof(animInvert) };
	// Each user of these gets an object of its own.
	static Type[] anims = { typeof(blickAnim), typeof(animInvert), typeof(cryAnims), typeof(dedanim) };
	static string[] nums = { "173", "096", "1162", "409", "001", "106", "002", "003", "294", "1499", "14991", "1123", "079", "004",
		"249", "895", "005", "966", "330", "087", "049", "035" };

	public Scene ()
	{
		menu = Panel ("menu", true);
		gameOver = Panel ("gameOver", false);
		endingPanel = Panel ("endingPanel", false);
		shop = Panel ("shop", false);
		foreach (Type type in singles) Add (type, type.Name);
		crystal crystal = (crystal)Add (typeof(crystal), "crystal");
		crystal card = (crystal)Add (typeof(crystal), "card");
		crystal door = (crystal)Add (typeof(crystal), "door");
		crystal.needTime = card.needTime = door.needTime = 50;
		card.isCard = true;
		door.isDoor = true;
		round round = Get<round> ("round");
		round.crystal = crystal;
		round.card = card;
		round.door = door;
		Get<MaskHazard> ("MaskHazard").needTime = 10;
		Get<Scp049Trap> ("Scp049Trap").IsScp049Present = true;

		// start1 reads the clip lengths of its object's controller every frame.
		GameObject obj = Panel ("start1.obj", false);
		obj.AddComponent<Animator> ().runtimeAnimatorController = new RuntimeAnimatorController {
			animationClips = new AnimationClip[] { new AnimationClip { name = "Roll", length = 1 } } };
		Get<start1> ("start1").obj = obj;

		// The encyclopedia, on the game-over panel.
		GameOverScreen screen = Get<GameOverScreen> ("GameOverScreen");
		for (int i = 0; i < nums.Length; i++) {
			scpicon icon = (scpicon)Add (typeof(scpicon), "icon" + nums [i]);
			icon.num = int.Parse (nums [i]);
			icon.EnglishText = icon.RussianText = "SCP-" + nums [i];
			Set (screen, "icon" + (i + 1), icon);
		}
		Get<blink> ("blink").icon = Get<BlinkTrap> ("BlinkTrap").icon = Get<second> ("second").icon = card.icon = Get<scpicon> ("icon173");
		crystal.icon = Get<scpicon> ("icon409");
		Get<controllroom> ("controllroom").icon = Get<TerminalHazard> ("TerminalHazard").icon = Get<scpicon> ("icon079");
		Get<MaskHazard> ("MaskHazard").icon = Get<scpicon> ("icon035");
		Get<PlagueDoctorHazard> ("PlagueDoctorHazard").icon = Get<Scp049Trap> ("Scp049Trap").icon = Get<scpicon> ("icon049");
		Get<scp330> ("scp330").icon = Get<scpicon> ("icon330");
		Get<scp895> ("scp895").icon = Get<scpicon> ("icon895");
		door.icon = Get<scpicon> ("icon005");

		// The hat shop: each slot clears the other slots and their badges.
		Slots (typeof(classDshop), 7);
		Slots (typeof(scp173shop), 5);
		Slots (typeof(scp096shop), 3);

		// The shared panels.
		start start = Get<start> ("start");
		start.menu = menu;
		start.shop = shop;
		start.ssAct = Panel ("start.ssAct", true);
		shopen shopen = Get<shopen> ("shopen");
		shopen.menu = menu;
		shopen.shop = shop;
		shopen.end = gameOver;
		screen.menu = menu;
		screen.end = screen.finish = gameOver;
		ending ending = Get<ending> ("ending");
		ending.end = gameOver;
		ending.self = Get<DesertEnding> ("DesertEnding").finish = Get<EscapeEnding> ("EscapeEnding").finish = Get<RescueEnding> ("RescueEnding").finish = endingPanel;
		Get<language> ("language").end = Placeholder (new Text (), "gameOver.text");

		// What is left: every encounter's menu is the game-over panel, the rest are placeholders,
		// and a reference to a game class points at its one object.
		foreach (GameObject holder in objects.ToArray ()) {
			foreach (Component component in holder.components) {
				foreach (FieldInfo field in component.GetType ().GetFields ()) {
					if (field.GetValue (component) != null) continue;
					Type type = field.FieldType;
					string name = component.name + "." + field.Name;
					if (field.Name == "menu") field.SetValue (component, gameOver);
					else if (type == typeof(GameObject)) field.SetValue (component, Panel (name, false));
					else if (type == typeof(Text) || type == typeof(Slider) || type == typeof(AudioClip))
						field.SetValue (component, Placeholder ((UnityEngine.Object)Activator.CreateInstance (type), name));
					else if (Array.IndexOf (anims, type) >= 0) field.SetValue (component, Add (type, type.Name + (Holders (type) + 1)));
					else if (typeof(MonoBehaviour).IsAssignableFrom (type)) field.SetValue (component, Find (type));
				}
			}
		}
	}

	public void Run (int frames)
	{
		PlayerLoop.Run (objects, frames);
	}

	public T Get<T> (string name) where T : Component
	{
		return objects.Find (o => o.name == name).GetComponent<T> ();
	}

	// How many objects hold a component of this type.
	int Holders (Type type)
	{
		return objects.FindAll (holder => holder.components.Exists (component => component.GetType () == type)).Count;
	}

	Component Find (Type type)
	{
		foreach (GameObject holder in objects) {
			foreach (Component component in holder.components) {
				if (component.GetType () == type) return component;
			}
		}
		return null;
	}

	// Every object has an AudioSource, and an Animator where its code asks for one.
	Component Add (Type type, string name)
	{
		GameObject holder = new GameObject (name);
		holder.AddComponent<AudioSource> ();
		if (Array.IndexOf (anims, type) >= 0 || type == typeof(DesertEnding)) holder.AddComponent<Animator> ();
		Component component = (Component)typeof(GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (holder, null);
		objects.Add (holder);
		return component;
	}

	void Slots (Type type, int n)
	{
		List<Component> slots = new List<Component> ();
		for (int i = 1; i <= n; i++) {
			Component slot = Add (type, type.Name + i);
			Set (slot, "typ", i);
			Set (slot, "cost", i * 10);
			Set (slot, "ChosenBadge", Panel (type.Name + i + ".ChosenBadge", false));
			slots.Add (slot);
		}
		foreach (Component slot in slots) {
			int other = 0;
			foreach (Component sibling in slots) {
				if (sibling == slot) continue;
				other++;
				Set (slot, "Shop" + other, sibling);
				Set (slot, "Badge" + other, type.GetField ("ChosenBadge").GetValue (sibling));
			}
		}
	}

	static void Set (object target, string field, object value)
	{
		target.GetType ().GetField (field).SetValue (target, value);
	}

	GameObject Panel (string name, bool active)
	{
		GameObject panel = Placeholder (new GameObject (name), name);
		panel.SetActive (active);
		return panel;
	}

	T Placeholder<T> (T placeholder, string name) where T : UnityEngine.Object
	{
		placeholder.name = name;
		placeholders.Add (placeholder);
		return placeholder;
	}
}
