// The example start: does the engine's part of the shop and no more. Shop builds the scene in code,
// as a Unity scene would hold it, turns a typed tap into the call the engine would make, and prints
// the screen; the tests drive the same scene.
using System;
using System.Text;
using UnityEngine;

public class Shop
{
	public static readonly string[] prices = { "$0.99", "$2.99", "$6.99", "$9.99", "$1.99", "$3.99", "$1.99", "$0.99" };

	public scoreGlobalUNL score;
	public Window guiscroll;
	public menuSure sure;
	public menuCoins coins;
	public StoreManager store;
	public AgilityStore agility;
	public Boost01SingleStore rocket;
	public Boost02SingleStore megaRocket;
	public TextMesh counter;

	public Shop(int startingCoins)
	{
		// Clearing first sends OnDisable to the last Shop's behaviours and drops its coroutines,
		// so each Shop starts from an empty scene; GameGlobal.Instance and the published list are
		// reset for the same reason.
		Engine.clear();
		GameGlobal.Instance = null;
		GoogleIAB.published.Clear();
		// Publishes eight products whose ids end in their number, 1 to 8, each with prices[i - 1],
		// so product 3 is listed at "$6.99".
		for (int i = 1; i <= 8; i++) GoogleIAB.published.Add(new GoogleSkuInfo { productId = "com.melvifen.rider0" + i, price = prices[i - 1] });

		// Tags matter: menuSure finds the score holder with FindGameObjectWithTag, which returns
		// only active objects, and Translate is looked for on the object tagged GameGlobal.
		score = add<scoreGlobalUNL>("ScoreGlobalUNL", null);
		score.gameObject.tag = "ScoreGlobalUNL";
		score.totalCoins = startingCoins;
		add<Translate>("00_GameGlobal", null).gameObject.tag = "GameGlobal";
		add<AudioSource>("clickSound", null).gameObject.tag = "clickSound";
		guiscroll = add<Window>("GUIScroll", null);
		sure = add<menuSure>("menuSure", null);
		sure.guiscroll = guiscroll;
		coins = add<menuCoins>("menuCoins", null);
		coins.guiscroll = guiscroll;

		store = add<StoreManager>("Window02", null);
		coins.store = store.gameObject;
		// Tier1 to Tier8 and buyB1 to buyB8 are wired by field name, so StoreManager must keep
		// public fields with exactly these names.
		for (int i = 1; i <= 8; i++)
		{
			set(store, "Tier" + i, add<TextMesh>("Tier" + i, store.transform));
			set(store, "buyB" + i, add<Renderer>("buyB" + i, store.transform));
		}
		store.loading = child("loading", store.transform);
		store.coinSound = add<AudioSource>("coinSound", store.transform);

		agility = panel<AgilityStore>("agility");
		for (int i = 1; i <= 5; i++) set(agility, "level" + i, child("level" + i, agility.transform));
		rocket = panel<Boost01SingleStore>("rocket");
		megaRocket = panel<Boost02SingleStore>("megaRocket");
		counter = add<TextMesh>("coinsCounter", null);
		counter.gameObject.AddComponent<totalCoinsUnlTextMesh>();

		// The menus and the coin shop start inactive; their behaviours' isOn is still false, so
		// nothing is sent now, and the first frame of runSecond gives the active ones OnEnable and
		// then Start.
		sure.gameObject.SetActiveRecursively(false);
		coins.gameObject.SetActiveRecursively(false);
		store.gameObject.SetActiveRecursively(false);
		runSecond();
	}

