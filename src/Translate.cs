using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gives the shop's strings in the player's language, on the object tagged "GameGlobal". Only
/// Chinese has a table: other languages, and strings the table lacks, come back as given.
/// </summary>
[System.Serializable]
public class Translate : MonoBehaviour {
	
	private static Dictionary<string, string> chinese = new Dictionary<string, string> {
		{ "BUY AGILITY", "购买敏捷" },
		{ "UPGRADE AGILITY", "升级敏捷" },
		{ "AGILITY", "敏捷" },
		{ "Moves faster from side to side", "左右移动更快" },
		{ "Moves faster for 10 seconds", "10秒内移动更快" },
		{ "Moves faster for 15 seconds", "15秒内移动更快" },
		{ "Moves faster for 20 seconds", "20秒内移动更快" },
		{ "Moves faster for 30 seconds", "30秒内移动更快" },
		{ "ROCKET", "火箭" },
		{ "Leap ahead by 750 meters", "向前飞跃750米" },
		{ "MEGA ROCKET", "超级火箭" },
		{ "Leap ahead by 1,500 meters", "向前飞跃1500米" },
	};
	
	public virtual string traducir (string text) {
		
		bool isChinese = Application.systemLanguage == SystemLanguage.Chinese || PlayerPrefs.GetString("language") == "zh-Hans";
		string translated;
		if (isChinese && chinese.TryGetValue(text, out translated)) return translated;
		return text;
	}
}
