// Stand-in for the Renren billing plug-in, not the plug-in: no payment is ever taken. ChargeMoney
// answers at once, through the named object's SendMessage, with a result of the stand-in's own
// form ("payPoint|code") that getResultCode reads back. The code is 1003, cancelled, unless a
// test's own call of answerNextWith sets another for the next charge alone.
using UnityEngine;

public class RenrenBillingAndroid
{
	public static readonly RenrenBillingAndroid Instance = new RenrenBillingAndroid();

	const string cancelled = "1003";
	string nextCode = cancelled;

	// For tests only.
	public void answerNextWith(string code)
	{
		nextCode = code;
	}

	public bool isOpenLevel(string payPoint)
	{
		return true;
	}

	public void ChargeMoney(string objectName, string method, string payPoint)
	{
		string result = payPoint + "|" + nextCode;
		nextCode = cancelled;
		GameObject.Find(objectName).SendMessage(method, result);
	}

	public string getResultCode(string result)
	{
		return result.Substring(result.IndexOf('|') + 1);
	}
}