	static GameObject child(string name, Transform parent)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		return o;
	}

	static T add<T>(string name, Transform parent) where T : Component, new()
	{
		return child(name, parent).AddComponent<T>();
	}

	// Wires a field as the scene file would.
	static void set(object target, string field, object value)
	{
		// GetField finds only public fields; a misspelt or non-public name makes it return null
		// and SetValue throw a NullReferenceException.
		target.GetType().GetField(field).SetValue(target, value);
	}

	static object get(object target, string field)
	{
		return target.GetType().GetField(field).GetValue(target);
	}

	public T panel<T>(string name) where T : GenericTier, new()
	{
		// Hangs the panel under the list and wires both menus and the list by reflection, so every
		// GenericTier passed here needs public sureMenu, coinsMenu and guiscroll fields; a panel
		// made after the constructor gets Start only at the next frame.
		T tier = add<T>(name, guiscroll.transform);
		set(tier, "sureMenu", sure.gameObject);
		set(tier, "coinsMenu", coins.gameObject);
		set(tier, "guiscroll", guiscroll);
		foreach (string label in new string[] { "mTitle", "mText", "mTextMoney", "haveText" })
		{
			if (tier.GetType().GetField(label) == null) continue;
			TextMesh text = add<TextMesh>(label, tier.transform);
			set(tier, label, text);
			// The agility panel's title and text carry a TextMeshChanger two levels below.
			if (tier is AgilityStore && label != "mTextMoney")
				add<TextMesh>("changer", child("font", text.transform).transform).gameObject.AddComponent<TextMeshChanger>();
		}
		return tier;
	}

	public void runSecond()
	{
		// Twenty frames of 0.05 seconds make one second of game time, so coroutines waiting a
		// frame or a short WaitForSeconds go on.
		for (int i = 0; i < 20; i++) Engine.frame(0.05f);
	}

	// Runs one typed tap and a second of frames; gives what there is to say about it.
	public string command(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string said = "";
		string word = words.Length > 0 ? words[0] : "";
		if (word == "agility" || word == "rocket" || word == "megarocket")
		{
			GenericTier tier = word == "agility" ? agility : word == "rocket" ? (GenericTier)rocket : megaRocket;
			// While a menu holds the list the tap is refused here and doClick is not called.
			if (guiscroll.shouldActive == 0) said = "a menu holds the list";
			else tier.doClick();
		}
		else if (word == "yes" || word == "no")
		{
			// clickYes and clickNo only set the answer; menuSure.purchase sees it on a frame of
			// the runSecond below, then takes the coins on Yes and frees the list.
			if (!sure.gameObject.activeInHierarchy) said = "the purchase menu is not open";
			else if (word == "yes") sure.clickYes();
			else sure.clickNo();
		}
		else if (word == "close")
		{
			if (!coins.gameObject.activeInHierarchy) said = "the coins menu is not open";
			else coins.close();
		}
		else if (word == "pay")
		{
			int product;
			if (!store.gameObject.activeInHierarchy) said = "the coin shop is not open";
			else if (words.Length != 2 || !int.TryParse(words[1], out product) || product < 1 || product > 8) said = "pay takes a product from 1 to 8";
			else store.StartCoroutine(store.purchase(product));
		}
		else return "unknown command: " + line.Trim();
		// Every known tap, refused or not, is followed by a second of frames; an unknown one
		// returned above with no time passing.
		runSecond();
		return said;
	}

	public string screen()
	{
		StringBuilder s = new StringBuilder();
		string levels = "";
		for (int i = 1; i <= 5; i++) levels += ((GameObject)get(agility, "level" + i)).activeInHierarchy ? "*" : "-";
		s.AppendLine(line(agility) + "  level " + levels);
		// Printed only once the changer below the title holds text.
		if (changerText(agility.mTitle) != "") s.AppendLine("  changers: " + changerText(agility.mTitle) + " / " + changerText(agility.mText));
		s.AppendLine(line(rocket) + "  owned " + rocket.haveText.text);
		s.AppendLine(line(megaRocket) + "  owned " + megaRocket.haveText.text);
		s.AppendLine("coins: " + counter.text);
		if (sure.gameObject.activeInHierarchy) s.AppendLine("purchase menu open: buy for " + sure.cost + " coins? (yes / no)");
		if (coins.gameObject.activeInHierarchy) s.AppendLine("not enough coins menu open (close)");
		if (store.gameObject.activeInHierarchy)
		{
			s.Append("coin shop open" + (store.loading.activeInHierarchy ? ", loading" : "") + ":");
			for (int i = 1; i <= 8; i++) s.Append("  " + i + ". " + ((TextMesh)get(store, "Tier" + i)).text + (buttonShows(i) ? " [buy]" : ""));
			s.AppendLine();
		}
		return s.ToString();
	}

	public bool buttonShows(int product)
	{
		Renderer button = (Renderer)get(store, "buyB" + product);
		// A button counts as shown only if its renderer is enabled and every object above it is
		// active, so all read false while the coin shop is closed.
		return button.enabled && button.gameObject.activeInHierarchy;
	}

	// What the TextMeshChanger two levels below a label shows.
	public static string changerText(TextMesh label)
	{
		// The label's first child is the "font" object and its first child the "changer", as panel
		// builds them; a label without children makes GetChild throw.
		return ((TextMesh)label.transform.GetChild(0).GetChild(0).GetComponent(typeof(TextMesh))).text;
	}

	static string line(GenericTier tier)
	{
		// Fields are read by name, so the tier must have mTitle, mText and mTextMoney.
		return "[" + ((TextMesh)get(tier, "mTitle")).text + "] " + ((TextMesh)get(tier, "mText")).text + "  price " + ((TextMesh)get(tier, "mTextMoney")).text;
	}
}

public static class Program
{
	public static void Main(string[] args)
	{
		Shop shop = new Shop(args.Length > 0 ? int.Parse(args[0]) : 3000);
		Console.WriteLine(shop.screen());
		Console.WriteLine("taps: agility, rocket, megarocket, yes, no, close, pay N (1-8), quit");
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			string said = shop.command(line);
			if (said != "") Console.WriteLine(said);
			Console.WriteLine(shop.screen());
		}
	}
}
