// Stand-in for the Android side of the game: the activity behind
// AndroidJavaClass("com.unity3d.player.UnityPlayer").currentActivity. Its openPay is the billing
// stand-in: it answers unpaid unless a test's own call has set pays.
using System.Collections.Generic;
using UnityEngine;

namespace Android
{
	public class Activity
	{
		public static readonly Activity current = new Activity();
		public static bool pays;
		public static readonly List<string> calls = new List<string>();

		// No package answers here: this machine is not the game's installed app.
		public string getPackageName()
		{
			return null;
		}

		public void openPay(string item)
		{
			calls.Add("openPay " + item);
			if (pays)
			{
				GameObject.FindGameObjectWithTag("AndroidToU3d").SendMessage("PayItem", item);
			}
		}

		public void resetCoinsTmp()
		{
			calls.Add("resetCoinsTmp");
		}

		public void FeedBack()
		{
			calls.Add("FeedBack");
		}

		public void OpenExitDialog()
		{
			calls.Add("OpenExitDialog");
		}
	}
}
